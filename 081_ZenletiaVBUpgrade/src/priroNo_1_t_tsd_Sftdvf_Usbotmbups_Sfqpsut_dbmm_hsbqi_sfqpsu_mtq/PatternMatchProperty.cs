/*
 * Tests a candidate expression and turns the outcome into a stream of frames. smatch binds the
 * expression to one symbol in a fresh frame. It then runs the procedure found under another symbol
 * on that value, in the environment extended with the frame. A FALSE result drops the frame, and
 * any other result keeps it. A stream of several results keeps the frame once per non-FALSE value.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sfqpsut_dbmm_hsbqi_sfqpsu_mtq {
    [Serializable]
    public class PatternMatchProperty : Property {
        public Flowable ResolveMatchResult(Flowable matchresult, Environment env, Globals globals) {
            // A failed binding step arrives as the shared empty stream and is passed straight
            // through, so the procedure is never run.
            if ((matchresult == KStream.theEmptyStream))
                return (KStream.theEmptyStream);
            else {
                Flowable mresult = (null);
                // Adjoining the one-binding frame is what lets ApplyMatchProcedure find the input
                // by symbol. The result may be empty, a single value or a stream of values.
                mresult = (ApplyMatchProcedure(env.adjoin(((Frame)(matchresult))), globals));
                if ((mresult == KStream.theEmptyStream)) {
                    mresult = (KStream.theEmptyStream);
                }
                else {
                    // With one result the outcome is all-or-nothing: any value other than FALSE
                    // keeps the original frame, and FALSE drops it.
                    if ((mresult.isSingletonStream() == true)) {
                        if ((mresult != Globals.FALSE)) {
                            mresult = matchresult;
                        }
                        else {
                            mresult = (KStream.theEmptyStream);
                        }
                    }
                    else {
                        // Several results each go through call label 0, with the frame as state.
                        // Results TRUE, FALSE, TRUE therefore yield the same frame twice and
                        // nothing for the FALSE.
                        mresult = (mresult.flatmap(((InternalFunction)(new GenericInternalFunction(this, 0, new object[] {matchresult})))));
                    }
                }
                return (mresult);
            }
        }

        public Flowable ApplyMatchProcedure(Environment env, Globals globals) {
            // Calls the procedure bound to one symbol with a one-element list holding the value
            // bound to the other symbol, and passes the expression argument as null.
            return env.lookupVariable(SymbolTable2.m182168).apply(env.lookupVariable(SymbolTable2.z1181489).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals);
        }

        public Flowable BindMatchInput(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = (cframe.addBinding(new Binding(SymbolTable2.z1181489, (Flowable)(exp))));
            return (cframe);
        }

        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = (null);
            switch (label) {
                case 0:
                    {
                        // Label 0 is only created by ResolveMatchResult, so state[0] is the match
                        // frame; a FALSE result maps to no output.
                        if ((arg != Globals.FALSE))
                            result = ((Flowable)(state[0]));
                        else {
                            return (KStream.theEmptyStream);
                        }
                        break;
                    }
            }
            return (result);
        }

        public PatternMatchProperty(Environment e, Globals g) {
            this.env = e;
            this.globals = g;
            this.type = SymbolTable2.m181640;
            // Constructing the property registers it in the environment under its type symbol,
            // replacing any earlier definition that is not a property.
            this.env.defineVariable(SymbolTable2.m181640, this);
        }

        public override Flowable smatch(Sexp exp, Environment env, Globals globals) {
            Flowable result = (null);
            Frame cframe = ((Frame)(PairFrame.nil));
            result = (ResolveMatchResult(BindMatchInput(exp, cframe, env, globals), env, globals));
            return (result);
        }
    }
}
