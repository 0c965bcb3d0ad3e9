/*
 * Matches a string atom, read as a list of character atoms, against fixed runs of character atoms
 * that each end with CharOpenParen, and binds the characters after the run as a SegmentAtom in the
 * frame. Each Dispatch method accepts only a StringAtom, converts it with toCharList and hands the
 * list to a Match method; a non-string, a short list or any differing atom yields
 * KStream.theEmptyStream. A full match adds a binding to one of the ParserSymbols, and the
 * extended frame is returned as the Flowable result. The A path also tries the run at every
 * offset, binding the skipped characters to Column1 and interleaving the first success with a
 * GenericPromise.
 */
using System;

namespace Zenletia.VBUpgrade.PatternMatching3
{
    using Zenletia.Kablok.Runtime;

    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.utils;

    public partial class FormulaClosure : ClosureAtom
    {
        /// <summary>
        /// Requires the list to begin with fourteen fixed atoms, from CharB2 through CharOpenParen,
        /// compared in order with equalp; there is no backtracking, so each step either advances
        /// exp by one cell or returns the empty stream.
        /// </summary>
        public Flowable MatchLongPrefix(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            // Testing for nil before reading car keeps a list shorter than the run from being
            // dereferenced past its end; an empty list fails at once.
            var mismatch = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharB2);
            if (!mismatch)
            {
                exp = exp.cdr;
            }
            else
            {
                {
                    // An empty stream means no match, so no binding reaches the caller.
                    return KStream.theEmptyStream;
                }
            }
            mismatch = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharU);
            if (!mismatch)
            {
                exp = exp.cdr;
            }
            else
            {
                {
                    return KStream.theEmptyStream;
                }
            }
            mismatch = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharT2);
            if (!mismatch)
            {
                exp = exp.cdr;
            }
            else
            {
                {
                    return KStream.theEmptyStream;
                }
            }
            mismatch = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharT2);
            if (!mismatch)
            {
                exp = exp.cdr;
            }
            else
            {
                {
                    return KStream.theEmptyStream;
                }
            }
            mismatch = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharO);
            if (!mismatch)
            {
                exp = exp.cdr;
            }
            else
            {
                {
                    return KStream.theEmptyStream;
                }
            }
            mismatch = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharN2);
            if (!mismatch)
            {
                exp = exp.cdr;
            }
            else
            {
                {
                    return KStream.theEmptyStream;
                }
            }
            mismatch = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharP2);
            if (!mismatch)
            {
                exp = exp.cdr;
            }
            else
            {
                {
                    return KStream.theEmptyStream;
                }
            }
            mismatch = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharI);
            if (!mismatch)
            {
                exp = exp.cdr;
            }
            else
            {
                {
                    return KStream.theEmptyStream;
                }
            }
            mismatch = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharC);
            if (!mismatch)
            {
                exp = exp.cdr;
            }
            else
            {
                {
                    return KStream.theEmptyStream;
                }
            }
            mismatch = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharT2);
            if (!mismatch)
            {
                exp = exp.cdr;
            }
            else
            {
                {
                    return KStream.theEmptyStream;
                }
            }
            mismatch = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharU);
            if (!mismatch)
            {
                exp = exp.cdr;
            }
            else
            {
                {
                    return KStream.theEmptyStream;
                }
            }
            mismatch = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharR);
            if (!mismatch)
            {
                exp = exp.cdr;
            }
            else
            {
                {
                    return KStream.theEmptyStream;
                }
            }
            mismatch = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharE);
            if (!mismatch)
            {
                exp = exp.cdr;
            }
            else
            {
                {
                    return KStream.theEmptyStream;
                }
            }
            // CharOpenParen closes the run, so exp now points at the first character after it, or
            // at nil if the run used up the whole list.
            mismatch = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharOpenParen);
            if (!mismatch)
            {
                exp = exp.cdr;
            }
            else
            {
                {
                    return KStream.theEmptyStream;
                }
            }

            // exp is passed twice, as the remainder and as the segment start, because nothing
            // before the remainder has to be kept.
            return this.BindRemainderSegment(exp, exp, cframe, env, globals);

        }


        /// <summary>
        /// Binds S5 to the rest of the list; iseg is accepted so that every Bind method has the
        /// same parameter shape.
        /// </summary>
        public Flowable BindRemainderSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {

            // SegmentAtom(exp, Compound.nil) covers everything from exp to the end of the list; if
            // the run ended the input, the segment is empty. The frame returned by addBinding is
            // itself the result.
            return cframe = cframe.addBinding(new Binding(PatternMatching3.ParserSymbols.S5, new SegmentAtom(exp, Compound.nil)));

        }


        /// <summary>
        /// Entry point for the A path: any Sexp that is not a StringAtom produces no match instead
        /// of an exception.
        /// </summary>
        public Flowable DispatchStringAtomA(Sexp exp, Frame cframe, Environment env, Globals globals) {

            if (exp is StringAtom)

            {

                // toCharList gives the one-atom-per-character list that the Match methods walk
                // cell by cell.
                return this.DispatchCharSegmentA(((StringAtom)exp).toCharList(), cframe, env, globals);

            }

            else

            {

                return KStream.theEmptyStream;

            }

        }


        /// <summary>
        /// Begins the offset search with the segment start and the scan position both at the head
        /// of the list, so the Column1 segment starts out empty.
        /// </summary>
        public Flowable DispatchCharSegmentA(Compound exp, Frame cframe, Environment env, Globals globals)

        {

            return this.InterleaveSegments(exp, exp, cframe, env, globals);

        }


        /// <summary>
        /// Scans for the first offset where MatchSequenceKeywords succeeds, and keeps the
        /// characters skipped before that offset in a segment bound to Column1. Example: for the
        /// list x, y followed by the run, the attempts at x and at y fail, the segment grows to
        /// cover x and then x, y, and the attempt at the third cell succeeds with Column1 spanning
        /// x, y.
        /// </summary>
        public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {

            {
                // The frame as it was before Column1 was added, handed to the GenericPromise so
                // that its arguments hold the pre-binding frame and not the extended cframe.
                var frame = cframe;
                {
                    Flowable vApplyResult;
                    // Start iseg and end exp are equal here, so the segment is empty until setEnd
                    // moves its end forward.
                    var segment = new SegmentAtom(iseg, exp);
                    // The binding holds this same segment object, so each later setEnd call is
                    // also seen through cframe without rebinding.
                    cframe = cframe.addBinding(new Binding(PatternMatching3.ParserSymbols.Column1, segment));
                    while (exp != Compound.nil)
                    {
                        // Each attempt uses cframe, which already holds Column1, so any frame
                        // produced by a match carries both Column1 and S4.
                        if ((vApplyResult = this.MatchSequenceKeywords(exp, cframe, env, globals)) != KStream.theEmptyStream)
                        {
                            // Only the first successful offset is handled here; its results are
                            // combined through interleave with a GenericPromise built from this
                            // closure, the number 64 and the current position, segment start,
                            // original frame, env and globals.
                            return vApplyResult.interleave(new GenericPromise(this, 64, new object[] { exp, iseg, frame, env, globals }));
                        }
                        // Advancing exp and then calling setEnd keeps the segment end equal to the
                        // position of the next attempt, so the segment always holds exactly the
                        // characters already ruled out.
                        exp = exp.cdr;
                        segment.setEnd(exp);
                    }
                }
                // exp is nil here, either because the list was empty or because every offset
                // failed, so MatchSequenceKeywords rejects it at its first check and the result is
                // the empty stream.
                return this.MatchSequenceKeywords(exp, cframe, env, globals);
            }

        }


        /// <summary>
        /// Anchored check for an eleven-atom run from CharV through CharOpenParen at the position
        /// InterleaveSegments supplies; it fails fast on the first differing atom so the scan can
        /// move on.
        /// </summary>
        public Flowable MatchSequenceKeywords(Compound exp, Frame cframe, Environment env, Globals globals) {

            // A nil position has to fail here, because InterleaveSegments ends with a call at nil.
            var mismatch = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharV);

            if (!mismatch)
            {

                exp = exp.cdr;

            }
            else
            {

                {

                    return KStream.theEmptyStream;

                }

            }

            mismatch = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharA);

            if (!mismatch)
            {

                exp = exp.cdr;

            }
            else
            {

                {

                    return KStream.theEmptyStream;

                }

            }

            mismatch = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharL2);

            if (!mismatch)
            {

                exp = exp.cdr;

            }
            else
            {

                {

                    return KStream.theEmptyStream;

                }

            }

            mismatch = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharU);

            if (!mismatch)
            {

                exp = exp.cdr;

            }
            else
            {

                {

                    return KStream.theEmptyStream;

                }

            }

            mismatch = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharE);

            if (!mismatch)
            {

                exp = exp.cdr;

            }
            else
            {

                {

                    return KStream.theEmptyStream;

                }

            }

            mismatch = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharI2);

            if (!mismatch)
            {

                exp = exp.cdr;

            }
            else
            {

                {

                    return KStream.theEmptyStream;

                }

            }

            mismatch = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharT2);

            if (!mismatch)
            {

                exp = exp.cdr;

            }
            else
            {

                {

                    return KStream.theEmptyStream;

                }

            }

            mismatch = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharE);

            if (!mismatch)
            {

                exp = exp.cdr;

            }
            else
            {

                {

                    return KStream.theEmptyStream;

                }

            }

            mismatch = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharM);

            if (!mismatch)
            {

                exp = exp.cdr;

            }
            else
            {

                {

                    return KStream.theEmptyStream;

                }

            }

            mismatch = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharS2);

            if (!mismatch)
            {

                exp = exp.cdr;

            }
            else
            {

                {

                    return KStream.theEmptyStream;

                }

            }

            // After CharOpenParen matches, exp starts the remainder that will be bound to S4.
            mismatch = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharOpenParen);

            if (!mismatch)
            {

                exp = exp.cdr;

            }
            else
            {

                {

                    return KStream.theEmptyStream;

                }

            }

            // Like BindRemainderSegment, but binds S4, which is the symbol used on the A path
            // after Column1.
            return this.BindSequenceSegment(exp, exp, cframe, env, globals);

        }


        /// <summary>
        /// Binds S4 to the segment running from exp to the end of the list and returns the extended
        /// frame as the result.
        /// </summary>
        public Flowable BindSequenceSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {

            return cframe = cframe.addBinding(new Binding(PatternMatching3.ParserSymbols.S4, new SegmentAtom(exp, Compound.nil)));

        }


        /// <summary>
        /// Entry point for the B path, matched only at the start of the string, with no offset
        /// search and no Column1 binding.
        /// </summary>
        public Flowable DispatchStringAtomB(Sexp exp, Frame cframe, Environment env, Globals globals) {

            if (exp is StringAtom)

            {

                return this.MatchSecondaryKeywords(((StringAtom)exp).toCharList(), cframe, env, globals);

            }

            else

            {

                return KStream.theEmptyStream;

            }

        }


        /// <summary>
        /// Requires the character list to begin with the eleven atoms from CharUnderscore through
        /// CharOpenParen; CharE is checked twice, at the sixth and eighth positions.
        /// </summary>
        public Flowable MatchSecondaryKeywords(Compound exp, Frame cframe, Environment env, Globals globals) {

            var mismatch = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharUnderscore);

            if (!mismatch)
            {

                exp = exp.cdr;

            }
            else
            {

                {

                    return KStream.theEmptyStream;

                }

            }

            mismatch = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharS);

            if (!mismatch)
            {

                exp = exp.cdr;

            }
            else
            {

                {

                    return KStream.theEmptyStream;

                }

            }

            mismatch = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharT2);

            if (!mismatch)
            {

                exp = exp.cdr;

            }
            else
            {

                {

                    return KStream.theEmptyStream;

                }

            }

            mismatch = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharY);

            if (!mismatch)
            {

                exp = exp.cdr;

            }
            else
            {

                {

                    return KStream.theEmptyStream;

                }

            }

            mismatch = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharL2);

            if (!mismatch)
            {

                exp = exp.cdr;

            }
            else
            {

                {

                    return KStream.theEmptyStream;

                }

            }

            mismatch = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharE);

            if (!mismatch)
            {

                exp = exp.cdr;

            }
            else
            {

                {

                    return KStream.theEmptyStream;

                }

            }

            mismatch = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharD2);

            if (!mismatch)
            {

                exp = exp.cdr;

            }
            else
            {

                {

                    return KStream.theEmptyStream;

                }

            }

            mismatch = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharE);

            if (!mismatch)
            {

                exp = exp.cdr;

            }
            else
            {

                {

                    return KStream.theEmptyStream;

                }

            }

            mismatch = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharF);

            if (!mismatch)
            {

                exp = exp.cdr;

            }
            else
            {

                {

                    return KStream.theEmptyStream;

                }

            }

            mismatch = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharS2);

            if (!mismatch)
            {

                exp = exp.cdr;

            }
            else
            {

                {

                    return KStream.theEmptyStream;

                }

            }

            mismatch = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharOpenParen);

            if (!mismatch)
            {

                exp = exp.cdr;

            }
            else
            {

                {

                    return KStream.theEmptyStream;

                }

            }

            // The remainder after the run goes to BindSecondarySegment, which binds it under S3.
            return this.BindSecondarySegment(exp, exp, cframe, env, globals);

        }


        /// <summary>
        /// Binds S3 to the rest of the list from exp; iseg is not read.
        /// </summary>
        public Flowable BindSecondarySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {

            // An input that ends right at CharOpenParen still matches, and S3 is then bound to an
            // empty segment.
            return cframe = cframe.addBinding(new Binding(PatternMatching3.ParserSymbols.S3, new SegmentAtom(exp, Compound.nil)));

        }


        /// <summary>
        /// Same guard as the other Dispatch methods; its char list goes to MatchTertiaryKeywords.
        /// </summary>
        public Flowable DispatchSecondaryString(Sexp exp, Frame cframe, Environment env, Globals globals) {

            if (exp is StringAtom)

            {

                return this.MatchTertiaryKeywords(((StringAtom)exp).toCharList(), cframe, env, globals);

            }

            else

            {

                return KStream.theEmptyStream;

            }

        }


        /// <summary>
        /// Anchored check for the seven-atom run CharS, CharP, CharL2, CharI, CharT2, CharS2,
        /// CharOpenParen at the head of the list; a list shorter than seven atoms fails at the nil
        /// check where it runs out.
        /// </summary>
        public Flowable MatchTertiaryKeywords(Compound exp, Frame cframe, Environment env, Globals globals) {

            var mismatch = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharS);

            if (!mismatch)
            {

                exp = exp.cdr;

            }
            else
            {

                {

                    return KStream.theEmptyStream;

                }

            }

            mismatch = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharP);

            if (!mismatch)
            {

                exp = exp.cdr;

            }
            else
            {

                {

                    return KStream.theEmptyStream;

                }

            }

            mismatch = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharL2);

            if (!mismatch)
            {

                exp = exp.cdr;

            }
            else
            {

                {

                    return KStream.theEmptyStream;

                }

            }

            mismatch = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharI);

            if (!mismatch)
            {

                exp = exp.cdr;

            }
            else
            {

                {

                    return KStream.theEmptyStream;

                }

            }

            mismatch = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharT2);

            if (!mismatch)
            {

                exp = exp.cdr;

            }
            else
            {

                {

                    return KStream.theEmptyStream;

                }

            }

            mismatch = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharS2);

            if (!mismatch)
            {

                exp = exp.cdr;

            }
            else
            {

                {

                    return KStream.theEmptyStream;

                }

            }

            mismatch = exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharOpenParen);

            if (!mismatch)
            {

                exp = exp.cdr;

            }
            else
            {

                {

                    return KStream.theEmptyStream;

                }

            }

            // The tail after CharOpenParen is bound under S2 by BindTertiarySegment.
            return this.BindTertiarySegment(exp, exp, cframe, env, globals);

        }


        /// <summary>
        /// Binds S2 to the segment from exp to the end of the list and returns the extended frame.
        /// </summary>
        public Flowable BindTertiarySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {

            return cframe = cframe.addBinding(new Binding(PatternMatching3.ParserSymbols.S2, new SegmentAtom(exp, Compound.nil)));

        }


        /// <summary>
        /// A non-string argument gives the empty stream; a StringAtom's characters are handed to
        /// MatchSymbolSequence.
        /// </summary>
        public Flowable DispatchTertiaryString(Sexp exp, Frame cframe, Environment env, Globals globals) {

            if (exp is StringAtom)

            {

                // toCharList gives MatchSymbolSequence the same character-atom list form that the
                // other Match methods walk.
                return this.MatchSymbolSequence(((StringAtom)exp).toCharList(), cframe, env, globals);

            }

            else

            {

                return KStream.theEmptyStream;

            }

        }

    }
}
