/*
 * Matches an expression against four visibility modifiers (Private, Friend, Protected and Public)
 * and returns the incoming frame once for each modifier it matches. The match starts in smatch and
 * goes through EvaluateInterleaved. That method tests the Private form at once and defers the
 * other three through chained GenericPromise objects. The call method is the callback that
 * receives those deferred steps, keyed by the labels 2, 1 and 0. The constructor registers the
 * instance in the environment so it can be found under the VisibilityModifiers symbol.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.VBUpgrade;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_vujm_gvodujpot_mtq {
    /// <summary>
    /// Serves as a property whose matches are produced as a lazy stream of frames, with one stream
    /// tried after another rather than all at once.
    /// </summary>
    [Serializable()]
    public class InterleaveForm : Property {
        /// <summary>
        /// Yields the Private result stream interleaved with a promise. The promise's label 2 makes
        /// call continue with Friend, then Protected, then Public, so later modifiers are evaluated
        /// only when the stream asks for them.
        /// </summary>
        public Flowable EvaluateInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame frame = (Frame)cframe;
            Flowable result = null;
            result = ParseHead(exp,cframe,env,globals);
            // The state array's order (expression, frame, environment, globals) must match the
            // casts in call, which read indices 0 to 3.
            return result.interleave(new GenericPromise(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this),(int)2,(new object[] { exp,frame,env,globals })));
        }

        public Flowable EvaluateOperands(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return ParseOperands(exp,cframe,env,globals);
        }

        public Flowable EvaluateTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return ParseTail(exp,cframe,env,globals);
        }

        public Flowable EvaluateRest(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return ParseRest(exp,cframe,env,globals);
        }

        public Flowable ParseOperands(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // The expression is replaced by the checker's result, so a null result means the
            // Public functor did not match and no frames are produced.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)WellKnownSymbols.PublicModifier))) != null) {
                // The cast to Compound relies on a non-null check result being a compound, whose
                // cdr holds the arguments after the functor.
                return CheckOperandsEnd(((Compound)exp).cdr,cframe,env,globals);
            } else {
                return KStream.theEmptyStream;
            };
        }

        public Flowable CheckOperandsEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Only the bare functor with no arguments matches. For example, a Public form carrying
            // any argument falls to the empty stream.
            if (exp == Compound.nil) {
                // Returning the unchanged frame reports a single success and binds no variables.
                return cframe;
            } else {
                return KStream.theEmptyStream;
            };
        }

        public Flowable ParseTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)WellKnownSymbols.ProtectedModifier))) != null) {
                return CheckTailEnd(((Compound)exp).cdr,cframe,env,globals);
            } else {
                return KStream.theEmptyStream;
            };
        }

        public Flowable CheckTailEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            };
        }

        public Flowable ParseRest(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)WellKnownSymbols.FriendModifier))) != null) {
                return CheckRestEnd(((Compound)exp).cdr,cframe,env,globals);
            } else {
                return KStream.theEmptyStream;
            };
        }

        public Flowable CheckRestEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            };
        }

        public Flowable ParseHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)WellKnownSymbols.PrivateModifier))) != null) {
                return CheckHeadEnd(((Compound)exp).cdr,cframe,env,globals);
            } else {
                return KStream.theEmptyStream;
            };
        }

        public Flowable CheckHeadEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            };
        }

        /// <summary>
        /// Resumes a deferred step by its label. Each step rebuilds the same four-element state and
        /// passes it to the next label, so the chain runs 2, 1, 0 and label 0 ends it with the
        /// Public test alone.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            switch (label) {
            case 2:
                return EvaluateRest(((Sexp)((object[])state)[0]),((Frame)((object[])state)[1]),((Environment)((object[])state)[2]),((Globals)((object[])state)[3])).interleave(new GenericPromise(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this),(int)1,(new object[] { ((Sexp)((object[])state)[0]),((Frame)((object[])state)[1]),((Environment)((object[])state)[2]),((Globals)((object[])state)[3]) })));
            
            case 1:
                return EvaluateTail(((Sexp)((object[])state)[0]),((Frame)((object[])state)[1]),((Environment)((object[])state)[2]),((Globals)((object[])state)[3])).interleave(new GenericPromise(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this),(int)0,(new object[] { ((Sexp)((object[])state)[0]),((Frame)((object[])state)[1]),((Environment)((object[])state)[2]),((Globals)((object[])state)[3]) })));
            
            case 0:
                return EvaluateOperands(((Sexp)((object[])state)[0]),((Frame)((object[])state)[1]),((Environment)((object[])state)[2]),((Globals)((object[])state)[3]));
            
            default:
                break;
            };
            // A label other than 0, 1 or 2 yields null rather than a stream.
            return null;
        }

        /// <summary>
        /// Stores the environment and globals, tags this property with the VisibilityModifiers type
        /// and defines that symbol in the given environment as this instance.
        /// </summary>
        public InterleaveForm(Environment e, Globals g) {
            this.env = e;
            this.globals = g;
            this.type = WellKnownSymbols.VisibilityModifiers;
            this.env.defineVariable(WellKnownSymbols.VisibilityModifiers,this);
        }

        public override Flowable smatch(Sexp exp, Environment env, Globals globals) {
            Flowable result = null;
            // Matching begins from the empty frame, so each successful alternative returns that
            // same empty frame.
            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            result = EvaluateInterleaved(exp,cframe,env,globals);
            return result;
        }
    }
}
