/*
 * Provides runtime closures and a type constructor for a query evaluator and one relation type.
 * QueryClosure.apply picks a branch by closureid. Each branch first matches the argument list into
 * a fresh frame. On success it adjoins that frame to the closure's environment and runs a body
 * that reads the bound symbols back by lookup. On failure a shared fallback returns the empty
 * stream, echoes a symbol or throws. For id 1 a query is split into Functor and Rest, Rest is
 * mapped through a QueryClosure of id 2, and the evaluated functor is applied to the mapped
 * arguments. RelationType.match binds Num and Params, and execbody installs three ConstantClosure
 * methods that read those bindings or return fixed constants. The label and state array handed to
 * each GenericInternalFunction must line up with the matching case of call.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq
{
    /// <summary>
    /// Closure whose behaviour is chosen by closureid: 0 evaluates one expression, 1 expands one
    /// compound query, 2 evaluates one argument depth-first, and 3 returns its one argument
    /// unchanged.
    /// </summary>
    [Serializable()]
    public class QueryClosure : ClosureAtom
    {
        /// <summary>
        /// The id of this closure currently used for feeding branching before the body evaluation
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// General constructor for the closure.
        /// </summary>
        /// <param name="env">The environment to be used by the constructed module</param>
        public QueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            // The globals argument is never stored, so passing null, as getcopy does, changes
            // nothing for this class.
            closureid = cid;
        }

        /// <summary>
        /// Branches the evaluation to the corresponding function depending on the label
        /// provided.
        /// </summary>
        /// <param name="label">Identifies the function to be called</param>
        /// <param name="state">The state of the callee to be restored</param>
        /// <param name="arg">The return value provided by the previos call</param>
        /// <returns>The corresponding continuation after calling the method in question with the parameters restored</returns>
        public override Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            // Stays null, and is returned as null, for any label other than 0 or 1.
            Flowable returnvalue = null;
            switch (label)
            {
                case 1:
                    // Label 1 is the flatmap continuation built in apply for the CallXOperator
                    // case, with state {globals}. The head of the incoming element is taken as the
                    // match frame and adjoined to this closure's environment. The result is kept
                    // in the static InternalFunction.addjoinresult, which every caller shares and
                    // which each call overwrites, and is then passed to DefineQueryRules.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
                    returnvalue = this.DefineQueryRules(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 0:
                    // Label 0 is the continuation from ExpandSolutions. Its state holds {exp, env,
                    // globals} in that order, and arg is the frame produced by CheckAndMatch,
                    // which BindCurrent extends.
                    returnvalue = this.BindCurrent((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
            }
            return returnvalue;
        }

        /// <summary>
        /// Applies the closure to an argument list. exp matters only when the arguments fail to
        /// match: CallXOperator gives the empty stream, a SymbolAtom is returned as the result, and
        /// anything else throws OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable mret = null;
            Flowable matches = null;
            // Every case keeps the same order: match args into a frame, and only when the match is
            // not theEmptyStream adjoin the first matching frame to env so the body can look up
            // the bound symbols.
            switch(this.closureid)
            {
                case 2:
                    matches = this.BindInputHead(args, this.env, globals);
                    if (matches != KStream.theEmptyStream)
                    {
                        mret = this.RunSubgoal(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matches.getHead())), globals);
                    }
                    break;
                case 3:
                    matches = this.BindOutputHead(args, this.env, globals);
                    if (matches != KStream.theEmptyStream)
                    {
                        mret = this.ResolveHead(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matches.getHead())), globals);
                    }
                    break;
                case 1:
                    matches = this.EvaluateHead(args, this.env, globals);
                    if (matches != KStream.theEmptyStream)   
                    {
                        // Outside a CallXOperator call only the first solution is used. With
                        // CallXOperator, every solution is fed through label 1 of call by flatmap,
                        // so each one produces a result.
                        if (exp != SymbolCatalog.CallXOperator)
                        {
                            mret = this.DefineQueryRules(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matches.getHead())), globals);
                        }
                        else
                        {
                            // Label 1 and the one-element state array must agree with case 1 of
                            // call, which casts state[0] to Globals.
                            mret = matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1,  new object[]{ globals }));
                        }
                    }
                    break;
                case 0:
                    matches = this.BindGoalHead(args, this.env, globals);
                    if (matches != KStream.theEmptyStream)
                    {
                        mret = this.DefineResult(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matches.getHead())), globals);
                    }
                    break;
            }
            // The test compares with theEmptyStream by reference. An id outside 0 to 3 leaves
            // matches null, so this fallback is skipped and null is returned.
            if (matches == KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.CallXOperator)
                {
                    mret = KStream.theEmptyStream;
                } else {
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        mret = exp;
                    } else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return mret;
        }

        /// <summary>
        /// It generates a new copy of this closure using the environment provided
        /// </summary>
        /// <param name="env">Environment of the new copy</param>
        /// <returns>The generated copy with the environment provided</returns>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            // The copy keeps closureid and takes the new environment; the null globals is never
            // read by the constructor.
            return new priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq.QueryClosure(this.closureid, env, null);
        }

        /// <summary>
        /// Accepts exactly one argument. (q) runs ExpandSolutions on q with an empty frame, while
        /// () or (q r) return the empty stream, which apply treats as a failed match.
        /// </summary>
        public Flowable EvaluateHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Matching starts from the empty PairFrame.nil, and the code keeps the frame that
            // addBinding returns.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return this.ExpandSolutions(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ExpandSolutions(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // CheckAndMatch yields either theEmptyStream or the single frame built by
            // MatchCompound.
            Flowable matches = matches = this.CheckAndMatch(exp, cframe, env, globals);
            // Each matching frame goes back through label 0 of call with state {exp, env,
            // globals}. exp here is the expression as given, before wfeCheckExpression replaced
            // CheckAndMatch's own copy, so OriginalStructure gets the unchecked form.
            return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0,  new object[]{ exp, env, globals }));
        }

        /// <summary>
        /// Feeds the evaluation of the body of the module after an expansion
        /// </summary>
        public Flowable BindCurrent(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Adds OriginalStructure next to the Functor and Rest bindings made by MatchCompound
            // and BindSegment.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OriginalStructure, exp));
            return cframe;
        }

        public Flowable CheckAndMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // wfeCheckExpression rejects the expression by returning null; otherwise its result
            // replaces exp locally and is matched as a compound.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return this.MatchCompound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp), cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Example: for (foo x y) the frame gains Functor = foo, and BindSegment then binds
            // Rest to a segment over (x y). For () no frame is built and the empty stream signals
            // failure.
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Functor, exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            return this.BindSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The whole remaining list becomes one SegmentAtom ending at Compound.nil, so a query
            // with no arguments, such as (foo), gives an empty Rest segment.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Runs the id 1 body in an environment that already holds Functor and Rest. First,
        /// MapSegment is applied to a new QueryClosure of id 2 and the Rest segment, and the
        /// outcome is stored as NewRest. Then Eval is applied to Functor and the optimized
        /// environment, and its value is applied to NewRest appended as the argument list. NewRest
        /// must be defined first because the second step reads it. Both definitions are forced with
        /// forceAllSolutions before Result is looked up.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineQueryRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq.SymbolCatalog.NewRest, env.lookupVariable(SymbolCatalog.MapSegment).apply(new QueryClosure(2, env, globals).crossCons(env.lookupVariable(SymbolCatalog.Rest).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.Result, env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.Functor).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(SymbolCatalog.NewRest).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
            // Returns the value the forced definition stored under Result, not the streams built
            // above.
            return env.lookupVariable(SymbolCatalog.Result);
        }

        /// <summary>
        /// Same one-argument rule as EvaluateHead, but SymbolX is bound to the argument directly,
        /// with no check; used by id 2.
        /// </summary>
        public Flowable BindInputHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, exp.car));
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Passes the bound SymbolX as the only argument to EvalDepthFirst; this is the whole work
        /// of a QueryClosure of id 2, such as the one handed to MapSegment in DefineQueryRules.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSubgoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.EvalDepthFirst).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Identical binding rule to BindInputHead; used by id 0.
        /// </summary>
        public Flowable BindGoalHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, exp.car));
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Evaluates SymbolX through Eval in the optimized environment and forces all solutions
        /// before reading Result back, in the same define-then-lookup order as DefineQueryRules.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq.SymbolCatalog.Result, env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.Result);
        }

        /// <summary>
        /// Id 3 returns its single bound argument unchanged, so with (x) the result is x itself.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.SymbolX);
        }

        /// <summary>
        /// Same binding rule as BindInputHead; used by id 3.
        /// </summary>
        public Flowable BindOutputHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, exp.car));
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
    }
    /// <summary>
    /// Zero-argument closures chosen by closureid: 0 returns TyperConstants.EmptyString, 1 returns
    /// TyperConstants.RemTyperName, and 2 calls UpgradeTodo with the Num and Params bindings.
    /// RelationType.execbody installs them as GetStr, LPrint and ToRes.
    /// </summary>
    [Serializable()]
    public class ConstantClosure : ClosureAtom
    {
        /// <summary>
        /// The id of this closure currently used for feeding branching before the body evaluation
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// General constructor for the closure.
        /// </summary>
        /// <param name="env">The environment to be used by the constructed module</param>
        public ConstantClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Same match-then-fallback shape as QueryClosure.apply, but the only argument list
        /// accepted is Compound.nil. Any argument makes matches the empty stream, and exp then
        /// decides the result.
        /// </summary>
        public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable mret = null;
            Flowable matches = null;
            switch(this.closureid)
            {
                case 2:
                    if (args == Compound.nil)
                    {
                        // PairFrame.nil marks a successful match that binds nothing. Its head is
                        // adjoined exactly as in QueryClosure, so the body sees only what the
                        // environment already holds.
                        matches = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        // ApplyRelation reads Num and Params by lookup, so they must be defined in
                        // this.env or an environment it encloses.
                        mret = this.ApplyRelation(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matches.getHead())), globals);
                    } else {
                        matches = KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    if (args == Compound.nil)
                    {
                        matches = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        mret = this.ReturnAnswer(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matches.getHead())), globals);
                    } else {
                        matches = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    if (args == Compound.nil)
                    {
                        matches = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        mret = this.ReturnEmptyAnswer(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matches.getHead())), globals);
                    } else {
                        matches = KStream.theEmptyStream;
                    }
                    break;
            }
            // As in QueryClosure, an id outside 0 to 2 leaves matches null, which skips this
            // fallback and returns null.
            if (matches == KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.CallXOperator)
                {
                    mret = KStream.theEmptyStream;
                } else {
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        mret = exp;
                    } else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return mret;
        }

        /// <summary>
        /// It generates a new copy of this closure using the environment provided
        /// </summary>
        /// <param name="env">Environment of the new copy</param>
        /// <returns>The generated copy with the environment provided</returns>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            // The constructor does not keep globals, so the null passed here changes nothing.
            return new priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq.ConstantClosure(this.closureid, env, null);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRelation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Builds the argument list by consing Num in front of Params appended onto
            // Compound.nil. For a relation matched from (5 a b), Num is 5 and Params is the
            // segment over (a b).
            return env.lookupVariable(SymbolCatalog.UpgradeTodo).apply(env.lookupVariable(SymbolCatalog.Num).crossCons(env.lookupVariable(SymbolCatalog.Params).crossAppend(Compound.nil)), null, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnAnswer(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Ignores env and globals and returns the same constant on every call, as
            // ReturnEmptyAnswer does with its own constant.
            return TyperConstants.RemTyperName;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnEmptyAnswer(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return TyperConstants.EmptyString;
        }

    }
    /// <summary>
    /// Type constructor for one relation. DefineRelation binds it under a functor, match splits the
    /// constructor's arguments into Num and Params, and execbody installs the three ConstantClosure
    /// methods.
    /// </summary>
    [Serializable()]
    public class RelationType : TypeConstructor
    {
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineRelation(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // After this call env holds two bindings to the new instance: the functor, defined
            // here, and VbCommentStatement, defined by the constructor. The value of the functor
            // definition is returned.
            return env.defineVariable(functor, new RelationType(env, globals));
        }

        /// <summary>
        /// Constructor for the type suspension
        /// </summary>
        /// <param name="e">The environment for executions</param>
        public RelationType(Environment e, Globals g) : base(SymbolCatalog.RemTyper)
        {
            this.env = e;
            this.globals = g;
            // The type and the self-registration on the next line use the same symbol, so looking
            // up VbCommentStatement in e yields this constructor.
            this.type = SymbolCatalog.VbCommentStatement;
            e.defineVariable(SymbolCatalog.VbCommentStatement, this);
        }

        public override void execbody(Environment env, Globals globals)
        {
            // Guarded by IsInitialized, so the three methods are installed only when env reports
            // itself uninitialized.
            if (!env.IsInitialized())
            {
                // The ids must match the cases in ConstantClosure.apply: 0 gives the empty-string
                // constant, 1 the RemTyperName constant, and 2 the UpgradeTodo call.
                env.defineMethod(SymbolCatalog.GetStr, new priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq.ConstantClosure(0, env, globals));
                env.defineMethod(SymbolCatalog.LPrint, new priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq.ConstantClosure(1, env, globals));
                env.defineMethod(SymbolCatalog.ToRes, new priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq.ConstantClosure(2, env, globals));
            }
        }

        /// <summary>
        /// Manages the structural match of the constructor
        /// </summary>
        /// <param name="exp">The arguments of the constructor</param>
        /// <param name="env">The environment for the execution</param>
        /// <param name="globals">The globals for the execution</param>
        public override Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Needs at least one argument. The first becomes Num and the rest, possibly empty,
            // becomes Params, so (5) gives Num = 5 and an empty Params segment, while () fails
            // with the empty stream.
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Num, exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            return this.BindRestSegment(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Same segment construction as QueryClosure.BindSegment, here under Params; the
            // extended frame that is returned is the match result.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Params, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

    }
}
