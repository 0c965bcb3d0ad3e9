/*
 * Implements a pattern-dispatching closure for the Kablok evaluator: closureid picks one of five
 * argument patterns, and apply tries that pattern on the call's arguments. On a match, apply runs
 * the paired body in the closure's environment extended by the bound frame. Closure 0 maps closure
 * 1 over the native-type table to record a renaming for each type name equal to the original name,
 * and closure 3 maps closure 4 over a type definition's entries to register struct types and
 * constant references. Matchers return a Frame of bindings, or KStream.theEmptyStream on failure,
 * and bodies read those bindings back through lookupVariable. call receives the flatmap callbacks
 * created with labels 0, 1 and 2 and resumes the matching body for each solution.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq
{
    /// <summary>
    /// Serializable closure whose behaviour is chosen only by closureid; the environment held by
    /// the ClosureAtom base is what every body extends through adjoin and what getcopy replaces.
    /// </summary>
    [Serializable]
    public class MatchClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Selects the pattern/body pair in apply: 0 original type name, 1 native type entry, 2
        /// two-argument no-op, 3 module definition, 4 single definition. Any other value leaves
        /// matchresult null, so apply returns null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not kept; getcopy passes null for it.
        /// </summary>
        public  MatchClosure3(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            this.closureid = cid;
        }
        /// <summary>
        /// Matches args against the pattern for closureid and, on success, evaluates the body in
        /// this.env adjoined with the head matched frame. exp marks the calling context: when it is
        /// Symbols.CallXOperatorAtom, closures 1 and 3 run their body once per matched frame via
        /// flatmap, and a failed match yields the empty stream instead of an error.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retres = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            // Each case calls its matcher, and only when the result is not theEmptyStream does it
            // cast the head to a Frame and adjoin it, so the body can look up the bound names.
            switch(this.closureid) {
                // Closure 4 is mapped over each definition by ProcessDefinitions; its single
                // argument is bound to DefinitionAtom.
                case 4:
                    matchresult = this.MatchDefinitionArg(args, this.env, globals);
                    if(!object.ReferenceEquals(matchresult, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        retres = this.ProcessDefinition(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()), globals);
                    }
                    break;
                // Closure 1 is mapped over the native-type table by ProcessNativeTypes; each
                // element must be a list of at least two items.
                case 1:
                    matchresult = this.MatchNativeTypeArg(args, this.env, globals);
                    if(!object.ReferenceEquals(matchresult, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        // Outside a CallX context only the head frame of matchresult is used.
                        if(!object.ReferenceEquals(exp, Symbols.CallXOperatorAtom))
                        {
                            retres = this.CheckDuplicateTypeName(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()), globals);
                        }
                        else 
                        {
                            // Under CallX each frame of matchresult is passed to call with label
                            // 0, which adjoins it and runs CheckDuplicateTypeName; globals travels
                            // in the state array.
                            retres = matchresult.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{globals}));
                        }
                    }
                    break;
                // Closure 3 expects a module name and a type definition; its matcher can yield two
                // frames when the definition body starts with the enum keyword.
                case 3:
                    matchresult = this.MatchModuleDefinitionArgs(args, this.env, globals);
                    if(!object.ReferenceEquals(matchresult, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        if(!object.ReferenceEquals(exp, Symbols.CallXOperatorAtom))
                        {
                            // Only the head frame is used here, so only the first solution of the
                            // interleave built in MatchEnumKeywordSegment reaches
                            // ProcessDefinitions.
                            retres = this.ProcessDefinitions(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()), globals);
                        }
                        else 
                        {
                            // Label 2 makes call run ProcessDefinitions for every frame, so both
                            // the keyword-skipping and keyword-keeping bindings are processed.
                            retres = matchresult.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{globals}));
                        }
                    }
                    break;
                // Closure 2 accepts exactly two arguments, binds nothing, and its body returns
                // Compound.nil.
                case 2:
                    matchresult = this.MatchTwoArgs(args, this.env, globals);
                    if(!object.ReferenceEquals(matchresult, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        retres = this.EmptyResult(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()), globals);
                    }
                    break;
                // Closure 0 binds its single argument as OriginalTypeName, which closure 1 later
                // compares against each native type name.
                case 0:
                    matchresult = this.MatchOriginalTypeNameArg(args, this.env, globals);
                    if(!object.ReferenceEquals(matchresult, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        retres = this.ProcessNativeTypes(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()), globals);
                    }
                    break;
            }
            // This check also runs after a case that matched, so it tests matchresult, not retres;
            // a null matchresult from an unknown closureid does not enter it.
            if(object.ReferenceEquals(matchresult, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                if(object.ReferenceEquals(exp, Symbols.CallXOperatorAtom))
                {
                    retres = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else 
                {
                    // Outside CallX a symbol expression is returned unchanged, and any other
                    // expression is rejected with OutOfTheLanguageException.
                    if(((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)))
                    {
                        return exp;
                    }
                    else 
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return retres;
        }
        /// <summary>
        /// Continuation entry for the GenericInternalFunction objects built in apply and
        /// FilterStructType; label says which step to resume and state carries the values captured
        /// when the function was created.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            switch(label) {
                case 2:
                    // Label 2, from apply for closure 3: arg is one matched frame; the adjoined
                    // environment is stored in the static InternalFunction.addjoinresult, then
                    // ProcessDefinitions runs in it. state[0] is the Globals.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    matchresult = this.ProcessDefinitions(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 1:
                    // Label 1, from FilterStructType: arg is one answer of IsAStruct; any answer
                    // other than Globals.FALSE returns the struct-pair frame held in state[0],
                    // while FALSE yields the empty stream so flatmap drops that answer.
                    if(!object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                    {
                        matchresult = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    }
                    else 
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                
                    
                    break;
                case 0:
                    // Label 0, from apply for closure 1: same steps as label 2 but continues with
                    // CheckDuplicateTypeName.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    matchresult = this.CheckDuplicateTypeName(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
            }
            // An unknown label returns null.
            return matchresult;
        }
        /// <summary>
        /// Rebinds the closure to a new environment with the same closureid; null is passed for
        /// globals because the constructor does not store it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new MatchClosure3(closureid, env, null);
        }
        /// <summary>
        /// Matches exactly two arguments: the first is bound to ModuleNameAtom and the second must
        /// be a TypeDefinition expression. Bindings accumulate in cframe, which is passed down the
        /// matcher chain, and any failure returns theEmptyStream. For example (m (TypeDefinition
        /// ...)) can match, while (m) and (m x y) cannot.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModuleDefinitionArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if(!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ModuleNameAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            // After the module name is taken, exp must hold exactly one element.
            if(object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else 
            {
                return this.MatchTypeDefinition(exp.car, cframe, env, globals);
            }
            
        }
        /// <summary>
        /// wfeFunctorCheckExpression returns null unless exp is headed by TypeDefinitionAtom;
        /// otherwise the cdr of the returned compound, the definition body, is matched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeDefinition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(!(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.TypeDefinitionAtom))) != null))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else 
            {
                return this.MatchTypeDefinitionBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeDefinitionBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.MatchEnumKeywordSegment(exp, cframe,env, globals);
        }
        /// <summary>
        /// Handles an optional leading enum keyword. An empty body binds Definitions to an empty
        /// segment. If the first element equals EnumKeywordAtom, two alternatives are interleaved:
        /// one binds the rest after the keyword, the other the whole body. Otherwise the whole body
        /// is bound. With K equal to EnumKeywordAtom, the body (K a b) yields frames with
        /// Definitions (a b) and (K a b).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEnumKeywordSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(object.ReferenceEquals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,exp))
            {
                return this.MatchDefinitionsRest(exp, cframe, env, globals);
            }
            else 
            {
                Zenletia.Kablok.Runtime.evaluator.streams.@Flowable flowable = this.MatchEnumKeyword(exp.car, cframe, env, globals);
                if(!object.ReferenceEquals(flowable, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    // The cast holds because MatchEnumKeyword returns cframe itself on success.
                    return this.MatchDefinitionsRest(exp.cdr, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)flowable, env, globals).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)this.MatchDefinitionsRest(exp, cframe,env, globals));
                }
                else 
                {
                    return this.MatchDefinitionsRest(exp, cframe,env, globals);
                }
                
            }
            
        }
        /// <summary>
        /// Uses equalp, so an atom that is equalp to EnumKeywordAtom counts as the keyword; no
        /// binding is added.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.@Flowable MatchEnumKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(!exp.equalp(NativeDeclarationAtoms.EnumKeywordAtom))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else 
            {
                return cframe;
            }
            
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefinitionsRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.BindDefinitionsSegment(exp,exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds DefinitionsAtom to a SegmentAtom built from exp and Compound.nil, and returns the
        /// extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefinitionsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.DefinitionsAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Applies the MapSegment function found in the environment to a fresh closure 4 and the
        /// Definitions segment. Because closure 4 is created over this env, ModuleName bound by
        /// closure 3 stays visible to RegisterConstantReference.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessDefinitions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.MapSegmentAtom).apply(new MatchClosure3(4, env, globals).crossCons(env.lookupVariable(Symbols.DefinitionsAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Accepts exactly one argument and binds it to DefinitionAtom; zero or several arguments
        /// fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.@Flowable MatchDefinitionArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if(object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else 
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.DefinitionAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.ProcessDefinitionCases(env, globals);
        }
        /// <summary>
        /// Dispatches on the definition's shape: a struct pair is tried first, then a constant
        /// array pair. Both use the Epair functor, so the form of the second element decides. Each
        /// pattern starts from an empty PairFrame, and when neither matches, Compound.nil is
        /// returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessDefinitionCases(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matcher = env.lookupVariable(Symbols.DefinitionAtom).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if(!object.ReferenceEquals(matchresult = this.MatchStructPair(matcher, cframe, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
                // A struct type already in PendingTypesProcessed returns TRUE without registering
                // it again.
                if(!object.ReferenceEquals(env.lookupVariable(Symbols.SegmentIncludesAtom).apply(env.lookupVariable(Symbols.PendingTypeAtom).crossCons(env.lookupVariable(Symbols.PendingTypesProcessedAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                {
                    return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                }
                else 
                {
                    return this.RegisterPendingType(env, globals);
                }
                
            }
            else 
            {
                // Reached only when MatchStructPair failed, which includes a user type that
                // IsAStruct rejects.
                if(!object.ReferenceEquals(matchresult = this.MatchConstArrayPair(matcher, cframe, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
                    return this.RegisterConstantReference(env, globals);
                }
                else 
                {
                    matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                }
                
            }
            
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// Computes the constant's complete name and records it once in
        /// ConstantsReferencedByStructs. When IsConst on TheId answers FALSE, the name is
        /// ModuleName, DotAtom and the id's GetStr result joined by StringAppend; otherwise the
        /// SymbolTable's GetCompleteName is asked. The name is defined as ConstCompleteName and
        /// forced before it is read below.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RegisterConstantReference(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ConstCompleteNameAtom, env.lookupVariable(Symbols.IsConstAtom).apply(env.lookupVariable(Symbols.TheIdAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(Symbols.StringAppendAtom).apply(env.lookupVariable(Symbols.ModuleNameAtom).crossCons(NativeDeclarationAtoms.DotAtom.crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetStrAtom, env.lookupVariable(Symbols.TheIdAtom)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals) : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetCompleteNameAtom, env.lookupVariable(Symbols.SymbolTableAtom)).apply(env.lookupVariable(Symbols.TheIdAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            // The membership test comes first, so a name already present is not added again and
            // TRUE is returned.
            if(!object.ReferenceEquals(env.lookupVariable(Symbols.SegmentIncludesAtom).apply(env.lookupVariable(Symbols.ConstCompleteNameAtom).crossCons(env.lookupVariable(Symbols.ConstantsReferencedByStructsAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else 
            {
                // Appends the name with crossAppend, rebuilds a segment through the Segment
                // function, and returns the result of setVariable.
                return env.setVariable(Symbols.ConstantsReferencedByStructsAtom, env.lookupVariable(Symbols.SegmentAtom).apply(env.lookupVariable(Symbols.ConstantsReferencedByStructsAtom).crossAppend(env.lookupVariable(Symbols.ConstCompleteNameAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
            }
            
        }
        /// <summary>
        /// Requires an Epair expression whose body has exactly two elements: FName, then an
        /// AmpArray expression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConstArrayPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(!(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.EpairAtom))) != null))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else 
            {
                return this.MatchConstArrayPairBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConstArrayPairBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FNameAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            // After FName is taken, exactly one element must remain.
            if(object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else 
            {
                return this.MatchAmpArray(exp.car, cframe, env, globals);
            }
            
        }
        /// <summary>
        /// Only an expression headed by AmpArrayAtom passes; its cdr is then matched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpArray(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(!(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.AmpArrayAtom))) != null))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else 
            {
                return this.MatchAmpArrayBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            
        }
        /// <summary>
        /// The AmpArray body must have length 2. The first element is skipped without a check, and
        /// the second must be a VbIdentifier, which is bound to TheIdAtom. For example (x id)
        /// passes when id is a VbIdentifier.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpArrayBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(exp.Length() == 2)
            {
                exp = exp.cdr;
                if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.VbIdentifierAtom, exp.car, env, globals))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else 
                {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TheIdAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    exp = exp.cdr;
                    return cframe;
                }
                
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        /// <summary>
        /// Adds PendingType to PendingTypesProcessed and forces that update, then calls
        /// RegisterPendingNativeType on it and returns that result. Because the type is recorded
        /// before it is registered, a later definition of the same type takes the TRUE branch in
        /// ProcessDefinitionCases.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RegisterPendingType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env.setVariable(Symbols.PendingTypesProcessedAtom, env.lookupVariable(Symbols.SegmentAtom).apply(env.lookupVariable(Symbols.PendingTypesProcessedAtom).crossAppend(env.lookupVariable(Symbols.PendingTypeAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            return env.lookupVariable(Symbols.RegisterPendingNativeTypeAtom).apply(env.lookupVariable(Symbols.PendingTypeAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Same Epair shape as MatchConstArrayPair, but the second element must be a VbUserType,
        /// and the match is then filtered by IsAStruct.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStructPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(!(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.EpairAtom))) != null))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else 
            {
                return this.MatchStructPairBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            
        }
        /// <summary>
        /// Binds the first element to FNameAtom; exactly one element must follow it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStructPairBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FNameAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            if(object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else 
            {
                // The frame from MatchUserType goes to FilterStructType, which keeps it only when
                // IsAStruct answers something other than FALSE.
                return this.FilterStructType(this.MatchUserType(exp.car, cframe, env, globals), env, globals);
            }
            
        }
        /// <summary>
        /// matchresult is a Frame or theEmptyStream. The struct test runs in env adjoined with that
        /// frame, so PendingType is visible to it. A single answer is compared directly, while a
        /// stream of several answers is flatmapped with label 1, so the frame is returned once for
        /// each non-FALSE answer.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterStructType(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(object.ReferenceEquals(matchresult, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else 
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                result = this.IsStructType(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
                if(object.ReferenceEquals(result, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if(result.isSingletonStream())
                {
                    // A singleton stream is compared by reference to Globals.FALSE, the same test
                    // that call applies to each element under label 1.
                    if(!object.ReferenceEquals(result, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                    {
                        result = matchresult;
                    }
                    else 
                    {
                        result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    
                }
                else 
                {
                    result = result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{matchresult}));
                }
                
                return result;
            }
            
        }
        /// <summary>
        /// Applies IsAStruct from the environment to the PendingType bound by MatchUserType.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsStructType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.IsAStructAtom).apply(env.lookupVariable(Symbols.PendingTypeAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Succeeds only when AMHelper.isType reports VbUserType for exp, and binds exp to
        /// PendingTypeAtom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUserType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.VbUserTypeAtom, exp, env, globals))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else 
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.PendingTypeAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
                return cframe;
            }
            
        }
        /// <summary>
        /// Only the count of two is checked; neither element is bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if(exp.Length() == 2)
            {
                exp = exp.cdr;
                exp = exp.cdr;
                return cframe;
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// Exactly one argument, bound to OriginalTypeNameAtom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOriginalTypeNameArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if(object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else 
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.OriginalTypeNameAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            
        }
        /// <summary>
        /// Defines DuplicatedElements as the Segment function applied to no arguments and forces it
        /// before the map runs. A fresh closure 1 is then mapped across the NativeTypes table,
        /// converted to a segment by HashtableToSegment. Because closure 1 is created over this
        /// env, it still sees OriginalTypeName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessNativeTypes(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.DuplicatedElementsAtom, env.lookupVariable(Symbols.SegmentAtom).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).forceAllSolutions();
            return env.lookupVariable(Symbols.MapSegmentAtom).apply(new MatchClosure3(1, env, globals).crossCons(env.lookupVariable(Symbols.HashtableToSegmentAtom).apply(env.lookupVariable(Symbols.NativeTypesAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Exactly one argument, which must be a ListAtom; anything else fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.@Flowable MatchNativeTypeArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if(!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return this.MatchNativeTypeList(exp.car, cframe, env, globals);
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        /// <summary>
        /// The list's expanded content is matched, not the ListAtom itself.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNativeTypeList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ListAtom)))
            {
                return this.MatchNativeTypeListBody(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ListAtom)exp).getExpandedListContent(), cframe, env, globals);
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        /// <summary>
        /// Needs at least two elements: the first is bound to FullTypeNameAtom, and the whole
        /// remaining tail, after withEndingAtomToKons, to TypeNameAtom. For example, content (f t1
        /// t2) binds FullTypeName to f and builds TypeName from (t1 t2). A one-element list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNativeTypeListBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FullTypeNameAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            if(!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return this.BindTypeName(exp.withEndingAtomToKons(), cframe, env, globals);
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypeName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeNameAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Applies EqualQuery to TypeName and OriginalTypeName: unequal names return TRUE with no
        /// change, and equal names go on to AddDuplicateRenaming.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckDuplicateTypeName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(object.ReferenceEquals(env.lookupVariable(Symbols.EqualQueryAtom).apply(env.lookupVariable(Symbols.TypeNameAtom).crossCons(env.lookupVariable(Symbols.OriginalTypeNameAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else 
            {
                return this.AddDuplicateRenaming(env, globals);
            }
            
        }
        /// <summary>
        /// Defines MapTypeName as a name generated from FullTypeName and forces it. AddRenaming is
        /// then called on RenamingTable with the table's TypeDeclPlain value, FullTypeName,
        /// MapTypeName and two Compound.nil values, and its result is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddDuplicateRenaming(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.MapTypeNameAtom, env.lookupVariable(Symbols.GenerateNewTypeNameDuplicateRenamingMappingAtom).apply(env.lookupVariable(Symbols.FullTypeNameAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.AddRenamingAtom, env.lookupVariable(Symbols.RenamingTableAtom)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.TypeDeclPlainAtom, env.lookupVariable(Symbols.RenamingTableAtom)).crossCons(env.lookupVariable(Symbols.FullTypeNameAtom).crossCons(env.lookupVariable(Symbols.MapTypeNameAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
        }
    }
}
