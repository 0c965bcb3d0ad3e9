/*
 * Builds comparison code for two operand expressions held in the environment, and tests what kind
 * of type an operand has using small pattern-matching provers. Evaluate finds a lowest numeric
 * type for Exp1T and Exp2T, coerces both operands to it and applies CompOp. EvaluateCond builds a
 * call form from the two operands, choosing how each side is converted from the operand types and
 * from TestSatisfiable, and negates the form unless the operator is the equals keyword.
 * TestSatisfiable runs a chain of matchers that report a match by returning the frame they were
 * given and a miss by returning the empty stream. RunRuleSet rewrites Exp2T and Exp1T, the latter
 * through ResolveBinding, then sets NameOpRes from the first operand's enum type and the operator.
 * These methods share state only through environment variables, so each variable must be defined
 * before a later step looks it up.
 */
namespace Zenletia.VBUpgrade.Closures22
{
    public partial class CondAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Runs the symbol table's GetLowestNumericType procedure on the list (Exp1T Exp2T) and
        /// defines the result as LowestNumericType. All its solutions are forced so that the
        /// definition exists before the return statement looks it up. The result is CompOp applied
        /// to whatever ForceTypes returns for (LowestNumericType, Segment(Exp1T Exp2T)). That
        /// return value is itself used as CompOp's argument list, with nil appended through
        /// crossAppend.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(VbSymbolCatalog.LowestNumericType, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbolCatalog.GetLowestNumericType, env.lookupVariable(VbSymbolCatalog.SymbolTable)).apply(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
            // Segment receives both operands as one list, and its result becomes the second
            // element handed to ForceTypes after the numeric type.
            return env.lookupVariable(VbSymbolCatalog.CompOp).apply(env.lookupVariable(VbSymbolCatalog.ForceTypes).apply(env.lookupVariable(VbSymbolCatalog.LowestNumericType).crossCons(env.lookupVariable(VbSymbolCatalog.Segment).apply(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        }
        
        /// <summary>
        /// Builds a comparison form, stores it as ResComparison, then decides whether to negate it.
        /// Every branch yields Funcall(Dot(left, Id(token)), right) and differs only in how the two
        /// sides are converted. When the operand types are equal, both sides get a Variant.
        /// Otherwise one side is converted to the other operand's type through
        /// GenerateGetPrimitiveValue and the other side goes through ArrowRes.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCond(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Holds the form chosen by the branches; it is then defined as ResComparison so that
            // the final return can reach it through env.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable r;
            // Equal operand types are tested first, so when both types are equal the
            // TestSatisfiable branch is never tried, even if it would pass.
            if (env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.Exp1Type).crossCons(env.lookupVariable(VbSymbolCatalog.Exp2Type).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                // Both operands go through GenerateGetPrimitiveValue with a fresh Variant value
                // and TRUE. The Id argument list is built once from IdTokenAtom and cached in
                // CompoundCache.IdTokenArgs, so after first use all three branches share that same
                // compound.
                r = env.lookupVariable(VbSymbolCatalog.FuncallKeyword).apply(env.lookupVariable(VbSymbolCatalog.DotKeyword).apply(env.lookupVariable(VbSymbolCatalog.GenerateGetPrimitiveValue).apply(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(env.lookupVariable(VbSymbolCatalog.Variant).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.IdKeyword).apply(CompoundCache.IdTokenArgs != null? CompoundCache.IdTokenArgs: (CompoundCache.IdTokenArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CompoundCache.IdTokenAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.GenerateGetPrimitiveValue).apply(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(env.lookupVariable(VbSymbolCatalog.Variant).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
            }
            else if (TestSatisfiable(env, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                // Reached only when the types differ and Exp1Type passes TestSatisfiable. The
                // first operand is converted to Exp2Type through GenerateGetPrimitiveValue, and
                // the second operand is passed through ArrowRes.
                r = env.lookupVariable(VbSymbolCatalog.FuncallKeyword).apply(env.lookupVariable(VbSymbolCatalog.DotKeyword).apply(env.lookupVariable(VbSymbolCatalog.GenerateGetPrimitiveValue).apply(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(env.lookupVariable(VbSymbolCatalog.Exp2Type).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.IdKeyword).apply(CompoundCache.IdTokenArgs != null? CompoundCache.IdTokenArgs: (CompoundCache.IdTokenArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CompoundCache.IdTokenAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.ArrowRes).apply(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
            }
            else
            {
                // Reached when the types differ and Exp1Type fails TestSatisfiable, so the roles
                // swap. ArrowRes wraps the first operand, and the second operand is converted to
                // Exp1Type.
                r = env.lookupVariable(VbSymbolCatalog.FuncallKeyword).apply(env.lookupVariable(VbSymbolCatalog.DotKeyword).apply(env.lookupVariable(VbSymbolCatalog.ArrowRes).apply(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.IdKeyword).apply(CompoundCache.IdTokenArgs != null? CompoundCache.IdTokenArgs: (CompoundCache.IdTokenArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CompoundCache.IdTokenAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(VbSymbolCatalog.GenerateGetPrimitiveValue).apply(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(env.lookupVariable(VbSymbolCatalog.Exp1Type).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
            }
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(VbSymbolCatalog.ResComparison, r)).forceAllSolutions();
            // ResComparison was defined and forced just above, so this lookup sees r. Only when
            // CompOp equals EqualsKeyword is the form returned as is. Any other operator, for
            // example NotEqualsKeyword, gets Not(ResComparison) instead.
            return env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.CompOp).crossCons(env.lookupVariable(VbSymbolCatalog.EqualsKeyword).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE? env.lookupVariable(VbSymbolCatalog.NotKeyword).apply(env.lookupVariable(VbSymbolCatalog.ResComparison).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals): env.lookupVariable(VbSymbolCatalog.ResComparison);
        }
        
        /// <summary>
        /// Answers TRUE or FALSE for whether the head of Exp1Type matches the prover chain,
        /// starting from an empty PairFrame so that no prior bindings are assumed. Only a result
        /// that is the theEmptyStream instance counts as failure. The check compares references; it
        /// does not count solutions.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestSatisfiable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the head of the looked-up value is tested; any further solutions of Exp1Type
            // play no part.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(VbSymbolCatalog.Exp1Type).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((result = this.InterleaveWithPromise(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Combines two alternatives for proving exp. ProveNamedFunctor runs at once, and a
        /// GenericPromise holding this instance and the array (exp, frame, env, globals) defers the
        /// other alternative. interleave then merges the deferred alternative with the first result
        /// stream. The array is positional, so its element order is part of the contract with
        /// GenericPromise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveWithPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // cframe is never reassigned, so a is the same frame and both alternatives start from
            // identical bindings.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            // b is either the frame itself, as a single solution, or theEmptyStream when exp does
            // not match.
            b = this.ProveNamedFunctor(exp, cframe, env, globals);
            return b.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new object[] {exp, a, env, globals}));
        }
        
        /// <summary>
        /// Delegates unchanged to ProveWithFunctor, with the same frame and environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ProveWithFunctor(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches exp against the TypeMarker functor through wfeFunctorCheckExpression. On a match
        /// it passes the argument list (cdr) to CheckNoArguments; otherwise it fails with the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveWithFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // exp is overwritten with the checker's result so that the cast below works on the
            // returned compound; a null return means no match.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbSymbolCatalog.TypeMarker)) != null)
            {
                return CheckNoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly one argument, and that argument must be equalp to
        /// CompoundCache.ExpectedArgument. For example, (TypeMarker E) with a matching E succeeds,
        /// while (TypeMarker) and (TypeMarker E F) fail. On success the frame comes back unchanged,
        /// adding no bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The nil test comes first, so exp.cdr and exp.car are never read on an empty list;
            // the cdr test then rejects a second argument.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(CompoundCache.ExpectedArgument))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                // A Frame is itself a Flowable, and returning it is how a match reports one
                // solution.
                return cframe;
            }
        }
        
        /// <summary>
        /// Matches exp against the Object functor and requires no arguments on a match. For
        /// example, (Object) succeeds with the unchanged frame, while (Object x) or any other
        /// functor yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveNamedFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbSymbolCatalog.Object)) != null)
            {
                return ProveNullArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only for an empty argument list, returning the frame unchanged; any argument at
        /// all gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveNullArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Updates both operands, then derives an outcome from the first operand's enum type and
        /// the operator. Exp2T is set from EvaluateBranches and Exp1T from ResolveBinding, and each
        /// assignment is forced before the next step. ResolveBinding reads the current Exp1T, so it
        /// sees the old value, which its result then replaces.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunRuleSet(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Forcing all solutions makes the assignment take effect before the following
            // statements read env.
            env.setVariable(VbSymbolCatalog.Exp2T, this.EvaluateBranches(env, globals)).forceAllSolutions();
            env.setVariable(VbSymbolCatalog.Exp1T, this.ResolveBinding(env, globals)).forceAllSolutions();
            // r is FALSE when EnumTypeExp1 is not a UDT. Otherwise r is IsEnumToClass applied to
            // the complete name that the symbol table's GetCompleteName gives for EnumTypeExp1.
            // The UDT test guards the name lookup, which never runs on the FALSE path.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = env.lookupVariable(VbSymbolCatalog.IsUdt).apply(env.lookupVariable(VbSymbolCatalog.EnumTypeExp1).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE: env.lookupVariable(VbSymbolCatalog.IsEnumToClass).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbolCatalog.GetCompleteName, env.lookupVariable(VbSymbolCatalog.SymbolTable)).apply(env.lookupVariable(VbSymbolCatalog.EnumTypeExp1).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
            // r is flat-mapped through an internal function that receives env and globals. If the
            // head of the result is not FALSE, NameOpRes is set to the cached equals result for
            // EqualsKeyword or to the cached not-equals result for NotEqualsKeyword. For any other
            // operator, a last clause that tests the constant TRUE yields nil. If the head is
            // FALSE, the method returns TRUE and NameOpRes is left untouched. Example: CompOp =
            // NotEqualsKeyword with a non-FALSE mapped head binds NameOpRes to
            // NotEqualsOperatorResult.
            return r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {env, globals})).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE? env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.CompOp).crossCons(env.lookupVariable(VbSymbolCatalog.EqualsKeyword).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE? env.setVariable(VbSymbolCatalog.NameOpRes, CompoundCache.EqualsOperatorResult): env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.CompOp).crossCons(env.lookupVariable(VbSymbolCatalog.NotEqualsKeyword).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE? env.setVariable(VbSymbolCatalog.NameOpRes, CompoundCache.NotEqualsOperatorResult): ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil: Zenletia.Kablok.Runtime.evaluator.Globals.FALSE: Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }
        
        /// <summary>
        /// Reduces a constant condition value. A symbolic argument throws, and a constant other
        /// than FALSE is returned as is. Only FALSE triggers a second test on EnumTypeExp2, the
        /// same UDT and enum-to-class check that RunRuleSet applies to EnumTypeExp1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A symbolic arg is never compared with FALSE; the exception is its only outcome.
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            
            // Compares by reference with the FALSE constant; every other constant takes the else
            // branch and is returned unchanged.
            if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                // Gives FALSE if EnumTypeExp2 is not a UDT. Otherwise it takes IsEnumToClass
                // applied to EnumTypeExp2's complete name and flat-maps it through an internal
                // function that receives env and globals. The flatmap binds only to that second
                // alternative, not to the FALSE shortcut.
                return env.lookupVariable(VbSymbolCatalog.IsUdt).apply(env.lookupVariable(VbSymbolCatalog.EnumTypeExp2).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE: env.lookupVariable(VbSymbolCatalog.IsEnumToClass).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbolCatalog.GetCompleteName, env.lookupVariable(VbSymbolCatalog.SymbolTable)).apply(env.lookupVariable(VbSymbolCatalog.EnumTypeExp2).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {env, globals}));
            }
            else
            {
                return arg;
            }
        }
        /// <summary>
        /// Applies the same constant check as ReduceCondition without the follow-up test. A
        /// symbolic arg throws, and any constant, FALSE included, comes back as the same reference.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            
            if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else
            {
                return arg;
            }
        }
        
        /// <summary>
        /// Computes a new value for the first operand from the head of ExpandEnumMember applied to
        /// (CompOp EnumTypeExp2 EnumTypeExp1 Exp1T). If that head is nil, Exp1T is returned as it
        /// was. Otherwise the head is bound to XSymbol in a fresh frame and read back through that
        /// binding. Example: an expansion whose head is nil keeps Exp1T, while a head E makes the
        /// method return E.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the first solution of the expansion is used; later ones are ignored.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(VbSymbolCatalog.ExpandEnumMember).apply(env.lookupVariable(VbSymbolCatalog.CompOp).crossCons(env.lookupVariable(VbSymbolCatalog.EnumTypeExp2).crossCons(env.lookupVariable(VbSymbolCatalog.EnumTypeExp1).crossCons(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // The two matchers are tried in order on an empty PairFrame. The nil test has to come
            // first because AddBinding places no condition on expr and would take the nil case
            // too.
            if ((result = this.CheckEmptyExpression(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // The parameter is reassigned locally, so the caller's variable still refers to
                // the environment it passed in.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
                // The frame adjoined is the PairFrame.nil passed to CheckEmptyExpression, so this
                // lookup finds Exp1T as it was.
                return env.lookupVariable(VbSymbolCatalog.Exp1T);
            }
            else if ((result = this.AddBinding(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
                // Looked up through the frame just adjoined, XSymbol yields expr, the head of the
                // expansion.
                return env.lookupVariable(VbSymbolCatalog.XSymbol);
            }
            else
            {
                // Reached only if AddBinding returns theEmptyStream; the exception carries the
                // cached UnmatchedExpression.
                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(CompoundCache.UnmatchedExpression);
            }
        }
        
        /// <summary>
        /// Binds XSymbol to expr in the given frame and returns the frame from addBinding as the
        /// single solution; expr is not checked.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The parameter is replaced by addBinding's result, and that new frame is what the
            // method returns.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) expr));
            return cframe;
        }
        
        /// <summary>
        /// Succeeds only when expr is the Compound.nil instance by reference, returning cframe with
        /// no new bindings; any other expression gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (expr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }            
            return cframe;
        }
    }
}
