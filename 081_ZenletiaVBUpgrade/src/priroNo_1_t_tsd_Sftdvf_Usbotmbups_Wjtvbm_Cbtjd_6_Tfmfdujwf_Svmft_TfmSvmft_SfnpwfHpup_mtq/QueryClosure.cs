/*
 * Runs rule-language closures and a keyword property over frames and lazy streams.
 * QueryClosure.apply uses closureid to pick one of four bodies: it matches the argument list into
 * a frame, adjoins the frame to the captured environment and evaluates that body. Body 1 splits a
 * checked statement into a head and a rest segment. It maps an id-2 closure over the rest, then
 * applies a combined function to the results. Deferred steps come back through call under a
 * numeric label and read their arguments from an object array. KeywordProperty registers itself in
 * its environment and tries four keyword checks lazily through chained, interleaved promises.
 */
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_SfnpwfHpup_mtq
{
    /// <summary>
    /// A closure whose behaviour is fixed by closureid. Ids 0, 2 and 3 accept exactly one argument,
    /// bound to m166292. Id 1 accepts one statement and takes it apart.
    /// </summary>
    [Serializable]
    public class QueryClosure : ClosureAtom
    {

        /// <summary>
        /// Set by the constructor and carried over by getcopy. An id outside 0–3 hits the default
        /// case, where xresult stays null, which is not the empty stream, so apply returns null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored; only the environment goes to the base class.
        /// </summary>
        public QueryClosure(int cid, Environment env, Globals globals) : base(env)
        {
            this.closureid = cid;
        }
        /// <summary>
        /// Each matcher returns either a Frame or KStream.theEmptyStream, and success is tested by
        /// reference identity. Except in the m166314 branch, only the head frame is adjoined and
        /// evaluated.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable xresult = null;
            switch (this.closureid)
            {
                case 2:
                    xresult = this.MatchArgsOfClosure2(args, this.env, globals);
                    if (!(((object)xresult) == ((object)KStream.theEmptyStream)) && true)
                    {
                        Environment newenv = this.env.adjoin((Frame)xresult.getHead());
                        result = this.EvalClosure2(newenv, globals);
                    }
                    break;
                case 3:
                    xresult = this.MatchArgsOfClosure3(args, this.env, globals);
                    if (!(((object)xresult) == ((object)KStream.theEmptyStream)) && true)
                    {
                        Environment newenv = this.env.adjoin((Frame)xresult.getHead());
                        result = this.EvalClosure3(newenv, globals);
                    }
                    break;
                case 1:
                    xresult = this.MatchArgsOfClosure1(args, this.env, globals);
                    if (!(((object)xresult) == ((object)KStream.theEmptyStream)) && true)
                    {
                        // When exp is RuleSymbols.m166314, body 1 runs once for every frame the
                        // statement match yields, through flatmap and call label 1. Otherwise it
                        // runs only on the first frame.
                        if (((object)exp) != ((object)RuleSymbols.m166314))
                        {
                            Environment newenv = this.env.adjoin((Frame)xresult.getHead());
                            result = this.EvalClosure1(newenv, globals);
                        }
                        else
                        {
                            result = xresult.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
                        }
                    }
                    break;
                case 0:
                    xresult = this.MatchArgsOfClosure0(args, this.env, globals);
                    if (!(((object)xresult) == ((object)KStream.theEmptyStream)) && true)
                    {
                        Environment newenv = this.env.adjoin((Frame)xresult.getHead());
                        result = this.EvalClosure0(newenv, globals);
                    }
                    break;
                default:
                    break;
            }
            // If matching failed, an exp of m166314 gets the empty stream and a symbol exp is
            // returned as the result itself. Any other exp throws. Example: calling a one-argument
            // closure with two arguments and a symbol exp returns that symbol.
            if (((object)xresult) == ((object)KStream.theEmptyStream) && true)
            {
                if (((object)exp) == ((object)RuleSymbols.m166314))
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
        /// <summary>
        /// Succeeds only when the list has one element. For (x) it returns a frame binding m166292
        /// to x. For () or (x y) it returns the empty stream.
        /// </summary>
        public Flowable MatchArgsOfClosure3(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (((object)exp) != ((object)Compound.nil) && ((object)exp.cdr) == ((object)Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(RuleSymbols.m166292, (Flowable)exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Returns the single bound argument unchanged.
        /// </summary>
        public Flowable EvalClosure3(Environment env, Globals globals)
        {
            return env.lookupVariable(RuleSymbols.m166292);
        }
        /// <summary>
        /// Checks for exactly one argument, then hands it to the statement pattern, which can yield
        /// any number of frames.
        /// </summary>
        public Flowable MatchArgsOfClosure1(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (((object)exp) != ((object)Compound.nil) && ((object)exp.cdr) == ((object)Compound.nil))
            {
                return this.MatchStatementPattern(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Each frame from the checked match is extended by call label 0. The exp captured in the
        /// state array is the one received here, not the value that wfeCheckExpression produces.
        /// </summary>
        public Flowable MatchStatementPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable i = null;
            i = this.MatchCheckedExpression(exp, cframe, env, globals);
            return i.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
        }
        /// <summary>
        /// Binds z1166309 to the whole statement as received, so the body can see it next to its
        /// parts.
        /// </summary>
        public Flowable BindMatchedStatement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(RuleSymbols.z1166309, (Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// A null from wfeCheckExpression rejects the statement with the empty stream. A non-null
        /// result is cast to Compound, so it must be a list.
        /// </summary>
        public Flowable MatchCheckedExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return MatchStatementHead((Compound)exp, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Example: a checked (f a b) binds m166302 to f and passes (a b) on. An empty list fails
        /// with the empty stream.
        /// </summary>
        public Flowable MatchStatementHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((object)exp) != ((object)Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(RuleSymbols.m166302, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return this.MatchStatementRest(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Always succeeds. It binds z1166301 to a SegmentAtom built from the remaining elements
        /// and Compound.nil, even when no elements remain.
        /// </summary>
        public Flowable MatchStatementRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(RuleSymbols.z1166301, (Flowable)new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Runs two dependent steps in order. First, m166296 becomes the fully forced result of the
        /// z1166297 function applied to a new id-2 closure over this environment and the rest
        /// segment. Second, the z1166291 function is applied to the head and the optimized
        /// environment. Its result is then applied to m166296's contents, spliced in by
        /// crossAppend. That value is stored in m166290 and returned. Swapping the steps would read
        /// m166296 before it is defined.
        /// </summary>
        public Flowable EvalClosure1(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(RuleSymbols.m166296, env.lookupVariable(RuleSymbols.z1166297).apply(new QueryClosure(2, env, globals).crossCons(env.lookupVariable(RuleSymbols.z1166301).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(RuleSymbols.m166290, env.lookupVariable(RuleSymbols.z1166291).apply(env.lookupVariable(RuleSymbols.m166302).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(RuleSymbols.m166296).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
            return env.lookupVariable(RuleSymbols.m166290);
        }
        public Flowable MatchArgsOfClosure2(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (((object)exp) != ((object)Compound.nil) && ((object)exp.cdr) == ((object)Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(RuleSymbols.m166292, (Flowable)exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of the id-2 closure that EvalClosure1 builds: it applies the z1166287 function to
        /// the one argument.
        /// </summary>
        public Flowable EvalClosure2(Environment env, Globals globals)
        {
            return env.lookupVariable(RuleSymbols.z1166287).apply(env.lookupVariable(RuleSymbols.m166292).crossCons(Compound.nil), null, globals);
        }
        /// <summary>
        /// Same one-argument rule as ids 2 and 3.
        /// </summary>
        public Flowable MatchArgsOfClosure0(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (((object)exp) != ((object)Compound.nil) && ((object)exp.cdr) == ((object)Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(RuleSymbols.m166292, (Flowable)exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Like the second step of EvalClosure1 but with no further application. The z1166291
        /// function gets the argument and the optimized environment, and the forced result is
        /// stored in m166290 and returned.
        /// </summary>
        public Flowable EvalClosure0(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(RuleSymbols.m166290, env.lookupVariable(RuleSymbols.z1166291).apply(env.lookupVariable(RuleSymbols.m166292).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            return env.lookupVariable(RuleSymbols.m166290);
        }

        /// <summary>
        /// Resumes work deferred by GenericInternalFunction. Label 1 comes from apply and label 0
        /// from MatchStatementPattern. The order of each state array must match the one built at
        /// its creation site.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 1:
                    // Stores the adjoined environment in the static
                    // InternalFunction.addjoinresult, which all instances share, before evaluating
                    // body 1 with it.
                    InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
                    result = this.EvalClosure1(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 0:
                    result = this.BindMatchedStatement((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// Rebinds the same body to another environment. Passing null globals has no effect because
        /// the constructor ignores that argument.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new QueryClosure(this.closureid, env, null);
        }
    }

    /// <summary>
    /// A property that matches when an expression is one of four keyword symbols, either as a plain
    /// symbol or wrapped in a typed expression.
    /// </summary>
    [Serializable]
    public class KeywordProperty : Property
    {

        /// <summary>
        /// Defining m166616 as this object makes the property visible under that name in the
        /// environment it was built in. Its type is tagged with the same symbol.
        /// </summary>
        public KeywordProperty(Environment e, Globals g)
        {
            this.env = e;
            this.globals = g;
            this.type = RuleSymbols.m166616;
            this.env.defineVariable(RuleSymbols.m166616, this);
        }
        /// <summary>
        /// Starts from the empty frame. The keyword checks never add bindings, so each success
        /// yields that same empty frame.
        /// </summary>
        public override Flowable smatch(Sexp exp, Environment env, Globals globals)
        {
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            result = this.MatchAnyKeyword(exp, cframe, env, globals);
            return result;
        }
        public Flowable MatchAnyKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame xcframe = cframe;
            Flowable result = null;
            result = this.MatchFirstKeyword(exp, cframe, env, globals);
            // Checks the first keyword at once and defers the rest in a GenericPromise. Label 2
            // checks the second keyword and defers label 1, label 1 checks the third and defers
            // label 0, and label 0 checks the fourth. Later checks run only when the stream is
            // forced past earlier ones.
            return result.interleave(new GenericPromise(this, 2, new object[] { exp, xcframe, env, globals }));
        }
        /// <summary>
        /// Example: accepts m166338 itself, or a typed expression whose inner expression equals
        /// m166338. Any other value yields the empty stream.
        /// </summary>
        public Flowable MatchFourthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(RuleSymbols.m166338) || exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.m166338)))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchThirdKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(RuleSymbols.z1166337) || exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.z1166337)))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchSecondKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(RuleSymbols.m166320) || exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.m166320)))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchFirstKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(RuleSymbols.m166336) || exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.m166336)))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Continues the keyword chain. The state array is always exp, frame, environment, globals,
        /// in that order, as built by MatchAnyKeyword.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 2:
                    result = this.MatchSecondKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 1, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] }));
                    break;
                case 1:
                    result = this.MatchThirdKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 0, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] }));
                    break;
                case 0:
                    result = this.MatchFourthKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                default:
                    break;
            }
            return result;
        }
    }
}
