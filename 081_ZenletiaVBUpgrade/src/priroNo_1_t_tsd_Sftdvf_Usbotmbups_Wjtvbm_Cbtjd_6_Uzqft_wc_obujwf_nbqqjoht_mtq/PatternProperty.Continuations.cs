/*
 * Dispatches the deferred steps of the PatternProperty matcher, and also holds its entry point and
 * constructor. The promises and internal functions built in PatternProperty.cs carry a numeric
 * label and an object array, and are constructed with this instance. The switch in call maps each
 * label back to its step and casts the array entries back to their types. Labels 6 down to 1 each
 * try one marker symbol and chain a promise for the next lower label, so one request walks the
 * remaining seven symbol checks in turn. Label 7 finishes a successful head match by binding the
 * tail.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq {
    public partial class PatternProperty : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {
        /// <summary>
        /// Result stays null for any label outside 0 to 7. The layout of state must match the array
        /// its creator built: {tail, env, globals} for label 7, and {exp, frame, env, globals} for
        /// labels 0 to 6.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            
            switch (label) {
                // Label 7 is the flatmap step of MatchCompoundRest. Here arg is one frame produced
                // by matching the head, cast to Frame, and state[0] is the tail of the compound,
                // which gets bound as the rest segment.
                case 7: result = 
                   MatchWholeCompound(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(arg))), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                break;
                
                // Labels 6 to 1 share one shape: run one symbol check now, then interleave a
                // promise for the next lower label with the same four captured values. Later
                // checks are therefore wrapped in promises rather than called here directly.
                case 6: result = 
                   MatchSeventhSymbol(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])))
                     .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5,new object[] {((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))}));
                break;
                
                case 5: result = 
                   MatchSixthSymbol(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])))
                     .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4,new object[] {((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))}));
                break;
                
                case 4: result = 
                   MatchFifthSymbol(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])))
                     .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3,new object[] {((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))}));
                break;
                
                case 3: result = 
                   MatchFourthSymbol(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])))
                     .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2,new object[] {((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))}));
                break;
                
                case 2: result = 
                   MatchThirdSymbol(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])))
                     .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1,new object[] {((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))}));
                break;
                
                case 1: result = 
                   MatchSecondSymbol(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])))
                     .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0,new object[] {((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))}));
                break;
                
                // Label 0 ends the chain: it runs the last check and builds no further promise.
                case 0: result = 
                   MatchFirstSymbol(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                break;
                
            }
            
            return result;
        }
        
        /// <summary>
        /// Matching starts from the empty pair frame, so any frame the stream yields holds only the
        /// binding made during this match, which is the rest segment.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            
            // The start frame is PairFrame.nil, which is passed on as the Frame that every symbol
            // check returns unchanged on success.
            Zenletia.Kablok.Runtime.evaluator.environments.PairFrame VBUpgradeTempLabelName14 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            result = MatchExpression(exp, VBUpgradeTempLabelName14, env, globals);
            
            return result;
        }
        
        /// <summary>
        /// Records the environment and globals and sets the property's type to
        /// PinvokeCommentStatementAtom. It then defines that symbol in the environment with this
        /// instance as its value, so a lookup of the symbol there finds this matcher.
        /// </summary>
        public PatternProperty(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) {
            #line 1 "parser~.k"
            // env must be assigned before defineVariable is called, because the call goes through
            // the field env and not through the parameter e.
            this.env = e; globals = g; type = Symbols.PinvokeCommentStatementAtom; env.defineVariable(Symbols.PinvokeCommentStatementAtom, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this)));
        }
    }
}
