/*
 * Declares report event forms for the Kablok evaluator using two kinds of types. Constructors
 * (TypeConstructor) recognise a fixed-length event expression and bind its parts in a frame.
 * Closures (ClosureAtom) are installed as the ResTo method. When a closure is applied,
 * MatchArguments binds the whole argument list as Object, and that frame is adjoined to the
 * closure's captured environment. Evaluate then applies the value bound to the matching *Out
 * symbol to RptMark, Code (plus Group for group changes) followed by the Object elements. The
 * CallXOperator marker chooses between evaluating only the first frame and flat-mapping every
 * frame through call, which writes the static InternalFunction.addjoinresult.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout3_mtq
{
    /// <summary>
    /// Declares the RptOnPageHeader event form: a two-element expression whose parts are bound as
    /// RptMark and Code, with ResTo resolved to a RptOnPageHeaderClosure.
    /// </summary>
    [System.Serializable]
    public class RptOnPageHeaderConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// Creates the constructor and binds it under functor in env. The constructor itself also
        /// binds REventDeclaration in env, so one Define call produces two bindings. The returned
        /// value is whatever defineVariable yields for the functor binding.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.defineVariable(functor, new RptOnPageHeaderConstructor(env, globals));
        }

        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The ResTo method is installed only while env reports it is not initialized. Running
            // the body on an initialized environment does not install another closure.
            if (!env.IsInitialized())
            {
                // Closure id 0 is passed together with the same env and globals the body runs
                // with.
                env.defineMethod(ReportSymbols.ResTo, new RptOnPageHeaderClosure(0, env, globals));
            }
        }

        /// <summary>
        /// Matches only expressions with exactly two elements: for (m c) the frame binds RptMark to
        /// m and Code to c. A one- or three-element form returns theEmptyStream, the same value the
        /// closures here use for no match.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame cframe;
            // Each addBinding result is reassigned to cframe, so every step builds on the frame
            // returned by the previous one, starting from the empty PairFrame.
            cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(ReportSymbols.RptMark, exp.car));
                exp = ((Compound) (exp.cdr));
                cframe = cframe.addBinding(new Binding(ReportSymbols.Code, exp.car));
                exp = ((Compound) (exp.cdr));
                // The frame itself serves as the Flowable result; no wrapping stream is built
                // around it.
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (cframe);
            }
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
        }

        /// <summary>
        /// Passes the event symbol to the base, stores env and globals for the inherited members,
        /// and tags the instance as an REventDeclaration. It then binds REventDeclaration in e to
        /// this instance, so constructing it alone changes e.
        /// </summary>
        public RptOnPageHeaderConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(ReportSymbols.RptOnPageHeader)
        {
            env = e;
            globals = g;
            type = ReportSymbols.REventDeclaration;
            e.defineVariable(ReportSymbols.REventDeclaration, this);
        }
    }

    /// <summary>
    /// Callable installed as ResTo for the last-row event. It captures the whole argument list as
    /// Object and forwards it, preceded by RptMark and Code, to the value bound to RptOnLastRowOut.
    /// </summary>
    [System.Serializable]
    public class RptOnLastRowClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Selects the behaviour of apply: only 0 triggers matching and evaluation. getcopy carries
        /// the value over to copies.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// No shape check is made here: any argument list is bound whole as Object through
        /// BindObject, starting from the empty frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame cframe;
            cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return this.BindObject(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Wraps exp as a SegmentAtom running from its start up to Compound.nil, covering the
        /// entire list, and binds it to Object in the given frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindObject(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = (cframe).addBinding(new Binding(ReportSymbols.Object, new SegmentAtom(exp, (Compound) Compound.nil)));
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (cframe);
        }

        /// <summary>
        /// Looks up RptOnLastRowOut in env and applies it to a list of RptMark, then Code, then the
        /// Object segment appended onto nil. With single values m and c and Object = (a b), the
        /// list reads (m c a b). RptMark and Code are not in the frame MatchArguments builds, so
        /// env must already make them visible, like the names the constructor's match binds.
        /// Passing null as exp means the CallXOperator marker is not forwarded.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (env.lookupVariable(ReportSymbols.RptOnLastRowOut).apply(env.lookupVariable(ReportSymbols.RptMark).crossCons(env.lookupVariable(ReportSymbols.Code).crossCons(env.lookupVariable(ReportSymbols.Object).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals));
        }

        /// <summary>
        /// Callback reached through GenericInternalFunction from the flatmap in apply. The head of
        /// each element is treated as a Frame, adjoined to the captured env, and evaluated with the
        /// Globals kept in state[0]. Any label other than 0 returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            switch (label)
            {
                case 0:
                {
                    // The adjoined environment is first stored in the static
                    // InternalFunction.addjoinresult. That field is shared with every other class
                    // that writes it and holds the most recently built environment.
                    InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) (arg.getHead())));
                    // state[0] must hold a Globals; apply packs exactly that as the only element
                    // of the state array.
                    return this.Evaluate(InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[0])));
                }
            }
            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null));
        }

        /// <summary>
        /// Only env reaches the base; globals is accepted but not stored, which is why getcopy can
        /// pass null.
        /// </summary>
        public RptOnLastRowClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Works on the captured env field, not a parameter. With id 0 the arguments are matched,
        /// and a non-empty match is evaluated once on its head frame, or for every frame via
        /// flatmap when exp is the CallXOperator object. A no-match yields the empty stream under
        /// CallXOperator, returns exp when it is a SymbolAtom, and otherwise throws. All
        /// comparisons are reference identity via object casts.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable aExpr_8 = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply_envs = null;
            // For any id other than 0 no matching happens and apply_envs stays null, so only the
            // empty-stream check below can set the result.
            if (closureid == 0)
            {
                apply_envs = this.MatchArguments(args, env, globals);
                // Reference comparison: only the shared theEmptyStream instance counts as no
                // match, not some other stream that happens to be empty.
                if ((object) apply_envs != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    if ((object) exp != (object) ReportSymbols.CallXOperator)
                    {
                        // Only the first frame is used here; for args (a b) this evaluates with
                        // Object bound to the segment (a b) on top of the captured env.
                        aExpr_8 = this.Evaluate(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) (apply_envs.getHead()))), globals);
                    }
                    else
                    {
                        // Globals is boxed into the state array so call can recover it as state[0]
                        // for each frame.
                        aExpr_8 = apply_envs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, (new object[] {globals})));
                    }
                }
            }
            // This check runs whatever happened above, but it only changes the result when
            // matching returned theEmptyStream itself.
            if ((object) apply_envs == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if ((object) exp == (object) ReportSymbols.CallXOperator)
                {
                    aExpr_8 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        // A symbol passed as exp is returned as is, unevaluated.
                        aExpr_8 = exp;
                    }
                    else
                    {
                        // Any non-symbol exp without a match is rejected as outside the language.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return aExpr_8;
        }

        /// <summary>
        /// Rebinds a copy to a new environment while keeping closureid; globals is null because the
        /// constructor ignores it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new RptOnLastRowClosure(closureid, env, null);
        }
    }

    /// <summary>
    /// Declares the RptOnLastRow event: the same two-part form as the page header declaration, with
    /// ResTo bound to RptOnLastRowClosure.
    /// </summary>
    [System.Serializable]
    public class RptOnLastRowConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// Binds a new constructor under functor; creating it also binds REventDeclaration in env
        /// to that constructor.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.defineVariable(functor, new RptOnLastRowConstructor(env, globals));
        }

        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The guard keeps a repeated run of the body on an initialized environment from
            // installing another closure.
            if (!env.IsInitialized())
            {
                // Id 0 is the only value for which RptOnLastRowClosure.apply matches and
                // evaluates.
                env.defineMethod(ReportSymbols.ResTo, new RptOnLastRowClosure(0, env, globals));
            }
        }

        /// <summary>
        /// Accepts exactly two elements: (m c) binds RptMark = m and Code = c, and anything else
        /// returns theEmptyStream. These are the names RptOnLastRowClosure.Evaluate looks up
        /// besides Object.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame cframe;
            cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(ReportSymbols.RptMark, exp.car));
                exp = ((Compound) (exp.cdr));
                cframe = cframe.addBinding(new Binding(ReportSymbols.Code, exp.car));
                exp = ((Compound) (exp.cdr));
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (cframe);
            }
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
        }

        /// <summary>
        /// Registers under RptOnLastRow and, as a side effect, marks the type and binds
        /// REventDeclaration in e to this instance.
        /// </summary>
        public RptOnLastRowConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(ReportSymbols.RptOnLastRow)
        {
            env = e;
            globals = g;
            type = ReportSymbols.REventDeclaration;
            e.defineVariable(ReportSymbols.REventDeclaration, this);
        }
    }

    /// <summary>
    /// ResTo callable for the before-group-change event. It has the same matching and dispatch as
    /// RptOnLastRowClosure, but Evaluate also passes Group between RptMark and Code.
    /// </summary>
    [System.Serializable]
    public class RptOnBeforeGroupChangeClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Only 0 enables matching in apply; the value survives getcopy.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Accepts every argument list and binds it whole as Object, with no length check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame cframe;
            cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return this.BindObject(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Object covers exp from its first element up to Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindObject(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = (cframe).addBinding(new Binding(ReportSymbols.Object, new SegmentAtom(exp, (Compound) Compound.nil)));
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (cframe);
        }

        /// <summary>
        /// Builds the list RptMark, Group, Code, then the Object elements, and applies the
        /// RptOnBeforeGroupChangeOut value to it. With single values m, g and c and Object = (x),
        /// the list is (m g c x). All three leading names must be visible through env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (env.lookupVariable(ReportSymbols.RptOnBeforeGroupChangeOut).apply(env.lookupVariable(ReportSymbols.RptMark).crossCons(env.lookupVariable(ReportSymbols.Group).crossCons(env.lookupVariable(ReportSymbols.Code).crossCons(env.lookupVariable(ReportSymbols.Object).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals));
        }

        /// <summary>
        /// Flatmap callback for label 0: each element's head frame is adjoined to the captured env
        /// and evaluated.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            switch (label)
            {
                case 0:
                {
                    // Writes the shared static InternalFunction.addjoinresult, replacing whatever
                    // environment was stored there before.
                    InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) (arg.getHead())));
                    return this.Evaluate(InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[0])));
                }
            }
            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null));
        }

        /// <summary>
        /// globals is not stored; only env reaches the base.
        /// </summary>
        public RptOnBeforeGroupChangeClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Same decision table as the last-row closure: id 0 matches, and CallXOperator selects
        /// flatmap over all frames instead of the head frame. A no-match returns the empty stream,
        /// returns the symbol exp itself, or throws.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable aExpr_8 = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply_envs = null;
            if (closureid == 0)
            {
                apply_envs = this.MatchArguments(args, env, globals);
                if ((object) apply_envs != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    if ((object) exp != (object) ReportSymbols.CallXOperator)
                    {
                        // Evaluates just the head frame; further frames, if any, are ignored on
                        // this path.
                        aExpr_8 = this.Evaluate(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) (apply_envs.getHead()))), globals);
                    }
                    else
                    {
                        // Every frame goes through call(0), with globals carried in the state
                        // array.
                        aExpr_8 = apply_envs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, (new object[] {globals})));
                    }
                }
            }
            // Only the exact theEmptyStream reference reaches this branch.
            if ((object) apply_envs == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if ((object) exp == (object) ReportSymbols.CallXOperator)
                {
                    aExpr_8 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // A symbol exp is passed back unchanged when nothing matched.
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        aExpr_8 = exp;
                    }
                    else
                    {
                        // Non-symbol exp without a match cannot be handled and raises
                        // OutOfTheLanguageException.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return aExpr_8;
        }

        /// <summary>
        /// Copy keeps closureid and takes the new env; null globals is fine because the constructor
        /// ignores it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new RptOnBeforeGroupChangeClosure(closureid, env, null);
        }
    }

    /// <summary>
    /// Declares the before-group-change event: a three-part form whose ResTo is a
    /// RptOnBeforeGroupChangeClosure.
    /// </summary>
    [System.Serializable]
    public class RptOnBeforeGroupChangeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// Binds the new constructor under functor; construction also binds REventDeclaration in
        /// env.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.defineVariable(functor, new RptOnBeforeGroupChangeConstructor(env, globals));
        }

        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // No closure is installed once env reports it is initialized.
            if (!env.IsInitialized())
            {
                env.defineMethod(ReportSymbols.ResTo, new RptOnBeforeGroupChangeClosure(0, env, globals));
            }
        }

        /// <summary>
        /// Requires exactly three elements: (m g c) binds RptMark = m, Group = g and Code = c, in
        /// that order. A two-element form such as the last-row one returns theEmptyStream.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame cframe;
            cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Binding(ReportSymbols.RptMark, exp.car));
                exp = ((Compound) (exp.cdr));
                cframe = cframe.addBinding(new Binding(ReportSymbols.Group, exp.car));
                exp = ((Compound) (exp.cdr));
                cframe = cframe.addBinding(new Binding(ReportSymbols.Code, exp.car));
                exp = ((Compound) (exp.cdr));
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (cframe);
            }
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
        }

        /// <summary>
        /// Registers under RptOnBeforeGroupChange, tags the type as REventDeclaration and binds
        /// that name in e to this instance.
        /// </summary>
        public RptOnBeforeGroupChangeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(ReportSymbols.RptOnBeforeGroupChange)
        {
            env = e;
            globals = g;
            type = ReportSymbols.REventDeclaration;
            e.defineVariable(ReportSymbols.REventDeclaration, this);
        }
    }

    /// <summary>
    /// ResTo callable for the after-group-change event. It matches like the other closures and
    /// forwards RptMark, Group, Code and the Object elements to the RptOnAfterGroupChangeOut value.
    /// </summary>
    [System.Serializable]
    public class RptOnAfterGroupChangeClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Only 0 enables matching in apply.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Binds the full argument list as Object, whatever its length.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame cframe;
            cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return this.BindObject(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// The segment spans all of exp, from its head to Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindObject(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = (cframe).addBinding(new Binding(ReportSymbols.Object, new SegmentAtom(exp, (Compound) Compound.nil)));
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (cframe);
        }

        /// <summary>
        /// With single values m, g and c and Object = (a b), the value bound to
        /// RptOnAfterGroupChangeOut receives (m g c a b). RptMark, Group and Code must come from
        /// env, not from the Object frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (env.lookupVariable(ReportSymbols.RptOnAfterGroupChangeOut).apply(env.lookupVariable(ReportSymbols.RptMark).crossCons(env.lookupVariable(ReportSymbols.Group).crossCons(env.lookupVariable(ReportSymbols.Code).crossCons(env.lookupVariable(ReportSymbols.Object).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals));
        }

        /// <summary>
        /// Label 0 is the only handled label; any other returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            switch (label)
            {
                case 0:
                {
                    // Overwrites the static InternalFunction.addjoinresult before evaluating, as
                    // the other closures here do.
                    InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) (arg.getHead())));
                    return this.Evaluate(InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[0])));
                }
            }
            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null));
        }

        /// <summary>
        /// Stores only the id; env goes to the base and globals is dropped.
        /// </summary>
        public RptOnAfterGroupChangeClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Follows the same rules as the other closures: head frame normally, every frame under
        /// CallXOperator, and on no match the empty stream, the symbol itself, or an exception.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable aExpr_8 = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply_envs = null;
            // Any other id skips matching, leaving apply_envs null.
            if (closureid == 0)
            {
                apply_envs = this.MatchArguments(args, env, globals);
                if ((object) apply_envs != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    if ((object) exp != (object) ReportSymbols.CallXOperator)
                    {
                        aExpr_8 = this.Evaluate(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) (apply_envs.getHead()))), globals);
                    }
                    else
                    {
                        aExpr_8 = apply_envs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, (new object[] {globals})));
                    }
                }
            }
            // Reached only when the match returned theEmptyStream by reference.
            if ((object) apply_envs == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if ((object) exp == (object) ReportSymbols.CallXOperator)
                {
                    aExpr_8 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // A symbol exp is returned unchanged; anything else is rejected below.
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        aExpr_8 = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return aExpr_8;
        }

        /// <summary>
        /// Copy keeps closureid and binds to the new env.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new RptOnAfterGroupChangeClosure(closureid, env, null);
        }
    }

    /// <summary>
    /// Declares the after-group-change event: a three-part form whose ResTo is a
    /// RptOnAfterGroupChangeClosure.
    /// </summary>
    [System.Serializable]
    public class RptOnAfterGroupChangeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// Binds the new constructor under functor; construction also binds REventDeclaration in
        /// env.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.defineVariable(functor, new RptOnAfterGroupChangeConstructor(env, globals));
        }

        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Installs the closure only while env is not initialized.
            if (!env.IsInitialized())
            {
                env.defineMethod(ReportSymbols.ResTo, new RptOnAfterGroupChangeClosure(0, env, globals));
            }
        }

        /// <summary>
        /// Exactly three elements bind RptMark, Group and Code in order; every other length returns
        /// theEmptyStream.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame cframe;
            cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Binding(ReportSymbols.RptMark, exp.car));
                exp = ((Compound) (exp.cdr));
                cframe = cframe.addBinding(new Binding(ReportSymbols.Group, exp.car));
                exp = ((Compound) (exp.cdr));
                cframe = cframe.addBinding(new Binding(ReportSymbols.Code, exp.car));
                exp = ((Compound) (exp.cdr));
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (cframe);
            }
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
        }

        /// <summary>
        /// Registers under RptOnAfterGroupChange and binds REventDeclaration in e to this instance
        /// as a side effect.
        /// </summary>
        public RptOnAfterGroupChangeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(ReportSymbols.RptOnAfterGroupChange)
        {
            env = e;
            globals = g;
            type = ReportSymbols.REventDeclaration;
            e.defineVariable(ReportSymbols.REventDeclaration, this);
        }
    }
}
