/*
 * Matches parsed argument lists and event-name atoms for a four-parameter signature and returns
 * the results as streams of frames. A returned frame means one successful match and
 * KStream.theEmptyStream means none. IsMouseEventSignature starts at the Args variable and goes
 * through MatchArgs to the per-argument matchers, which take a list apart one element at a time.
 * Each matcher checks the head of the list and hands the rest, together with env and globals, to a
 * numbered internal continuation via flatmap. The first two arguments must carry IntegerType and
 * the last two SingleType; argument names are only counted, never bound.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

#pragma warning disable 0219
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq
{
    public partial class RuleClosure2 : ClosureAtom
    {
        
        /// <summary>
        /// Combines the MouseUpName test with a deferred promise built from the same expression,
        /// frame, environment and globals. interleave merges the solutions of both streams.
        /// </summary>
        public Flowable MatchMouseEventName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The promise captures this reference to the incoming frame.
            Frame aux = cframe;
            Flowable result = null;
            result = MatchMouseUpName(exp, cframe, env, globals);
            return result.interleave(new GenericPromise(this, 25, new object[] { exp, aux, env, globals }));
        }
        
        /// <summary>
        /// Succeeds with the unchanged frame only when exp is equalp to MouseMoveName; nothing is
        /// bound.
        /// </summary>
        public Flowable MatchMouseMoveName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(AtomTable.MouseMoveName)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        public Flowable MatchMouseDownName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(AtomTable.MouseDownName)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        public Flowable MatchMouseUpName(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(AtomTable.MouseUpName)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Reports TRUE or FALSE rather than a stream of frames, so callers learn only whether the
        /// head of Args fits the signature.
        /// </summary>
        public Flowable IsMouseEventSignature(Environment env, Globals globals)
        {
            Sexp args = env.lookupVariable(MigrationSymbols.Args).getHead();
            // Matching starts from the empty frame PairFrame.nil, so no bindings from the caller
            // take part.
            Flowable solutions = MatchArgs(args, PairFrame.nil, env, globals);
            // This is a reference comparison with the shared empty-stream instance. Any other
            // stream, including one whose solutions are still pending, counts as a match.
            if (solutions != KStream.theEmptyStream) {
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }
        
        /// <summary>
        /// Only a SegmentAtom is accepted; its segment value is the Compound list of argument
        /// forms, and every other kind of Sexp fails at once.
        /// </summary>
        public Flowable MatchArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom) {
                return MatchFirstArgInList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// An empty list fails here, so a signature needs at least one argument.
        /// </summary>
        public Flowable MatchFirstArgInList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil) {
                return KStream.theEmptyStream;
            }
            Flowable result = MatchFirstArg(exp.car, cframe, env, globals);
            // Every frame produced by the first argument is passed, with the remaining list, to
            // the continuation, which carries the match on through the tail.
            return result.flatmap(new GenericInternalFunction(this, 23, new object[] { exp.cdr, env, globals }));
        }
        
        /// <summary>
        /// Has the same shape as MatchFirstArgInList but applies MatchSecondArg to the head; the
        /// third-argument version below differs the same way.
        /// </summary>
        public Flowable MatchSecondArgInList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil) {
                return KStream.theEmptyStream;
            }
            Flowable result = MatchSecondArg(exp.car, cframe, env, globals);
            return result.flatmap(new GenericInternalFunction(this, 22, new object[] { exp.cdr, env, globals }));
        }
        
        public Flowable MatchThirdArgInList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil) {
                return KStream.theEmptyStream;
            }
            Flowable result = MatchThirdArg(exp.car, cframe, env, globals);
            return result.flatmap(new GenericInternalFunction(this, 21, new object[] { exp.cdr, env, globals }));
        }
        
        /// <summary>
        /// Succeeds only when exactly one element remains, so a list that is longer by even one
        /// argument fails. For example, a one-element list (a) goes on to MatchFourthArg(a), while
        /// (a b) or an empty list yields the empty stream.
        /// </summary>
        public Flowable MatchLastArgInList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                return MatchFourthArg(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Each of the four argument matchers first requires a form headed by ArgMarker. The value
        /// returned by the functor check is then treated as a Compound whose cdr holds the
        /// argument's parts.
        /// </summary>
        public Flowable MatchFourthArg(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.ArgMarker)) != null) {
                return MatchFourthArgParts(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The first part must be the type form; the parts after it go to the continuation along
        /// with every frame the type match yields.
        /// </summary>
        public Flowable MatchFourthArgParts(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil) {
                return KStream.theEmptyStream;
            }
            Flowable result = MatchFourthArgType(exp.car, cframe, env, globals);
            return result.flatmap(new GenericInternalFunction(this, 20, new object[] { exp.cdr, env, globals }));
        }
        
        /// <summary>
        /// Requires exactly one remaining part and returns the frame unchanged, so any name is
        /// accepted and none is recorded. With (x) it succeeds; with () or (x y) it fails.
        /// </summary>
        public Flowable MatchFourthArgName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The third and fourth arguments take SingleType here, while the first two take
        /// IntegerType.
        /// </summary>
        public Flowable MatchFourthArgType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.SingleType)) != null) {
                return MatchFourthArgTypeEnd(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The type form must have nothing after its head. For example, a bare SingleType form has
        /// an empty cdr and yields the frame, while a SingleType form with any extra element fails.
        /// </summary>
        public Flowable MatchFourthArgTypeEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchThirdArg(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.ArgMarker)) != null) {
                return MatchThirdArgParts(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchThirdArgParts(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil) {
                return KStream.theEmptyStream;
            }
            Flowable result = MatchThirdArgType(exp.car, cframe, env, globals);
            return result.flatmap(new GenericInternalFunction(this, 19, new object[] { exp.cdr, env, globals }));
        }
        
        public Flowable MatchThirdArgName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchThirdArgType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.SingleType)) != null) {
                return MatchThirdArgTypeEnd(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchThirdArgTypeEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchSecondArg(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.ArgMarker)) != null) {
                return MatchSecondArgParts(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchSecondArgParts(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil) {
                return KStream.theEmptyStream;
            }
            Flowable result = MatchSecondArgType(exp.car, cframe, env, globals);
            return result.flatmap(new GenericInternalFunction(this, 18, new object[] { exp.cdr, env, globals }));
        }
        
        public Flowable MatchSecondArgName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The second argument is checked against IntegerType, the same type as the first.
        /// </summary>
        public Flowable MatchSecondArgType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.IntegerType)) != null) {
                return MatchSecondArgTypeEnd(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchSecondArgTypeEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Tracing a first argument: a form headed by ArgMarker whose parts are an IntegerType form
        /// with an empty tail followed by one name passes the functor check, and
        /// MatchFirstArgTypeEnd then returns cframe for the type part.
        /// </summary>
        public Flowable MatchFirstArg(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.ArgMarker)) != null) {
                return MatchFirstArgParts(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchFirstArgParts(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil) {
                return KStream.theEmptyStream;
            }
            Flowable result = MatchFirstArgType(exp.car, cframe, env, globals);
            return result.flatmap(new GenericInternalFunction(this, 17, new object[] { exp.cdr, env, globals }));
        }
        
        public Flowable MatchFirstArgName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchFirstArgType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.IntegerType)) != null) {
                return MatchFirstArgTypeEnd(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchFirstArgTypeEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Demands a condition that is already a constant. Any non-symbolic value, FALSE included,
        /// comes back as the same object.
        /// </summary>
        public Flowable EvaluateCondition(Sexp arg, Environment env, Globals globals)
        {
            // A symbolic condition cannot be decided at this point, so it raises an error instead
            // of yielding an empty stream.
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE) {
                return Globals.FALSE;
            }
            return arg;
        }
        
        /// <summary>
        /// Resets the per-event state before a result is built: the args-class flag becomes FALSE,
        /// the second delegate becomes the empty list, and the resulting name is copied from
        /// NameKeyword.
        /// </summary>
        public Flowable InitializeEventResult(Environment env, Globals globals)
        {
            // forceAllSolutions drains the streams of the first two assignments here, so they take
            // effect before the third assignment, whose stream is returned for the caller to
            // drive.
            env.setVariable(MigrationSymbols.NeedToCreateArgsClass, Globals.FALSE).forceAllSolutions();
            env.setVariable(MigrationSymbols.AdditionalCsDelegate2, Compound.nil).forceAllSolutions();
            // The value stored is whatever NameKeyword holds at this moment; a later change to
            // NameKeyword is not reflected.
            return env.setVariable(MigrationSymbols.ResultingEventName, env.lookupVariable(MigrationSymbols.NameKeyword));
        }

    }
}
