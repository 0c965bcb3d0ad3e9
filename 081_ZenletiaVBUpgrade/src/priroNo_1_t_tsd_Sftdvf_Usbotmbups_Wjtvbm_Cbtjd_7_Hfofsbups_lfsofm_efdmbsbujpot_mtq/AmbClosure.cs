/*
 * Evaluates a closure whose body is picked by its integer id from four pattern-matching clauses
 * over the argument list. apply runs the clause for the id. Each clause's matcher returns a
 * binding frame, or a stream of frames, when the arguments fit, or KStream.theEmptyStream when
 * they do not. On a match, the head frame is adjoined to the closure's environment and a body
 * method runs in that extended environment. The call method is the callback for
 * GenericInternalFunction wrappers passed to flatmap, so streamed results re-enter this instance
 * by label.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq 
{
    [Serializable()] 
    public class AmbClosure : ClosureAtom
    {
        /// <summary>
        /// Matches a two-element list whose second element equalp FALSE, binding IncVarSize to the
        /// first element. For example, (x FALSE) yields a frame with IncVarSize bound to x. (x
        /// TRUE) yields the empty stream, and so does any list of another length.
        /// </summary>
        public Flowable BindSingleArg (Compound exp, Environment env, Globals globals) 
            {
                Frame frame = PairFrame.nil;
                if (exp.Length() == 2) 
                    {
                        frame = frame.addBinding (new Binding(KeywordSymbols.IncVarSize, (Flowable)exp.car));
                        exp =  exp.cdr;
                        if (! exp.car.equalp ((Sexp) Globals.FALSE))
                            {
                                return KStream.theEmptyStream;
                            } 
                        else 
                            {
                                return frame;
                            } 
                    } 
                else 
                    {
                        return KStream.theEmptyStream;
                    } 
            } 
        /// <summary>
        /// Runs in the environment extended by BindSingleArg's frame. It compares the head of the
        /// bound IncVarSize value to FALSE by reference, then applies either IntType or LongType
        /// with an empty argument list.
        /// </summary>
        public Flowable SelectBranch (Environment env, Globals globals) 
            {
                if (env.lookupVariable (KeywordSymbols.IncVarSize).getHead() == Globals.FALSE)
                    {
                        return env.lookupVariable (KeywordSymbols.IntType).apply((Compound) Compound.nil, null, globals);
                    } 
                else 
                    {
                        return env.lookupVariable (KeywordSymbols.LongType).apply((Compound) Compound.nil, null, globals);
                    } 
            } 
        /// <summary>
        /// Accepts only a one-element list. RequireTrue checks that element against TRUE, and
        /// ContinueMatch then applies the extra lookup condition to that result.
        /// </summary>
        public Flowable TryFirstMatch (Compound exp, Environment env, Globals globals) 
            {
                Frame frame = PairFrame.nil;
                if (! ((exp == Compound.nil) || (exp.cdr != Compound.nil)))
                    {
                        return ContinueMatch (RequireTrue (exp.car, frame, env, globals), env, globals);
                    } 
                else 
                    {
                        return KStream.theEmptyStream;
                    } 
            } 
        /// <summary>
        /// Checks the match result against the value of GenerateCsharp, looked up with the match
        /// frame in scope. If that value is a singleton, the original frame is kept unless the
        /// value is FALSE. If it is a stream, flatmap with label 0 maps each non-FALSE element to
        /// the frame and drops each FALSE one. An empty match or an empty lookup gives the empty
        /// stream.
        /// </summary>
        public Flowable ContinueMatch (Flowable matchresult, Environment env, Globals globals) 
            {Flowable myflowable;
                if (matchresult == KStream.theEmptyStream)
                    {
                        return KStream.theEmptyStream;
                    } 
                else 
                    {
                        {
                            myflowable = LookupPending  (env.adjoin((Frame) matchresult),  globals);
                        } 
                        if (myflowable == KStream.theEmptyStream)
                            {
                                myflowable = KStream.theEmptyStream;
                            } 
                        else 
                            {
                                if (myflowable.isSingletonStream())
                                    {
                                        if (myflowable != Globals.FALSE)
                                            {
                                                myflowable = matchresult;
                                            } 
                                        else 
                                            {
                                                myflowable = KStream.theEmptyStream;
                                            } 
                                    } 
                                else 
                                    {
                                        myflowable = myflowable.flatmap(new GenericInternalFunction (this, 0, new object[]{ matchresult}));
                                    } 
                            } 
                        return myflowable;
                    } 
            } 
        public Flowable LookupPending (Environment env, Globals globals) 
            {
                return env.lookupVariable (KeywordSymbols.GenerateCsharp);
            } 
        /// <summary>
        /// Gives back the caller's frame unchanged when exp equalp TRUE, otherwise the empty
        /// stream.
        /// </summary>
        public Flowable RequireTrue (Sexp exp, Frame cframe, Environment env, Globals globals) 
            {
                if (!exp.equalp ((Sexp) Globals.TRUE))
                    {
                        return KStream.theEmptyStream;
                    } 
                else 
                    {
                        return cframe;
                    } 
            } 
        /// <summary>
        /// The argument list is built on first use and stored in the static
        /// SexpressionConstants.CachedCompound10, so later calls from any instance reuse the same
        /// Compound.
        /// </summary>
        public Flowable ApplyCachedTrueArgs (Environment env, Globals globals) 
            {
                return env.lookupVariable (KeywordSymbols.UserTypeType).apply (SexpressionConstants.CachedCompound10 == null? (SexpressionConstants.CachedCompound10 = new Compound((Sexp) SexpressionConstants.NullableInt32Type, (Compound) Compound.nil)) : SexpressionConstants.CachedCompound10, null, globals);
            } 
        /// <summary>
        /// Matches exactly one element that equalp TRUE and binds nothing, so the returned frame is
        /// the empty PairFrame.nil.
        /// </summary>
        public Flowable TrySingleTrue (Compound exp, Environment env, Globals globals) 
            {
                Frame frame = PairFrame.nil;
                if (! ((exp == Compound.nil) || (exp.cdr != Compound.nil || !exp.car.equalp ((Sexp) Globals.TRUE))))
                    {
                        return frame;
                    } 
                else 
                    {
                        return KStream.theEmptyStream;
                    } 
            } 
        /// <summary>
        /// Same lazy caching as ApplyCachedTrueArgs, but it uses CachedCompound12 and
        /// NullableInt32VbType as the single argument.
        /// </summary>
        public Flowable ApplyCachedFalseArgs (Environment env, Globals globals) 
            {
                return env.lookupVariable (KeywordSymbols.UserTypeType).apply (SexpressionConstants.CachedCompound12 == null? (SexpressionConstants.CachedCompound12 = new Compound((Sexp) SexpressionConstants.NullableInt32VbType, (Compound) Compound.nil)) : SexpressionConstants.CachedCompound12, null, globals);
            } 
        /// <summary>
        /// Mirror of TrySingleTrue: matches exactly one element that equalp FALSE, with no
        /// bindings.
        /// </summary>
        public Flowable TrySingleFalse (Compound exp, Environment env, Globals globals) 
            {
                Frame frame = PairFrame.nil;
                if (! ((exp == Compound.nil) || (exp.cdr != Compound.nil || !exp.car.equalp ((Sexp) Globals.FALSE))))
                    {
                        return frame;
                    } 
                else 
                    {
                        return KStream.theEmptyStream;
                    } 
            } 
        public Flowable ApplyFallback (Environment env, Globals globals) 
            {
                return env.lookupVariable (KeywordSymbols.IntType).apply((Compound) Compound.nil, null, globals);
            } 
        /// <summary>
        /// Selects the clause that apply runs. Only the values 0 to 3 have cases.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not kept; only the environment goes to the base class.
        /// </summary>
        public AmbClosure (int cid, Environment env, Globals globals) : base (env)
            {
                closureid = cid;
            } 
        /// <summary>
        /// Label 1 comes from apply's streamed case 2 and gets a frame stream in arg. Label 0 comes
        /// from ContinueMatch, where state[0] holds the match result to return for each non-FALSE
        /// element. Any other label returns null.
        /// </summary>
        public override Flowable call (int label, object[] state, Sexp arg) {
            switch (label) {
                case 1: 
                    // The extended environment is also written to the static
                    // InternalFunction.addjoinresult, which is visible outside this instance.
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    return ApplyCachedTrueArgs (InternalFunction.addjoinresult, (Globals) state[0]);
                case 0: 
                    if (!(arg == Globals.FALSE))
                        {
                            return (Flowable) state[0];
                        } 
                    else 
                        {
                            return KStream.theEmptyStream;
                        } 
            } 
            return null;
            }
        /// <summary>
        /// The exp parameter decides how a match or a failure is reported. With
        /// KeywordSymbols.CallXOperator, case 2 maps over every matched frame, and a failed match
        /// gives the empty stream instead of a value.
        /// </summary>
        public override Flowable apply (Compound args, Flowable exp, Globals globals) 
            {Flowable myflowable;
                myflowable = null;
                Flowable matchresult = null;
                // If closureid is not 0 to 3, both locals stay null. Null is not the empty stream,
                // so the method returns null.
                switch  (closureid)
                        {
                            case 3:
                            {
                                // Only the head of the match result is adjoined, so one frame
                                // drives the body.
                                matchresult = BindSingleArg (args,  env,  globals);
                                if (matchresult != KStream.theEmptyStream)
                                    {
                                        myflowable = SelectBranch
                                            (env.adjoin((Frame) matchresult.getHead()), globals);
                                    } 
                                break;
                            } 
                            case 2:
                            {
                                matchresult = TryFirstMatch (args, env, globals);
                                if (matchresult != KStream.theEmptyStream)
                                    {
                                        // Without the CallXOperator marker, only the first frame
                                        // from ContinueMatch is used. With it, label 1 in call
                                        // evaluates the body once per frame in the stream.
                                        if (exp != KeywordSymbols.CallXOperator)
                                            {
                                                myflowable = ApplyCachedTrueArgs
                                                    (env.adjoin((Frame) matchresult.getHead()), globals);
                                            } 
                                        else 
                                            {
                                                myflowable = matchresult.flatmap(new GenericInternalFunction (this, 1, new object[]{ globals}));
                                            } 
                                    } 
                                break;
                            } 
                            case 1:
                            {
                                matchresult = TrySingleTrue (args,  env,  globals);
                                if (matchresult != KStream.theEmptyStream)
                                    {
                                        myflowable = ApplyCachedFalseArgs
                                            (env.adjoin((Frame) matchresult.getHead()), globals);
                                    } 
                                break;
                            } 
                            case 0:
                            {
                                matchresult = TrySingleFalse (args,  env,  globals);
                                if (matchresult != KStream.theEmptyStream)
                                    {
                                        myflowable = ApplyFallback
                                            (env.adjoin((Frame) matchresult.getHead()), globals);
                                    } 
                                break;
                            } 
                        } 
                // Failure handling: a symbol in exp is returned as is. Any other non-marker value
                // raises OutOfTheLanguageException carrying exp.
                if (matchresult == KStream.theEmptyStream)
                    {
                        if (exp == KeywordSymbols.CallXOperator)
                            {
                                myflowable = KStream.theEmptyStream;
                            } 
                        else 
                            {
                                if (exp is SymbolAtom)
                                    {
                                        myflowable = exp;
                                    } 
                                else 
                                    {
                                        throw
                                    new OutOfTheLanguageException(exp);
                                    } 
                            } 
                    } 
                return myflowable;
            } 
        /// <summary>
        /// Copies keep the clause id but take the given environment. The constructor ignores the
        /// null passed for globals.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new AmbClosure(closureid, env, null);
        }
    } 
}
