/*
 * Matches a compound expression whose head is one of eight marker symbols, and binds the rest of
 * the expression. MatchExpression checks the input, and MatchCompoundRest splits it into head and
 * tail. InterleaveMatches then tries the head against each symbol check through a chain of
 * promises that are resumed in call. Each successful check hands its unchanged frame to
 * MatchWholeCompound, which binds RestAtom to the tail. A frame is returned directly as a Flowable
 * result, theEmptyStream means no match, and the overall result is a stream of zero or more
 * frames.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq {
    [System.Serializable]
    public partial class PatternProperty : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {
        /// <summary>
        /// Returns the empty stream when wfeCheckExpression gives null. Otherwise the checked
        /// value, not the original argument, is matched. The cast to Compound throws if that value
        /// is not a Compound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return MatchCompoundRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The empty compound yields no match at all, so a match needs at least a head element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Each frame from the head checks goes through label 7 in call together with the
                // tail exp.cdr, and flatmap joins the results into one stream. Example: for (h a
                // b) with h equal to PercentTodoAtom, the checks for labels 6 and 5 give empty
                // streams and label 4's check yields the frame. Label 7 then binds RestAtom to a
                // segment built from (a b).
                return (InterleaveMatches(exp.car, cframe, env, globals)
                            .flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] {exp.cdr,env,globals})));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entered from label 7 with the tail of the matched compound. That tail is Compound.nil
        /// when the head stood alone, and it is bound whatever its length.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWholeCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Adds exactly one binding and returns the extended frame itself as the single result of
        /// the match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            #line 134 "parser~.k"
            // The frame returned by addBinding is assigned back to cframe, so the frame that is
            // returned is the one holding RestAtom. The segment is built from exp and
            // Compound.nil.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.RestAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// Tries the head against PercentLineCommentAtom first, then interleaves the promise for
        /// label 6. That promise continues the checks in this order: PercentBlockCommentOpenAtom,
        /// PercentDashSlashAtom, PercentTodoAtom, PercentUpgradeTodoAtom, PercentBlankLineAtom,
        /// PercentColonAtom, PercentNopAtom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveMatches(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable VBUpgradeTempLabelName = null;
            // function application node
            VBUpgradeTempLabelName = MatchEighthSymbol(@exp, cframe, env, globals);

            // The promise captures startFrame, the frame as it was on entry, so every later check
            // starts from the same bindings as the first one.
            return VBUpgradeTempLabelName
                     .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6,new object[] {exp, startFrame, env, globals}));
        }

        /// <summary>
        /// All eight symbol checks share this shape. The head matches when it equals the symbol, or
        /// when it is a typed expression whose inner expression equals the symbol. A match passes
        /// the frame on unchanged, and anything else gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // When the direct comparison succeeds, the ternary skips the typed-expression test.
            // getExpression is called only after typedExpressionp returns true.
            if (!(exp.equalp(Symbols.PercentNopAtom)? true : exp.typedExpressionp()
                    && exp.getExpression().equalp(Symbols.PercentNopAtom))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                #line 147 "parser~.k"
                // No binding is added here: the head is only tested, and the tail binding is made
                // later in label 7.
                return cframe;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp(Symbols.PercentColonAtom)? true : exp.typedExpressionp()
                    && exp.getExpression().equalp(Symbols.PercentColonAtom))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                #line 147 "parser~.k"
                return cframe;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp(Symbols.PercentBlankLineAtom)? true : exp.typedExpressionp()
                    && exp.getExpression().equalp(Symbols.PercentBlankLineAtom))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                #line 147 "parser~.k"
                return cframe;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp(Symbols.PercentUpgradeTodoAtom)? true : exp.typedExpressionp()
                    && exp.getExpression().equalp(Symbols.PercentUpgradeTodoAtom))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                #line 147 "parser~.k"
                return cframe;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFifthSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp(Symbols.PercentTodoAtom)? true : exp.typedExpressionp()
                    && exp.getExpression().equalp(Symbols.PercentTodoAtom))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                #line 147 "parser~.k"
                return cframe;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixthSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp(Symbols.PercentDashSlashAtom)? true : exp.typedExpressionp()
                    && exp.getExpression().equalp(Symbols.PercentDashSlashAtom))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                #line 147 "parser~.k"
                return cframe;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeventhSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp(Symbols.PercentBlockCommentOpenAtom)? true : exp.typedExpressionp()
                    && exp.getExpression().equalp(Symbols.PercentBlockCommentOpenAtom))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                #line 147 "parser~.k"
                return cframe;
            }
        }
        
        /// <summary>
        /// Checked first of the eight, directly from InterleaveMatches rather than through call.
        /// Its stream is the one the chain of promised checks is interleaved into.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEighthSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp(Symbols.PercentLineCommentAtom)? true : exp.typedExpressionp()
                    && exp.getExpression().equalp(Symbols.PercentLineCommentAtom))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                #line 147 "parser~.k"
                // Returning the same frame object means a match on this symbol carries exactly the
                // bindings that came in.
                return cframe;
            }
        }
    }
}
