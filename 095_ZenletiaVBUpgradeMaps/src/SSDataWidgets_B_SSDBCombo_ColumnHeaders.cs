/*
 * Rewrites one s-expression, taken from Expression when the closure is applied, by trying two
 * patterns in order and building a new expression from the bindings of the first pattern that
 * matches. A two-argument DotRef form yields a DotSymbol form over X and a cached identifier. An
 * AndAssignOperator form whose target is DotRef(DotRef(t, c), p) and which has one value yields an
 * AssignOperator form whose shape depends on IsDesignMode. Matching is a chain of Expand, Evaluate
 * and Bind methods that each return either a frame with more bindings or the empty stream. These
 * are joined by flatmap continuations that re-enter through call with labels 0 to 2, and the final
 * frame is adjoined to the environment so the builders can look up its bindings as variables.
 */
namespace Zenletia.VBUpgrade.Maps
{
    
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.matcher;
    [System.Serializable()]
    public class SSDataWidgets_B_SSDBCombo_ColumnHeaders : ClosureAtom
    {
        
        public SSDataWidgets_B_SSDBCombo_ColumnHeaders(Environment env) : base(env)
        {
        }

        /// <summary>
        /// EvaluateBody reads Expression from the environment that mmpat builds from args and the
        /// closure's captured environment, and the result of apply is whatever EvaluateBody
        /// returns.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            env = MUtils.mmpat(SymbolAtoms.Expression,args, this.env);
            return this.EvaluateBody(env, globals);
        }

