/*
 * Matches a one-element list whose single item is AmpByte, AmpInteger or AmpLong, either bare or
 * as the expression inside a typed expression. smatch starts from the empty PairFrame.nil and
 * calls MatchCompound, which runs the input through WfeHelper.wfeCheckExpression and requires a
 * Compound. MatchSingletonList then requires exactly one element and passes its car to
 * MatchAlternatives. There the byte test runs at once, and the integer and long tests follow
 * through call with labels 1 and 0. Each success yields the starting frame unchanged; every other
 * path yields the empty stream.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq {
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.matcher;
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


    /// <summary>
    /// The constructor binds the matcher in its environment under
    /// SymbolCatalog.CiNumericIntegerType.
    /// </summary>
    [Serializable]
    public class TypedExpressionMatcher : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {


        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompound(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            // The checked expression replaces exp before the type test. The Compound cast and
            // every later step see the value wfeCheckExpression returned, not the original
            // argument.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) is Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) {
                return this.MatchSingletonList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingletonList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            // Passes only when the list is not Compound.nil and its cdr is Compound.nil, so it has
            // exactly one element. For example, (x) continues with x, while an empty list or (x y)
            // yields the empty stream.
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return this.MatchAlternatives(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Tries AmpByte now and defers the other two tests through a promise with label 1. The
        /// promise carries expression, frame, environment and globals in the order call casts them.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result0 = null;
            result0 = this.MatchTypedKeywordC(exp, cframe, env, globals);
            return result0.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] { exp, cframe2, env, globals }));
        }


        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedKeywordA(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            // Accepts the bare symbol or a typed expression wrapping it. Because &&
            // short-circuits, getExpression is only called when typedExpressionp holds.
            if (!((exp.equalp(SymbolCatalog.AmpLong)) || ((exp.typedExpressionp()) && (exp.getExpression().equalp(SymbolCatalog.AmpLong))))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }


        /// <summary>
        /// Same test as the AmpLong one but for AmpInteger, reached through label 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedKeywordB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if (!((exp.equalp(SymbolCatalog.AmpInteger)) || ((exp.typedExpressionp()) && (exp.getExpression().equalp(SymbolCatalog.AmpInteger))))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }


        /// <summary>
        /// Tried first, called directly from MatchAlternatives rather than through a promise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedKeywordC(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            if (!((exp.equalp(SymbolCatalog.AmpByte)) || ((exp.typedExpressionp()) && (exp.getExpression().equalp(SymbolCatalog.AmpByte))))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }


        /// <summary>
        /// Label 1 runs the AmpInteger test and chains label 0, the AmpLong test, which attaches no
        /// further promise. Example: for the list (AmpLong), the byte and integer tests yield empty
        /// and label 0 yields the starting frame, giving one result. Labels other than 0 and 1
        /// return null, and arg is not read.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_compute = null;
            switch (label) {
                case 1:
                    result_compute = this.MatchTypedKeywordB(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])) }));
                    break;
                case 0:
                    result_compute = this.MatchTypedKeywordA(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
            }
            return result_compute;
        }


        /// <summary>
        /// Construction defines this matcher in the environment under its type symbol, replacing
        /// any earlier binding of that name that is not a property.
        /// </summary>
        public TypedExpressionMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) {
            this.env = e;
            this.globals = g;
            // The type symbol and the name passed to defineVariable are the same catalog entry and
            // must be changed together.
            this.type = SymbolCatalog.CiNumericIntegerType;
            this.env.defineVariable(SymbolCatalog.CiNumericIntegerType, this);
        }


        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_compute = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // MatchCompound receives the env and globals given to smatch, which shadow the fields
            // set in the constructor.
            result_compute = this.MatchCompound(exp, cframe, env, globals);
            return result_compute;
        }
    }
}
