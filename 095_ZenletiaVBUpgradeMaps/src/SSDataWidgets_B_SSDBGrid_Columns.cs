/*
 * Matches one expression against two shapes and, on a match, rewrites it into a nested chain of
 * calls to functions looked up in the environment. apply binds the incoming arguments to
 * ExpressionSymbol, and EvaluateColumns matches the head of that binding in one of two shapes. The
 * first shape is a dot form with two operands. The second is a call form whose first argument is
 * such a dot form, whose second is an empty parameter list, and whose remaining arguments are
 * captured as a segment. Matches come back as streams of frames joined with interleave and
 * flatmap, and the deferred steps carry a label and a state array that call uses to pick the
 * method to resume. Only the first frame found is used, and no match gives the empty list.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.Maps
{
    [System.Serializable()]
    public class SSDataWidgets_B_SSDBGrid_Columns : ClosureAtom
    {
        public SSDataWidgets_B_SSDBGrid_Columns(Environment env)
            : base(env)
        {
        }
        /// <summary>
        /// mmpat matches the whole argument list to ExpressionSymbol against the closure's
        /// environment, so EvaluateColumns reads its input from the returned environment rather
        /// than from args.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment local = null;
            local = MUtils.mmpat(SymbolCatalog.ExpressionSymbol, args, env);
            return EvaluateColumns(local,globals);
        }
        public Flowable EvaluateColumns(Environment env, Globals globals)
        {
            // getHead takes the first element of what was bound to ExpressionSymbol; that element
            // is the expression to match.
            Sexp pathExp = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();
            Flowable prog = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame fr = PairFrame.nil;
            // Matching starts from the empty frame PairFrame.nil; an empty stream means that
            // neither the dot shape nor the call shape matched.
            if (!(((prog = (InterleaveColumnMatches(pathExp, fr, env, globals))) == KStream.theEmptyStream)))
            {
                // Only the head frame is adjoined, so its XSymbol, YSymbol and FlagSymbol bindings
                // become visible to the lookups below; any later frames are ignored.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (prog.getHead())));
                // Built from the inside out: ToResult of X; Dot of that with Id of the cached list
                // holding z1613; Dot of the result with Id of the list holding m654; ValInArray of
                // that with z1461; finally Dot with Id of the list holding m666. Each argument
                // list is made by crossCons onto Compound.nil, and each one-element Compound kept
                // in UpgradeMappings is created on first use and reused afterwards.
                return (env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ValInArrayKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(((Flowable) (Compound.nil))), ((Flowable) (null)), globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply((UpgradeMappings.z15457 != null) ? UpgradeMappings.z15457 : (UpgradeMappings.z15457 = new Compound(((Sexp) (UpgradeMappings.z1613)), ((Compound) (Compound.nil)))), ((Flowable) (null)), globals).crossCons(((Flowable) (Compound.nil)))), ((Flowable) (null)), globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply((UpgradeMappings.m5458 != null) ? UpgradeMappings.m5458 : (UpgradeMappings.m5458 = new Compound(((Sexp) (UpgradeMappings.m654)), ((Compound) (Compound.nil)))), ((Flowable) (null)), globals).crossCons(((Flowable) (Compound.nil)))), ((Flowable) (null)), globals).crossCons(((Sexp) (UpgradeMappings.z1461)).crossCons(((Flowable) (Compound.nil)))), ((Flowable) (null)), globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply((UpgradeMappings.z15515 != null) ? UpgradeMappings.z15515 : (UpgradeMappings.z15515 = new Compound(((Sexp) (UpgradeMappings.m666)), ((Compound) (Compound.nil)))), ((Flowable) (null)), globals).crossCons(((Flowable) (Compound.nil)))), ((Flowable) (null)), globals));
            }
            else
            {
                // A failed match is not an error here: the caller gets Compound.nil.
                prog = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (PairFrame.nil));
                return (Compound.nil);
            }
        }
        /// <summary>
        /// Tries both shapes on the same expression. The dot shape is matched at once, while the
        /// call shape is deferred into a GenericPromise with label 2, whose state carries exp, the
        /// starting frame, env and globals for call to unpack. The two result streams are then
        /// interleaved.
        /// </summary>
        public Flowable InterleaveColumnMatches(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame fr = cframe;
            Flowable recExp = null;
            recExp = MatchPairForm(exp,cframe,env,globals);
            return recExp.interleave(new GenericPromise(this, 2, new object[] {exp, fr, env, globals}));
        }
        /// <summary>
        /// This is the target of label 2 and forwards unchanged to CheckColumnsForm.
        /// </summary>
        public Flowable ProcessColumnsSpec(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            return (CheckColumnsForm(exp,cframe,env,globals));
        }
        public Flowable CheckColumnsForm(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            // A non-null result is treated as a Compound whose cdr is the call's argument list;
            // null means the functor did not match CallModifier.
            if (((exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) (SymbolCatalog.CallModifier))))) != null))
            {
                return (ProcessColumnList((((Compound) (exp)).cdr),cframe,env,globals));
            }
            else
            {
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
        }
        public Flowable ProcessColumnList(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                // The first argument must be a two-operand dot form. Each frame it yields goes,
                // with the remaining arguments, to label 1 (ProcessPropertyList). An empty
                // argument list fails, so a call with no arguments never matches.
                return (((MatchColumnForm(exp.car,cframe,env,globals))).flatmap(new GenericInternalFunction(this, 1, new object[] {((exp.cdr)), env, globals})));
            }
            else
            {
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
        }
        public Flowable ProcessPropertyList(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                // The next argument must be an empty parameter-list form, and each resulting frame
                // goes to label 0, which binds whatever is left. Running out of arguments here
                // also fails. For example, Call(Dot(a,b), ParamList(), c, d) binds X=a, Y=b and
                // FlagSymbol to a segment of (c d), while Call(Dot(a,b)) yields nothing.
                return (((MatchPropertyForm(exp.car,cframe,env,globals))).flatmap(new GenericInternalFunction(this, 0, new object[] {((exp.cdr)), env, globals})));
            }
            else
            {
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
        }
        public Flowable BindColumnSegment(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            return (AddSegmentBinding(exp,exp,cframe,env,globals));
        }
        public Flowable AddSegmentBinding(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            // FlagSymbol is bound to a SegmentAtom over the remaining arguments, which is
            // Compound.nil when nothing follows the parameter list; the extended frame is the
            // single result.
            return (cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cframe.addBinding(new Binding(SymbolCatalog.FlagSymbol, new SegmentAtom(exp, ((Compound) (Compound.nil))))))));
        }
        public Flowable MatchPropertyForm(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            if (((exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) (SymbolCatalog.ParamListModifier))))) != null))
            {
                return (CompletePropertyBindings((((Compound) (exp)).cdr),cframe,env,globals));
            }
            else
            {
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
        }
        /// <summary>
        /// Succeeds with the unchanged frame only when the parameter list has no operands; any
        /// operand makes it fail.
        /// </summary>
        public Flowable CompletePropertyBindings(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            if ((exp == Compound.nil))
            {
                return (cframe);
            }
            else
            {
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
        }
        public Flowable MatchColumnForm(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            if (((exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) (SymbolCatalog.DotModifier))))) != null))
            {
                return (BindColumnPair((((Compound) (exp)).cdr),cframe,env,globals));
            }
            else
            {
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
        }
        public Flowable BindColumnPair(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            // Exactly two operands are required. The first is bound to XSymbol and the second to
            // YSymbol, added in that order. Dot(a, b) gives X=a and Y=b, while Dot(a) or Dot(a, b,
            // c) gives the empty stream.
            if ((exp.Length() == 2))
            {
                cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cframe.addBinding(new Binding(SymbolCatalog.XSymbol, ((Flowable) (exp.car))))));
                exp = ((Compound) (exp.cdr));
                cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cframe.addBinding(new Binding(SymbolCatalog.YSymbol, ((Flowable) (exp.car))))));
                exp = ((Compound) (exp.cdr));
                return (cframe);
            }
            else
            {
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
        }
        public Flowable MatchPairForm(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            // This is the same dot check as MatchColumnForm, but applied to the whole expression
            // rather than to a call argument; it produces the frame for the plain dot shape.
            if (((exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) (SymbolCatalog.DotModifier))))) != null))
            {
                return (BindFieldPair((((Compound) (exp)).cdr),cframe,env,globals));
            }
            else
            {
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
        }
        public Flowable BindFieldPair(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            if ((exp.Length() == 2))
            {
                cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cframe.addBinding(new Binding(SymbolCatalog.XSymbol, ((Flowable) (exp.car))))));
                exp = ((Compound) (exp.cdr));
                cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cframe.addBinding(new Binding(SymbolCatalog.YSymbol, ((Flowable) (exp.car))))));
                exp = ((Compound) (exp.cdr));
                return (cframe);
            }
            else
            {
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
        }
        /// <summary>
        /// Resumes a deferred step by label. Label 2 restores all four values from state. Labels 1
        /// and 0 take the frame from arg, which is the frame produced by the previous step, and
        /// take the remaining argument list, environment and globals from state in the order they
        /// were packed.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable local = null;
            while (true)
            {
                switch (label)
                {
                    case 2:
                        return (ProcessColumnsSpec(((Sexp) (state[0])),((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])),((Environment) (state[2])),((Globals) (state[3]))));
                    case 1:
                        return (ProcessPropertyList(((Compound) (state[0])),((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)),((Environment) (state[1])),((Globals) (state[2]))));
                    case 0:
                        return (BindColumnSegment(((Compound) (state[0])),((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)),((Environment) (state[1])),((Globals) (state[2]))));
                }
                // A label other than 0, 1 or 2 leaves the loop, and call returns null.
                break;
            }
            return (local);
        }
    }
}
