/*
 * Matches a string element by element against a fixed run of sixteen symbols from
 * UpgradeSymbolTable and, if the whole run matches as a prefix, binds whatever follows under
 * SymbolCatalog.RestSymbol. MatchString is the entry point: it turns a StringAtom into a character
 * list and passes it to MatchKeywordSequence. MatchKeywordSequence walks that list one cell at a
 * time and returns the empty stream at the first element that runs short or differs. On success it
 * calls BindSegmentRest, which extends the caller's frame, and that extended frame is returned as
 * the single result. The empty stream therefore stands for no match.
 */
using UpgradeSymbolTable = Zenletia.VBUpgrade.Namespaces.UpgradeSymbolTable;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvu_obnftqbdft_svmft_mtq {
    [System.Serializable]
    public partial class PatternClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Builds the same binding as BindSegmentRest: it adds RestSymbol bound to a segment
        /// starting at exp to cframe and returns the extended frame as a Flowable.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A SegmentAtom from exp to Compound.nil spans every element left in the list, so the
            // rest binding holds the whole tail.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only string atoms can match. Any other expression yields the empty stream without
            // being inspected further.
            if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) {
                // toCharList produces a Compound of character elements, which is the list shape
                // MatchKeywordSequence walks with car and cdr.
                return MatchKeywordSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(object)exp).toCharList(), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Expects a list ending in Compound.nil, which is tested by reference rather than with
        /// equalp. The input matches only when its first sixteen elements equal the expected
        /// symbols in order. Any elements after those are kept, not rejected.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Every step has this shape: fail if the list has already ended, otherwise compare the
            // head with equalp against the expected symbol. The nil test must come first because
            // it guards the read of exp.car, so a two-element input fails cleanly at the third
            // step.
            bool mismatch = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbolTable.LetterUpperS);
            if (!mismatch) {
                // Moving to cdr only after a match keeps exp pointing at the first unchecked
                // element for the next step.
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            mismatch = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbolTable.LetterLowerY);
            if (!mismatch) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            mismatch = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbolTable.LetterLowerS);
            if (!mismatch) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            mismatch = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbolTable.LetterLowerT);
            if (!mismatch) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            mismatch = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbolTable.LetterLowerE);
            if (!mismatch) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            mismatch = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbolTable.LetterLowerM);
            if (!mismatch) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The seventh element must equal DotCharacter. It sits between the first six letter
            // symbols and the last nine.
            mismatch = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbolTable.DotCharacter);
            if (!mismatch) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            mismatch = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbolTable.LetterUpperM);
            if (!mismatch) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            mismatch = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbolTable.LetterLowerE);
            if (!mismatch) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // This check and the next both expect LetterLowerS, so two matching elements in a row
            // are needed here. One match followed by any other element fails at the next step.
            mismatch = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbolTable.LetterLowerS);
            if (!mismatch) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            mismatch = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbolTable.LetterLowerS);
            if (!mismatch) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            mismatch = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbolTable.LetterLowerA);
            if (!mismatch) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            mismatch = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbolTable.LetterLowerG);
            if (!mismatch) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            mismatch = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbolTable.LetterLowerI);
            if (!mismatch) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            mismatch = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbolTable.LetterLowerN);
            if (!mismatch) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // This is the sixteenth and last check. If the input had exactly sixteen matching
            // elements, exp becomes Compound.nil after the advance below.
            mismatch = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbolTable.LetterLowerG);
            if (!mismatch) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Passes the unmatched tail as both exp and iseg. For example, an input of sixteen
            // matching elements binds RestSymbol to an empty segment, and one of eighteen binds it
            // to the final two elements.
            return BindSegmentRest(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // addBinding is called on the incoming frame, and the frame it returns is the one that
            // carries RestSymbol. Callers must use the returned value to see the binding.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Ignores both arguments and always yields Compound.nil as the Flowable result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnNil(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
    }
}