        public Flowable EvaluateBody(Environment env, Globals globals)
        {
            // Only the head, the first solution of the Expression value, is matched here.
            Sexp exp= env.lookupVariable(SymbolAtoms.Expression).getHead();
            Flowable obj = null;
            // hframe is never reassigned in this method, so the second attempt starts from the
            // same frame as the first.
            Frame hframe = PairFrame.nil;

                // Pattern one is a DotRef form with exactly two arguments; for example, DotRef(a,
                // b) binds X=a and Y=b. Comparing references against theEmptyStream is the test
                // for no match.
                if ((object) (obj = ExpandPairArguments(exp,hframe, env, globals)) != (object) KStream.theEmptyStream)
                {
                    // The matched frame is the head of the returned flowable, and adjoining it
                    // exposes the bindings to the builder, which produces DotSymbol(ArrowRes(X),
                    // Id(IdentifierArgs)).
                    env = env.adjoin((Frame)(object) obj.getHead());
                    return env.lookupVariable(SymbolAtoms.DotSymbol).apply(
                        env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(Compound.nil), null, globals)
                            .crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).apply(CompoundCache.IdentifierArgs ?? (CompoundCache.IdentifierArgs = new Compound(CompoundCache.IdentifierName, Compound.nil)), null, globals)
                                .crossCons(Compound.nil)),
                        null, globals);
                }
                
                // Pattern two is reached only when pattern one fails.
                // AndAssignOperator(DotRef(DotRef(t, c), p), v) binds ThisKeyword=t,
                // ComponentSymbol=c, PropertySymbol=p, ValueSymbol=v and TheAssignment=the whole
                // form.
                if ((object) (obj = this.EvaluateAndBind(exp,hframe, env, globals)) != (object) KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame)(object) obj.getHead());
                    return this.BindAndFlatmap(env, globals);
                }
                // When neither pattern matches, the result is the empty list rather than the empty
                // stream.
                return Compound.nil;
        }

        /// <summary>
        /// Each define is forced with forceAllSolutions before the next one runs. The order
        /// matters: GridBandName reads FinalComponentName, which reads ComponentSymbol.
        /// GridBandName is the string form of ArrowRes(ComponentSymbol) with
        /// CompoundCache.GridBandSuffix appended.
        /// </summary>
        public Flowable BindAndFlatmap(Environment env, Globals globals)
        {
            ((Sexp)(env.defineVariable(SymbolAtoms.ComponentRef,
                env.lookupVariable(SymbolAtoms.DotRef).apply(
                    env.lookupVariable(SymbolAtoms.ThisKeyword).crossCons(env.lookupVariable(SymbolAtoms.ComponentSymbol).crossCons(Compound.nil)),
                    null, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolAtoms.FinalComponentName,
                env.lookupVariable(SymbolAtoms.AstToString).apply(
                    env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.ComponentSymbol).crossCons(Compound.nil), null, globals)
                        .crossCons(Compound.nil),
                    null, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolAtoms.GridBandName,
                env.lookupVariable(SymbolAtoms.StringAppend).apply(
                    env.lookupVariable(SymbolAtoms.FinalComponentName).crossCons(CompoundCache.GridBandSuffix.crossCons(Compound.nil)),
                    null, globals)))).forceAllSolutions();
            // The value of IsDesignMode picks one of the two ifmethod branches, label 44 or 43,
            // through ifinternalfunction, and env carries the variables defined above into that
            // branch.
            return (env.lookupVariable(SymbolAtoms.IsDesignMode)).flatmap(new ifinternalfunction(44,43,this,env,globals));
        }

        /// <summary>
        /// Runs the pattern-two matcher and, for each frame it yields, adds TheAssignment through
        /// call label 2; the exp captured in state is the form that gets bound.
        /// </summary>
        public Flowable EvaluateAndBind(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable obj = null;
                 obj = ExpandArguments(exp, cframe, env, globals);

            return obj.flatmap(new GenericInternalFunction(this, 2, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// This is the last step of pattern two. It always returns the frame, so every frame that
        /// reaches it passes through with the whole matched form bound.
        /// </summary>
        public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.TheAssignment,(Flowable) exp));
            return cframe;
        }

        /// <summary>
        /// This is the outer check of pattern two: exp must be an AndAssignOperator form, and its
        /// argument list goes on to EvaluateArgumentList.
        /// </summary>
        public Flowable ExpandArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (null != (exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AndAssignOperator)))
            return this.EvaluateArgumentList(((Compound) exp).cdr,cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
                 // At least one argument is needed. The first is matched as the DotRef target, and
                 // the rest are handed to BindSingleArgument through call label 1.
                 if (!(exp == Compound.nil))
                {
                    return ExpandFirstPattern(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
                }
                return KStream.theEmptyStream;
        }

        public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one remaining element is accepted, meaning non-nil with a nil tail. For
            // example, a rest of (v) binds ValueSymbol=v, while () or (v w) gives the empty
            // stream.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.ValueSymbol,exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first argument of the AndAssignOperator form must itself be a DotRef form.
        /// </summary>
        public Flowable ExpandFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (null != (exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.DotRef)))
            return this.EvaluateFirstPattern(((Compound) exp).cdr,cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first argument of this DotRef is matched by ExpandSecondPattern, and its remaining
        /// arguments go to BindFirstSingle through call label 0.
        /// </summary>
        public Flowable EvaluateFirstPattern(Compound exp, Frame cframe, Environment env, Globals globals)
        {
                 if (!(exp == Compound.nil))
                {
                    return ExpandSecondPattern(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
                }
                return KStream.theEmptyStream;
        }

        public Flowable BindFirstSingle(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // This uses the same one-element rule as BindSingleArgument; the single leftover
            // DotRef argument becomes PropertySymbol.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.PropertySymbol,exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// This is the innermost check: the first argument of the outer DotRef must also be a
        /// DotRef, whose arguments BindSecondPair splits.
        /// </summary>
        public Flowable ExpandSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (null != (exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.DotRef)))
            return this.BindSecondPair(((Compound) exp).cdr,cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable BindSecondPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments are required, the first becoming ThisKeyword and the second
            // ComponentSymbol; any other length gives the empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.ThisKeyword,exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.ComponentSymbol,exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable ExpandPairArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // This is the same DotRef check as ExpandSecondPattern, but the pair is bound to X and
            // Y instead.
            if (null != (exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.DotRef)))
            return this.BindPairArguments(((Compound) exp).cdr,cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol,exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.YSymbol,exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        
        /// <summary>
        /// This is the continuation entry for the GenericInternalFunction objects created above.
        /// The label selects the step, state holds the values captured at creation (the rest of the
        /// list or exp, then env and globals), and arg is the frame produced by the previous match
        /// step.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable obj = null;
             switch(label)
            {
            case 2: obj = this.BindExpression((Sexp) state[0],(Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
                break;

            case 1: obj = this.BindSingleArgument((Compound) state[0],(Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
                break;

            case 0: obj = this.BindFirstSingle((Compound) state[0],(Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
                break;

            }
            // An unrecognized label leaves obj null.
            return obj;
        }

        /// <summary>
        /// These branches are chosen by the IsDesignMode test in BindAndFlatmap. Both build an
        /// AssignOperator form whose right side is ArrowRes(ValueSymbol) and differ only in the
        /// left side. IdentifierArgs is built on first use and cached in CompoundCache.
        /// </summary>
        public override Flowable ifmethod(int label,Environment env,Globals @globals)
        {
            Flowable obj = null;
             switch(label)
            {
            // The left side is DotSymbol(ArrowRes(ComponentRef), Id(IdentifierArgs)), so the
            // identifier is reached through the ComponentRef built as DotRef(ThisKeyword,
            // ComponentSymbol).
            case 43:
                obj = env.lookupVariable(SymbolAtoms.AssignOperator).apply(
                    env.lookupVariable(SymbolAtoms.DotSymbol).apply(
                        env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.ComponentRef).crossCons(Compound.nil), null, @globals)
                            .crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).apply(CompoundCache.IdentifierArgs ?? (CompoundCache.IdentifierArgs = new Compound(CompoundCache.IdentifierName, Compound.nil)), null, @globals)
                                .crossCons(Compound.nil)),
                        null, @globals)
                        .crossCons(env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.ValueSymbol).crossCons(Compound.nil), null, @globals)
                            .crossCons(Compound.nil)),
                    null, @globals);
                break;

            // The left side adds a level, DotSymbol(DotSymbol(ArrowRes(ThisKeyword),
            // Id(GridBandName)), Id(IdentifierArgs)), so the identifier is reached through the
            // member named by GridBandName rather than through ComponentRef.
            case 44:
                obj = env.lookupVariable(SymbolAtoms.AssignOperator).apply(
                    env.lookupVariable(SymbolAtoms.DotSymbol).apply(
                        env.lookupVariable(SymbolAtoms.DotSymbol).apply(
                            env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.ThisKeyword).crossCons(Compound.nil), null, @globals)
                                .crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).apply(env.lookupVariable(SymbolAtoms.GridBandName).crossCons(Compound.nil), null, @globals)
                                    .crossCons(Compound.nil)),
                            null, @globals)
                            .crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).apply(CompoundCache.IdentifierArgs ?? (CompoundCache.IdentifierArgs = new Compound(CompoundCache.IdentifierName, Compound.nil)), null, @globals)
                                .crossCons(Compound.nil)),
                        null, @globals)
                        .crossCons(env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.ValueSymbol).crossCons(Compound.nil), null, @globals)
                            .crossCons(Compound.nil)),
                    null, @globals);
                break;

            }
            // An unrecognized label returns null.
            return obj;
        }
    }
}
