/*
 * Matches an expression when it is a struct element whose type, as read from the symbol table, is
 * the fixed-length string type. smatch binds the expression to Ref in an empty frame. ApplyFilter
 * then evaluates the condition in the environment extended with that frame and returns the frame
 * on success or the empty stream on failure. TestCondition runs the struct-element test first and
 * only calls ExistsCheck when that test is not FALSE. The constructor registers the instance in
 * the environment under Vb6FixedLengthStringStructProperty.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq {
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    
    
    [System.Serializable()]
    public class ExistsProperty : Property {
        
        /// <summary>
        /// ApplyFilter's flatmap reaches this through GenericInternalFunction with label 0, and
        /// state[0] holds the matched frame. Each non-FALSE element yields that frame and a FALSE
        /// element yields the empty stream, so the frame survives once per true result. Any other
        /// label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            switch (label) {
                case 0:
                    if (((arg) != (Globals.FALSE))) {
                        return ((Flowable)(state[0]));
                    }
                    else {
                        return KStream.theEmptyStream;
                    }
            }
            return null;
        }

        public Flowable ApplyFilter(Flowable matchresult, Environment env, Globals globals) {
            if ((matchresult == (KStream.theEmptyStream))) {
                return KStream.theEmptyStream;
            }
            Flowable krr_prime_result_1 = default(Flowable);
            // Adjoining the frame makes the Ref binding from BindExpression visible to the lookups
            // in TestCondition.
            krr_prime_result_1 = TestCondition(env.adjoin(((Frame)(matchresult))), globals);
            if ((krr_prime_result_1 == (KStream.theEmptyStream))) {
                krr_prime_result_1 = KStream.theEmptyStream;
            }
            else {
                // A single result decides directly: anything other than FALSE keeps the whole
                // match frame.
                if (((krr_prime_result_1).isSingletonStream())) {
                    if ((krr_prime_result_1 != (Globals.FALSE))) {
                        krr_prime_result_1 = matchresult;
                    }
                    else {
                        krr_prime_result_1 = KStream.theEmptyStream;
                    }
                }
                else {
                    krr_prime_result_1 = (((Flowable)(krr_prime_result_1))).flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
                }
            }
            return krr_prime_result_1;
        }

        public Flowable TestCondition(Environment env, Globals globals) {
            // Applies the IsAStructElement function to a one-element list holding Ref and looks
            // only at the head of its result. When that head is FALSE, the type lookup in
            // ExistsCheck never runs.
            return (env.lookupVariable(Symbols.IsAStructElement).apply(env.lookupVariable(Symbols.Ref).crossCons(Compound.nil), null, globals).getHead() == (Globals.FALSE) ? Globals.FALSE : ExistsCheck(env, globals));
        }

        public Flowable ExistsCheck(Environment env, Globals globals) {
            // Takes the GetType entry of the symbol table and applies it to the one-element list
            // of Ref. The head of the result is the type expression that CheckType tests.
            Sexp tc_1 = (MUtils.the_sexecuting(Symbols.GetType, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Ref).crossCons(Compound.nil), null, globals).getHead());
            Flowable ci_1_result = default(Flowable);
            Frame new_frame_1 = PairFrame.nil;
            // CheckType returns the empty frame it was given on a match, so any result other than
            // the empty stream counts as TRUE.
            if ((((ci_1_result = CheckType(tc_1, new_frame_1, env, globals))) != (KStream.theEmptyStream))) {
                return Globals.TRUE;
            }
            else {
                ci_1_result = PairFrame.nil;
                return Globals.FALSE;
            }
        }

        public Flowable CheckType(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if ((AMHelper.isType(Symbols.VbFixlenStringType, expr, env, globals) | (false))) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Returns a new frame with Ref bound to the whole expression, which is how the
            // condition reaches the expression being matched.
            cframe = cframe.addBinding(new Binding(Symbols.Ref, exp));
            return cframe;
        }

        public ExistsProperty(Environment e, Globals g) {
            env = e;
            globals = g;
            type = Symbols.Vb6FixedLengthStringStructProperty;
            // Stores this instance as the value of Vb6FixedLengthStringStructProperty in the
            // environment passed in.
            env.defineVariable(Symbols.Vb6FixedLengthStringStructProperty, this);
        }

        public override Flowable smatch(Sexp exp, Environment env, Globals globals) {
            Flowable rs_1 = default(Flowable);
            Frame original_frame_1 = PairFrame.nil;
            return ((rs_1 = ApplyFilter(BindExpression(exp, original_frame_1, env, globals), env, globals)));
        }
    }
}
