namespace Zenletia.VBUpgrade.Closures18
{
    using Zenletia.VBUpgrade;
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.utils;
    [System.Serializable]
    public class SpecialConstructorClosure : ClosureAtom
    {
        public Flowable MatchSpecialConstructorArgs(Compound exp,Environment env,Globals globals)
        {
            // A frame is produced only for exactly three arguments, bound in order as Type,
            // ConstructorParameters and ConsParams. Any other arity yields the empty stream, so
            // apply falls back to its no-match handling.
            Frame cframe = PairFrame.nil;
            if ((exp.Length() == 3))
            {
                cframe = cframe.addBinding(new Binding(MappingSymbols.Type,exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MappingSymbols.ConstructorParameters,exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MappingSymbols.ConsParams,exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable SpecialConstructorBody(Environment env,Globals globals)
        {
            // The type is resolved to its complete name through the symbol table and normalised
            // before the lookup. forceAllSolutions makes the definition take effect now, before
            // SpecialCons is read below.
            env.defineVariable(MappingSymbols.SpecialCons,env.lookupVariable(MappingSymbols.GetSpecialConstructorAllSources)
                                                    .apply(env.lookupVariable(MappingSymbols.FixCompleteNameForMapping)
                                                                .apply(MUtils.the_sexecuting(MappingSymbols.GetCompleteName,env.lookupVariable(MappingSymbols.SymbolTable))
                                                                            .apply(env.lookupVariable(MappingSymbols.Type).crossCons(Compound.nil),
                                                                                null,
                                                                                globals)
                                                                            .crossCons(Compound.nil),
                                                                    null,
                                                                    globals)
                                                                .crossCons(Compound.nil),
                                                    null,
                                                    globals))
               .forceAllSolutions();
            
            // If the special-constructor lookup came back non-empty (the null predicate yields
            // FALSE), that lookup result is returned as is. Only when it is empty is a "new"
            // expression built from the type and the merged parameter lists.
            return env.lookupVariable(MappingSymbols.NullPredicate)
                      .apply(env.lookupVariable(MappingSymbols.SpecialCons)
                                .crossCons(Compound.nil),null,globals)
                      .getHead()==Globals.FALSE
                ? env.lookupVariable(MappingSymbols.SpecialCons)
                : env.lookupVariable(MappingSymbols.NewKeyword)
                     .apply(env.lookupVariable(MappingSymbols.ArrowRes)
                              .apply(env.lookupVariable(MappingSymbols.Type)
                                          .crossCons(Compound.nil),
                                     null,
                                     globals)
                              .crossCons(env.lookupVariable(MappingSymbols.ParamKeyword)
                                          .apply(env.lookupVariable(MappingSymbols.ArrowRes)
                                                      .apply(env.lookupVariable(MappingSymbols.ConstructorParameters)
                                                                  .crossCons(Compound.nil),
                                                             null,
                                                             globals)
                                                      .crossAppend(env.lookupVariable(MappingSymbols.ConsParams)
                                                                      .crossAppend(Compound.nil)),
                                                 null,
                                                 globals)
                                          .crossCons(Compound.nil)),
                            null,
                            globals);
        }
        
        public Flowable MatchCompleteNameArg(Compound exp,Environment env,Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // A frame is produced only for exactly one argument. Both an empty list and a list of
            // two or more arguments are rejected.
            if (((Compound.nil==exp)||exp.cdr!=Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                cframe = cframe.addBinding(new Binding(MappingSymbols.CompleteName,exp.car));
                return cframe;
            }
        }
        
        public Flowable MapTypeOrVariantBody(Environment env,Globals globals)
        {
            return MatchMappedType(env,globals);
        }
        
        public Flowable MatchMappedType(Environment env,Globals globals)
        {
            // Only the head of the static mapping result is examined. Any further solutions are
            // ignored.
            Sexp expr = env.lookupVariable(MappingSymbols.MapTypeStatic).apply(env.lookupVariable(MappingSymbols.CompleteName).crossCons(Compound.nil),null,globals).getHead();
            Flowable _res_=null;
            Frame cframe = PairFrame.nil;
            // The clauses are tried in order. An RType result maps directly, and anything else
            // falls through to MatchElse. MatchElse always binds, so the throw below cannot be
            // reached while the order stays as it is.
            if (KStream.theEmptyStream!=(_res_= MatchRType(expr,cframe,env,globals)))
            {
                env = env.adjoin(_res_.getHead());
                return env.lookupVariable(MappingSymbols.MapType);
            }
            if (KStream.theEmptyStream!=(_res_ = MatchElse(expr,cframe,env,globals)))
            {
                env = env.adjoin(_res_.getHead());
                // A non-RType mapping result yields the variant type, called with no arguments.
                return env.lookupVariable(MappingSymbols.VariantKeyword).apply(Compound.nil,null,globals);
            }
            throw new OutOfTheLanguageException(AtomTable.m107180);
        }
        
        /// <summary>
        /// This is a catch-all clause: it binds Else to any expression and never returns the empty
        /// stream.
        /// </summary>
        public Flowable MatchElse(Sexp expr,Frame cframe,Environment env,Globals globals)
        {
            cframe = cframe.addBinding(new Binding(MappingSymbols.Else,expr));
            return cframe;
        }
        
        public Flowable MatchRType(Sexp expr,Frame cframe,Environment env,Globals globals)
        {
            if (AMHelper.isType(MappingSymbols.RType,expr,env,globals))
            {
                cframe = cframe.addBinding(new Binding(MappingSymbols.MapType,expr));
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public int closureid = 0;
        public SpecialConstructorClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// closureid selects which clause this closure instance runs. An id without a case leaves x
        /// null, so apply returns null and skips the no-match handling.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable res = null;
            Flowable x = null;
            switch (closureid)
            {
                
                case 1:
                    x = MatchSpecialConstructorArgs(args,env,globals);
                    if (x!=KStream.theEmptyStream)
                        res = SpecialConstructorBody(env.adjoin(x.getHead()),globals);
                    break;
                
                case 0:
                    x = MatchCompleteNameArg(args,env,globals);
                    if (x!=KStream.theEmptyStream)
                        res = MapTypeOrVariantBody(env.adjoin(x.getHead()),globals);
                    break;
                
            }
            // No clause matched. Under CallXOperator this means "no solutions" and returns the
            // empty stream. A symbol argument is returned unchanged, and any other argument
            // throws.
            if(x==KStream.theEmptyStream)
            {
                if (exp==MappingSymbols.CallXOperator)
                {
                    res = KStream.theEmptyStream;
                }
                else
                    if(((exp as SymbolAtom)!=null))
                    {
                        res = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
            }
            return res;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // The copy keeps the clause id but is bound to the given environment. Globals are not
            // carried over, because every call passes them again.
            return new SpecialConstructorClosure(closureid, env, null);
        }
    }

#if DUPLICATE_COPY // a second, shorter copy of TypeMappingClosure (the built copy stands in its own file)
    [System.Serializable]
    public class TypeMappingClosure : ClosureAtom
    {
        public Flowable MatchVbTypeArg(Compound exp,Environment env,Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // Exactly one argument is required, and it must satisfy the VbType type check. The
            // arity is checked first, so exp.car is never read on an empty list.
            if (Compound.nil == exp || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            else
                if (AMHelper.isType(MappingSymbols.VbType, exp.car, env, globals))
                {
                    cframe = cframe.addBinding(new Binding(MappingSymbols.Type, exp.car));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            return cframe;
        }
        
        public Flowable MapVbTypeBody(Environment env,Globals globals)
        {
            // The static mapping is called with two arguments: the type itself and its complete
            // name from the symbol table.
            return env.lookupVariable(MappingSymbols.MapTypeStatic).apply(env.lookupVariable(MappingSymbols.Type).crossCons(MUtils.the_sexecuting(MappingSymbols.GetCompleteName,env.lookupVariable(MappingSymbols.SymbolTable)).apply(env.lookupVariable(MappingSymbols.Type).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals);
        }
        
        public Flowable MatchRStringArg(Compound exp,Environment env,Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (Compound.nil == exp || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            else
                if (AMHelper.isType(MappingSymbols.RString, exp.car, env, globals))
                {
                    cframe = cframe.addBinding(new Binding(MappingSymbols.CompleteName, exp.car));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            return cframe;
        }
        
        public Flowable MapRStringBody(Environment env,Globals globals)
        {
            // The first argument to the static mapping is an empty list in place of a type,
            // followed by the given string as the complete name.
            return env.lookupVariable(MappingSymbols.MapTypeStatic).apply(Compound.nil.crossCons(env.lookupVariable(MappingSymbols.CompleteName).crossCons(Compound.nil)),null,globals);
        }
        
        public Flowable MatchTypeAndNameArgs(Compound exp,Environment env,Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // Exactly two arguments are required, bound in order as Type and then CompleteName.
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Binding(MappingSymbols.Type,exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MappingSymbols.CompleteName,exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MapWithCompleteNameBody(Environment env,Globals globals)
        {
            // Order matters here. The name is normalised first, the current complete name is
            // saved, and it is swapped for this name while the type maps are evaluated, then
            // restored. Each step is forced so its side effect happens in this sequence, not
            // lazily.
            env.setVariable(MappingSymbols.CompleteName,env.lookupVariable(MappingSymbols.FixCompleteNameForMapping)
                                                .apply(env.lookupVariable(MappingSymbols.CompleteName)
                                                            .crossCons(Compound.nil),
                                                null,
                                                globals))
                                        .forceAllSolutions();
            
            env.defineVariable(MappingSymbols.TmpCompleteName,env.lookupVariable(MappingSymbols.CurrentCompleteName)).forceAllSolutions();
            env.lookupVariable(MappingSymbols.SetCurrentCompleteName).apply(env.lookupVariable(MappingSymbols.CompleteName)
                                                    .crossCons(Compound.nil),
                                                null,
                                                globals)
                                              .forceAllSolutions();
            // The result is forced into a variable before the restore, so the maps see the swapped
            // current name. If MatchTypeMaps throws, the restore is skipped and the swapped name
            // stays current.
            env.defineVariable(MappingSymbols.Result,MatchTypeMaps(env,globals)).forceAllSolutions();
            env.lookupVariable(MappingSymbols.SetCurrentCompleteName).apply(env.lookupVariable(MappingSymbols.TmpCompleteName).crossCons(Compound.nil),null,globals).forceAllSolutions(); 
            return env.lookupVariable(MappingSymbols.Result);
        }
        
        public Flowable MatchTypeMaps(Environment env,Globals globals)
        {
            Sexp expr = env.lookupVariable(MappingSymbols.GetTypeMapsAllSources).apply(env.lookupVariable(MappingSymbols.CompleteName).crossCons(Compound.nil),null,globals).getHead();
            Flowable _res_=null;
            Frame cframe = PairFrame.nil;
            // An empty type-map lookup gives an empty list. Otherwise the lookup result is applied
            // to the type. Because MatchMap always binds, the throw below is only reached if the
            // clause order changes.
            if (KStream.theEmptyStream!=(_res_= MatchNil(expr,cframe,env,globals)))
            {
                return Compound.nil;
            }
            if (KStream.theEmptyStream!=(_res_ = MatchMap(expr,cframe,env,globals)))
            {
                env = env.adjoin(_res_.getHead());
                return env.lookupVariable(MappingSymbols.Map).apply(env.lookupVariable(MappingSymbols.Type).crossCons(Compound.nil),null,globals);
            }
            throw new OutOfTheLanguageException(AtomTable.m107180);
        }
        
        /// <summary>
        /// This is a catch-all clause that binds Map to whatever the lookup returned.
        /// </summary>
        public Flowable MatchMap(Sexp expr,Frame cframe,Environment env,Globals globals)
        {
            cframe = cframe.addBinding(new Binding(MappingSymbols.Map,expr));
            return cframe;
        }
        
        public Flowable MatchNil(Sexp expr,Frame cframe,Environment env,Globals globals)
        {
            if(Compound.nil!=expr)
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        public Flowable MatchAnythingArgs(Compound exp,Environment env,Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return MatchAnythingSegment(exp,exp,cframe,env,globals);
        }
        
        /// <summary>
        /// The whole argument list, including an empty one, is bound as a single segment. This
        /// clause therefore always matches.
        /// </summary>
        public Flowable MatchAnythingSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(MappingSymbols.Anything,new SegmentAtom(exp,Compound.nil)));
        }
        
        public Flowable EmptyListBody(Environment env,Globals globals)
        {
            return Compound.nil;
        }

        public int closureid = 0;
        public TypeMappingClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// This is the continuation for label 0, used by the CallXOperator branch of clause 0.
        /// state[0] carries the Globals captured when the continuation was created.
        /// </summary>
        public override Flowable call(int label,object[] state,Sexp arg)
        {
            Flowable res = null;
            switch(label)
            {
                
                case 0:
                    // The adjoined environment is stored in a shared static field before the body
                    // runs. Concurrent evaluation would therefore share that field.
                    InternalFunction.addjoinresult = env.adjoin(arg.getHead());
                    res=EmptyListBody(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
            }
            return res;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable res = null;
            Flowable x = null;
            switch (closureid)
            {
                
                case 3:
                    x = MatchVbTypeArg(args,env,globals);
                    if(x!=KStream.theEmptyStream)
                        res = MapVbTypeBody(env.adjoin(x.getHead()),globals);
                    break;
                
                case 2:
                    x = MatchRStringArg(args,env,globals);
                    if(x!=KStream.theEmptyStream)
                        res = MapRStringBody(env.adjoin(x.getHead()),globals);
                    break;
                
                case 1:
                    x = MatchTypeAndNameArgs(args,env,globals);
                    if(x!=KStream.theEmptyStream)
                        res = MapWithCompleteNameBody(env.adjoin(x.getHead()),globals);
                    break;
                
                case 0:
                    x = MatchAnythingArgs(args,env,globals);
                    if(x!=KStream.theEmptyStream)
                    {
                        // In a normal call the empty list is returned directly. Under
                        // CallXOperator the frame stream is flat-mapped through the label-0
                        // continuation, so the result stays a stream of solutions.
                        if (exp!=MappingSymbols.CallXOperator)
                        {
                            res = EmptyListBody(env.adjoin(x.getHead()),globals);
                        }
                        else
                        {
                            Globals globals_tags = (Globals)globals;
                            res = x.flatmap(new GenericInternalFunction(this,0,new object[]{globals_tags}));
                        }
                    }
                    break;
                
            }
            // The no-match handling is the same as in SpecialConstructorClosure. Clause 0 never
            // reaches it, because its matcher always binds.
            if(x==KStream.theEmptyStream)
            {
                if (exp==MappingSymbols.CallXOperator)
                {
                    res = KStream.theEmptyStream;
                }
                else
                    if(((exp as SymbolAtom)!=null))
                    {
                        res = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
            }
            return res;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // Globals are passed as null here and supplied on each apply call instead.
            return new TypeMappingClosure(closureid, env, null);
        }
    }
#endif
}
