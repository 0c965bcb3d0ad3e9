/*
 * Implements a closure whose behaviour is chosen by closureid. Id 0 evaluates a single argument
 * against the optimized environment. Id 1 splits a checked compound into a functor and a rest,
 * maps an id-2 closure over the rest, and applies the evaluated functor to the mapped values. Id 2
 * evaluates one goal depth-first, and id 3 takes one name and appends a declaration set to the
 * DesignerOnlyProperties segment. In each case apply has a binder turn the argument list into a
 * frame, adjoins that frame to the closure environment, and runs a body method that reads its
 * inputs back by symbol. State shared across calls sits in static fields: the CachedCompounds
 * argument lists and InternalFunction.addjoinresult.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu_mtq {
    /// <summary>
    /// closureid is the only state this class adds over ClosureAtom, and getcopy carries it over
    /// when it rebinds a copy to another environment.
    /// </summary>
    [System.Serializable]
    public class QueryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Accepts exactly one argument and returns a frame binding NameSymbol to it. The frame
        /// itself is returned as the Flowable, and apply reads it back with getHead() before
        /// adjoining it for SolveRule.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // True only for a one-element list. For (a) the cdr is nil and Name is bound to a; for
            // () or (a b) the empty stream comes back, and apply then falls back on its exp
            // argument.
            if (!(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.NameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Runs with Name already bound in env. It first defines ResType as the ObjectKeyword
        /// function applied to no arguments, forcing all solutions so the definition exists before
        /// any lookup of ResType below.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolRegistry.ResTypeSymbol, env.lookupVariable(SymbolRegistry.ObjectKeywordSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolRegistry.VarNameWordSymbol, env.lookupVariable(SymbolRegistry.GetNewVarNameSymbol).apply(env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CachedCompounds.VarNamePrefix)).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
            // The target symbol and environment are captured first, and the current
            // DesignerOnlyProperties value is read into f2 before setVariable replaces it, so the
            // new value is built on top of the previous contents.
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env1 = env;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom s = SymbolRegistry.DesignerOnlyPropertiesSymbol;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f1 = env.lookupVariable(SymbolRegistry.SegmentSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2 = env.lookupVariable(SymbolRegistry.DesignerOnlyPropertiesSymbol);
            // First new entry: LogAndGetEwi applied to the value of LogmDesignOnlyProperty. Its
            // result is placed in the segment ahead of the two declarations.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2_1 = env.lookupVariable(SymbolRegistry.LogAndGetEwiSymbol).apply(env.lookupVariable(SymbolRegistry.LogmDesignOnlyPropertySymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            // DefList over two segments: one holding the private modifier, and one holding a Def
            // whose arguments are VarNameWord, ResType and the Nothing keyword's value.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2_2 = env.lookupVariable(SymbolRegistry.DefListKeywordSymbol).apply(env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.PrivateModifierKeywordSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.DefKeywordSymbol).apply(env.lookupVariable(SymbolRegistry.VarNameWordSymbol).crossCons(env.lookupVariable(SymbolRegistry.ResTypeSymbol).crossCons(env.lookupVariable(SymbolRegistry.NothingKeywordSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            // VbProperty is looked up here but applied only in the final expression. Its arguments
            // are the public modifier segment, the five-argument VbSubDecl, an empty segment, the
            // attributed VbSubDecl f3, the Nop value and the Void VbSubDecl.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2_3 = env.lookupVariable(SymbolRegistry.VbPropertyKeywordSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2_4 = env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.PublicModifierKeywordSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            // Five-argument VbSubDecl: an empty segment, ResType, Name, then two more empty
            // segments.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2_5 = env.lookupVariable(SymbolRegistry.VbSubDeclKeywordSymbol).apply(env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.ResTypeSymbol).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2_6 = env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2_7 = env.lookupVariable(SymbolRegistry.VbSubDeclKeywordSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2_8 = env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.PublicModifierKeywordSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2_9 = env.lookupVariable(SymbolRegistry.ResTypeSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2_10 = env.lookupVariable(SymbolRegistry.NameSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2_11 = env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2_12 = env.lookupVariable(SymbolRegistry.AttributeListKeywordSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2_13 = env.lookupVariable(SymbolRegistry.AttributeKeywordSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2_14 = env.lookupVariable(SymbolRegistry.FuncallKeywordSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2_15 = env.lookupVariable(SymbolRegistry.IdKeywordSymbol);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound attributeNameArgs;
            // AttributeNameArgs is a static one-element list (AttributeName), built on first use
            // and reused afterwards, including by the second attribute list below. Both branches
            // give a list with the same content.
            if (((CachedCompounds.AttributeNameArgs) != null)) {
                attributeNameArgs = CachedCompounds.AttributeNameArgs;
            }
            else {
                attributeNameArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CachedCompounds.AttributeName)), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                CachedCompounds.AttributeNameArgs = attributeNameArgs;
            }
            // Seven-argument VbSubDecl: public modifier segment, ResType, Name, empty segment, an
            // attribute list holding Funcall(Id(AttributeName), TRUE), empty segment, and a Seq
            // body whose only statement is Return(Id(VarNameWord)). So this declaration yields the
            // variable defined by the DefList above.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f3 = f2_7.apply(f2_8.crossCons(f2_9.crossCons(f2_10.crossCons(f2_11.crossCons(f2_12.apply(f2_13.apply(f2_14.apply(f2_15.apply(attributeNameArgs, null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.SeqKeywordSymbol).apply(env.lookupVariable(SymbolRegistry.ReturnKeywordSymbol).apply(env.lookupVariable(SymbolRegistry.IdKeywordSymbol).apply(env.lookupVariable(SymbolRegistry.VarNameWordSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals);
            // Nop value that sits between the two attributed VbSubDecl arguments of VbProperty.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2_16 = env.lookupVariable(SymbolRegistry.NopKeywordSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2_17 = env.lookupVariable(SymbolRegistry.VbSubDeclKeywordSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2_18 = env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.PublicModifierKeywordSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            // This VbSubDecl takes the Void keyword's value in the position where the one above
            // takes ResType.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2_19 = env.lookupVariable(SymbolRegistry.VoidKeywordSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2_20 = env.lookupVariable(SymbolRegistry.NameSymbol);
            // The single parameter: VbArg with FALSE, type ResType and name ParameterName, wrapped
            // in a segment.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2_21 = env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.VbArgKeywordSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).crossCons(env.lookupVariable(SymbolRegistry.ResTypeSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CachedCompounds.ParameterName)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2_22 = env.lookupVariable(SymbolRegistry.AttributeListKeywordSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2_23 = env.lookupVariable(SymbolRegistry.AttributeKeywordSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2_24 = env.lookupVariable(SymbolRegistry.FuncallKeywordSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2_25 = env.lookupVariable(SymbolRegistry.IdKeywordSymbol);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound attributeNameArgs1;
            // Same lazy cache check as before. Once the first check has built and stored the list,
            // this branch always takes the cached one.
            if (((CachedCompounds.AttributeNameArgs) != null)) {
                attributeNameArgs1 = CachedCompounds.AttributeNameArgs;
            }
            else {
                attributeNameArgs1 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CachedCompounds.AttributeName)), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                CachedCompounds.AttributeNameArgs = attributeNameArgs1;
            }
            // Same attribute list as the one inside f3, built from the same cached argument list.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f4 = f2_22.apply(f2_23.apply(f2_24.apply(f2_25.apply(attributeNameArgs1, null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2_26 = env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2_27 = env.lookupVariable(SymbolRegistry.SeqKeywordSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2_28 = env.lookupVariable(SymbolRegistry.AssignSymbol);
            // Assignment target Id(VarNameWord). The source, Id(ParameterName), is built in the
            // final expression, so this VbSubDecl's body stores its parameter into that variable.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2_29 = env.lookupVariable(SymbolRegistry.IdKeywordSymbol).apply(env.lookupVariable(SymbolRegistry.VarNameWordSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f2_30 = env.lookupVariable(SymbolRegistry.IdKeywordSymbol);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound parameterNameArgs;
            // ParameterNameArgs is cached the same way as AttributeNameArgs: built once from
            // ParameterName, then reused.
            if (((CachedCompounds.ParameterNameArgs) != null)) {
                parameterNameArgs = CachedCompounds.ParameterNameArgs;
            }
            else {
                parameterNameArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CachedCompounds.ParameterName)), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                CachedCompounds.ParameterNameArgs = parameterNameArgs;
            }
            // Sets DesignerOnlyProperties to Segment applied to the old value crossAppended with
            // three new items: the LogAndGetEwi result, the DefList and the VbProperty. Each
            // further call adds three more items, and nothing here removes earlier ones. The
            // closure returns whatever setVariable returns.
            return env1.setVariable(s, f1.apply(f2.crossAppend(f2_1.crossCons(f2_2.crossCons(f2_3.apply(f2_4.crossCons(f2_5.crossCons(f2_6.crossCons(f3.crossCons(f2_16.crossCons(f2_17.apply(f2_18.crossCons(f2_19.crossCons(f2_20.crossCons(f2_21.crossCons(f4.crossCons(f2_26.crossCons(f2_27.apply(f2_28.apply(f2_29.crossCons(f2_30.apply(parameterNameArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals));
        }
        /// <summary>
        /// Closure 1's binder. It accepts exactly one argument, the compound to decompose, and
        /// returns the frame stream MapSolutions builds from it, starting with an empty frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GatherSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                return MapSolutions(exp.car, cframe, env, globals);
            }
            else {
                // An empty or multi-element argument list ends here with the empty stream.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapSolutions(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = null;
            f = CheckWellFormed(exp, cframe, env, globals);
            // Each frame from the check is extended with OriginalStructure through call label 0.
            // The array order {exp, env, globals} is exactly what call reads as state[0], state[1]
            // and state[2]. exp here is the unchecked argument, because CheckWellFormed's
            // reassignment stays local to that method.
            return f.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {exp, env, globals}));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckWellFormed(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // wfeCheckExpression returns the expression to continue with, or null. Null gives the
            // empty stream; otherwise the result is cast to Compound, so it must be one.
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)) {
                return BindSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                // Binds Functor to the first element and moves on to the remainder. For (f a b),
                // Functor is f and (a b) is passed on; a nil compound gives the empty stream
                // instead.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.FunctorSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The remainder is passed both as exp and as iseg; MakeSegmentBinding reads only exp.
            return MakeSegmentBinding(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Wraps the remainder in a SegmentAtom bound to Rest. For (f a b), Rest holds (a b);
            // for (f), it wraps nil.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.RestSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
            return cframe;
        }
        /// <summary>
        /// Runs with Functor and Rest bound. NewRest is MapSegment applied to a new id-2 closure
        /// and Rest, so each rest element goes through BindFirstGoal and InvokeGoal. Result is Eval
        /// of Functor with env.optimize(), applied to NewRest crossAppended onto nil. The two
        /// definitions must be forced in this order because Result reads NewRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolRegistry.NewRestSymbol, env.lookupVariable(SymbolRegistry.MapSegmentSymbol).apply(new QueryClosure(2, env, globals).crossCons(env.lookupVariable(SymbolRegistry.RestSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolRegistry.ResultSymbol, env.lookupVariable(SymbolRegistry.EvalSymbol).apply(env.lookupVariable(SymbolRegistry.FunctorSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.optimize())).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).apply(env.lookupVariable(SymbolRegistry.NewRestSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
            // Returns the stored Result value, not the stream produced while defining it.
            return env.lookupVariable(SymbolRegistry.ResultSymbol);
        }
        /// <summary>
        /// Closure 2's binder: a one-element argument list binds X to that element; any other list
        /// gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Looks up EvalDepthFirst and applies it to the single value bound to X; that stream is
        /// the closure's result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolRegistry.EvalDepthFirstSymbol).apply(env.lookupVariable(SymbolRegistry.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Closure 0's binder, the same shape as BindFirstGoal: X is bound to the single argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Defines Result as Eval of X with the optimized environment, forces all solutions, and
        /// then returns the stored value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineOptimizedRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolRegistry.ResultSymbol, env.lookupVariable(SymbolRegistry.EvalSymbol).apply(env.lookupVariable(SymbolRegistry.XSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.optimize())).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)))).forceAllSolutions();
            return env.lookupVariable(SymbolRegistry.ResultSymbol);
        }
        /// <summary>
        /// Callback for the GenericInternalFunction objects created in this class, selected by
        /// label: 0 comes from MapSolutions and 1 from apply's flatmap. The layout of the state
        /// array differs per label and must match the array built where that function was created.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_y = null;
            switch (label) {
            // Label 1 adjoins the element's head frame to this closure's own environment. The
            // result goes into the static InternalFunction.addjoinresult and is read back at once
            // for DefineRules; state[0] holds the globals.
            case 1:Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
            result_y = DefineRules(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
            break;
            case 0:
            // Label 0 receives each frame of the checked stream as arg, and adds OriginalStructure
            // to it.
            result_y = AddFrameBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
            break;
            }
            return result_y;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddFrameBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // OriginalStructure is bound to the expression as originally passed, not the one
            // wfeCheckExpression returned.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.OriginalStructureSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Chooses the branch apply takes: 0, 1, 2 or 3.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is accepted but not stored; only the environment (via base) and the id are kept,
        /// which is why getcopy can pass null.
        /// </summary>
        public QueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            closureid = cid;
        }
        /// <summary>
        /// exp is not evaluated here. It serves as the fallback result and, for closure 1, as a
        /// flag: when it is CallXOperatorSymbol every segment frame is processed, otherwise only
        /// the first.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable go = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_x = null;
            switch (closureid) {
            case 2:
            result_x = BindFirstGoal(args, env, globals);
            // The body runs only when binding produced a frame; getHead() extracts that frame for
            // env.adjoin.
            if (!((result_x == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                go = InvokeGoal(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result_x.getHead()))), globals);
            }
            break;
            case 3:
            result_x = BindFirstArgument(args, env, globals);
            if (!((result_x == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                go = SolveRule(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result_x.getHead()))), globals);
            }
            break;
            case 1:
            result_x = GatherSegments(args, env, globals);
            if (!((result_x == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                // Example: if the checked stream carries frames F1 and F2, a plain call runs
                // DefineRules once with F1 adjoined. The CallX form flatmaps over F1 and F2
                // through call label 1, and their results are combined.
                if ((exp != SymbolRegistry.CallXOperatorSymbol)) {
                    go = DefineRules(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result_x.getHead()))), globals);
                }
                else {
                    go = result_x.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {globals}));
                }
            }
            break;
            case 0:
            result_x = BindFirstClause(args, env, globals);
            if (!((result_x == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                go = DefineOptimizedRules(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result_x.getHead()))), globals);
            }
            break;
            }
            // Binding failed. With CallXOperatorSymbol the result is the empty stream, a symbol is
            // returned unchanged as the value, and any other exp raises OutOfTheLanguageException.
            if ((result_x == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp == SymbolRegistry.CallXOperatorSymbol)) {
                    go = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                    go = exp;
                }
                else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return go;
        }
        /// <summary>
        /// Keeps closureid and rebinds the copy to env; passing null globals has no effect because
        /// the constructor ignores that argument.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new QueryClosure(closureid, env, null);
        }
    }
}
