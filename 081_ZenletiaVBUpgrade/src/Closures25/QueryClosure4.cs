/*
 * Turns a declaration form into environment bindings and computes names for it.
 * RelationConstructor matches an eight-element form into named bindings, and when its body runs it
 * registers method closures and seeds per-instance variables. QueryClosure4 supplies four of those
 * methods, and the closure id given at construction selects which body apply runs. Each apply
 * builds a frame from its arguments, adjoins it to the closure's environment and evaluates the
 * body there. When the arguments don't fit, the result depends on the calling expression instead.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Closures25
{
    /// <summary>
    /// One class serves four methods. Closure ids 0 to 3 pick the argument pattern and the body, so
    /// the id passed at construction must match the method name it is registered under.
    /// </summary>
    [System.Serializable]
    public class QueryClosure4 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Starts from an empty frame. The remainder binding always succeeds, so this path never
        /// yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Begin(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return this.BindRemainder(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Modifs to a segment running from exp to the end of the list, so every argument is
        /// captured. The extended frame itself is returned as the binding result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.Modifs, new SegmentAtom(exp, Compound.nil)));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupResult(Environment env, Globals globals)
        {
            // Reads Modifs from the adjoined environment, which holds the whole argument segment
            // bound by Begin.
            return env.lookupVariable(SymbolRegistry.Modifs);
        }
        /// <summary>
        /// Succeeds only for exactly one argument. For example, (x) binds Imps to x, while () or (x
        /// y) give the empty stream, which sends apply to its fallback.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Imps, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Copies the single bound argument into Implements with setVariable, which updates an
        /// existing variable rather than adding one to the new frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssignResult(Environment env, Globals globals)
        {
            return env.setVariable(SymbolRegistry.Implements, env.lookupVariable(SymbolRegistry.Imps));
        }
        /// <summary>
        /// Runs with no arguments and derives the final name through a fixed order of steps. Each
        /// step defines a variable in the adjoined environment and forces all solutions at once, so
        /// later steps read the values the earlier ones just defined.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunClauses(Environment env, Globals globals)
        {
            // If Implements does not compare equal to an empty Segment (IsEqual yields FALSE),
            // NameSymbol becomes GetRightSide applied to Implements. Otherwise the NameSymbol
            // already visible is kept.
            env.defineVariable(SymbolRegistry.NameSymbol, env.lookupVariable(SymbolRegistry.IsEqual).apply(env.lookupVariable(SymbolRegistry.Implements).crossCons(env.lookupVariable(SymbolRegistry.Segment).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolRegistry.GetRightSide).apply(env.lookupVariable(SymbolRegistry.Implements).crossCons(Compound.nil), null, globals) : env.lookupVariable(SymbolRegistry.NameSymbol)).forceAllSolutions();
            // Joins CurrentModuleName, InteropAtoms.DotSeparator and NameSymbol with StringAppend.
            // For module M and name P this gives M, the separator, then P.
            env.defineVariable(SymbolRegistry.CompleteName, env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.CurrentModuleName).crossCons(InteropAtoms.DotSeparator.crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
            // The first candidate for RenamedName comes from GetRenamedNameForInterface on
            // InterfacesManager, called with NameSymbol, CompleteName and the Properties value of
            // RenamingTable.
            env.defineVariable(SymbolRegistry.RenamedName, MUtils.the_sexecuting(SymbolRegistry.GetRenamedNameForInterface, env.lookupVariable(SymbolRegistry.InterfacesManager)).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(env.lookupVariable(SymbolRegistry.CompleteName).crossCons(MUtils.the_sexecuting(SymbolRegistry.Properties, env.lookupVariable(SymbolRegistry.RenamingTable)).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
            // Looks up CompleteName with Gethash in the custom-map renaming cache. A result that
            // IsNull accepts means there is no cached entry.
            env.defineVariable(SymbolRegistry.CheckCustommapsCache, env.lookupVariable(SymbolRegistry.Gethash).apply(env.lookupVariable(SymbolRegistry.CompleteName).crossCons(env.lookupVariable(SymbolRegistry.VbpropsRenamingCacheForCustomMaps).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            Flowable notNull;
            // notNull is the opposite of the IsNull test. The next statement replaces RenamedName
            // with the cached value only when it is TRUE.
            if (env.lookupVariable(SymbolRegistry.IsNull).apply(env.lookupVariable(SymbolRegistry.CheckCustommapsCache).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
            {
                notNull = Globals.FALSE;
            }
            else
            {
                notNull = Globals.TRUE;
            }
            (notNull.getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(SymbolRegistry.RenamedName, env.lookupVariable(SymbolRegistry.CheckCustommapsCache))).forceAllSolutions();
            (env.lookupVariable(SymbolRegistry.IsKeywordInConflictInContext).apply(env.lookupVariable(SymbolRegistry.RenamedName).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(SymbolRegistry.RenamedName, env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.RenamedName).crossCons(InteropAtoms.RenamedUpperSuffix.crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            // Before this return, a cached custom-map name has replaced the interface rename. If
            // IsKeywordInConflictInContext holds, RenamedUpperSuffix is then appended, so the
            // suffix also applies to cached names.
            return env.lookupVariable(SymbolRegistry.RenamedName);
        }
        /// <summary>
        /// Takes no arguments and always yields InteropAtoms.EmptyString.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnLiteral(Environment env, Globals globals)
        {
            return InteropAtoms.EmptyString;
        }
        
        /// <summary>
        /// Continuation for label 0, used by the flatmap in closure 3. state[0] holds the Globals,
        /// and arg is the frame to adjoin. The adjoined environment is also stored in the static
        /// InternalFunction.addjoinresult before the lookup.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable ret = null;
            switch (label)
            {
                case 0:
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    ret = this.LookupResult(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
            }
            return ret;
        }
        
                 /// <summary>
                 /// Chooses the branch in apply. It is copied unchanged by getcopy.
                 /// </summary>
                 public int closureid = 0;
                 /// <summary>
                 /// Only the environment is passed to the base class. The globals argument is not
                 /// stored, so apply relies on the one it receives.
                 /// </summary>
                 public QueryClosure4(int cid, Environment env, Globals globals): base (env)
                 {
                    closureid = cid;
                 }
                 /// <summary>
                 /// Each case sets bindings either to a frame or to KStream.theEmptyStream. The
                 /// shared check after the switch turns a failed match into a result based on exp.
                 /// </summary>
                 public override Flowable apply(Compound args, Flowable exp, Globals globals)
                 {
                    Flowable ret = null;
                    Flowable bindings = null;
                    switch (closureid)
                    {
                    // Begin never fails, so for this id the fallback after the switch is never
                    // reached.
                    case 3: 
                        bindings = Begin(args, env, globals);
                        if (bindings != KStream.theEmptyStream)
                        {
                            // A plain call evaluates the body once on the frame's environment.
                            // When exp is CallXOperator, the bindings are flat-mapped through call
                            // label 0 instead, so the result stays a stream.
                            if (exp != SymbolRegistry.CallXOperator)
                            {
                                ret = this.LookupResult(env.adjoin((Frame) bindings.getHead()), globals);
                            }
                            else
                            {
                                ret = bindings.flatmap(new GenericInternalFunction(this, 0, globals));
                            }
                            
                        }
                        
                        break;
                    // Needs exactly one argument, which becomes the new Implements value.
                    case 2: 
                        bindings = BindSingleArgument(args, env, globals);
                        if (bindings != KStream.theEmptyStream)
                        {
                            ret = this.AssignResult(env.adjoin((Frame) bindings.getHead()), globals);
                        }
                        
                        break;
                    case 1: 
                        // Ids 1 and 0 take no arguments. Any argument list makes the match fail.
                        if (args == Compound.nil)
                        {
                            bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            ret = this.RunClauses(env.adjoin((Frame) bindings.getHead()), globals);
                        }
                        else
                        {
                            bindings = KStream.theEmptyStream;
                        }
                        
                        break;
                    case 0: 
                        // Same empty-argument rule as id 1, with the literal body.
                        if (args == Compound.nil)
                        {
                            bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            ret = this.ReturnLiteral(env.adjoin((Frame) bindings.getHead()), globals);
                        }
                        else
                        {
                            bindings = KStream.theEmptyStream;
                        }
                        
                        break;
                    }
                        // A failed match yields the empty stream under CallXOperator, returns exp
                        // itself when it is a symbol, and otherwise throws
                        // OutOfTheLanguageException.
                        if (bindings == KStream.theEmptyStream)
                        {
                            if (exp == SymbolRegistry.CallXOperator)
                            {
                                ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                            }
                            else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                            {
                                ret = exp;
                            }
                            else
                            {
                                throw new OutOfTheLanguageException(exp);
                            }
                            
                        }
                        
                        return ret;
                 }
                 /// <summary>
                 /// The copy keeps the closure id, binds the new environment and passes null
                 /// globals.
                 /// </summary>
                 public override ClosureAtom getcopy(Environment env)
                 {
                    return new QueryClosure4(closureid, env, null);
                 }
    }
    /// <summary>
    /// Type constructor for the declaration form. Creating one registers it in the given
    /// environment under JavaPropertyDeclaration.
    /// </summary>
    [System.Serializable]
    public class RelationConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// Binds functor in env to a fresh constructor. The constructor itself also defines
        /// JavaPropertyDeclaration in that environment.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineRelation(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new RelationConstructor(env, globals));
        }
        /// <summary>
        /// Method registration runs only while the environment is not initialized. The four
        /// variable definitions after the if run on every call.
        /// </summary>
        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                env.defineMethod(SymbolRegistry.GetStr, new QueryClosure4(0, env, globals));
                env.defineMethod(SymbolRegistry.RenamesToName, new QueryClosure4(1, env, globals));
                env.defineMethod(SymbolRegistry.SetImplements, new QueryClosure4(2, env, globals));
                // Nine closures are registered under GetLowerModifiers: QueryClosure4 id 3,
                // QueryClosure 0 to 3 and DisjunctionClosure 0 to 3. Their order is kept as
                // written.
                env.defineMethod(SymbolRegistry.GetLowerModifiers, new QueryClosure4(3, env, globals));
                env.defineMethod(SymbolRegistry.GetLowerModifiers, new QueryClosure(0, env, globals));
                env.defineMethod(SymbolRegistry.GetLowerModifiers, new QueryClosure(1, env, globals));
                env.defineMethod(SymbolRegistry.GetLowerModifiers, new QueryClosure(2, env, globals));
                env.defineMethod(SymbolRegistry.GetLowerModifiers, new QueryClosure(3, env, globals));
                env.defineMethod(SymbolRegistry.GetLowerModifiers, new DisjunctionClosure(0, env, globals));
                env.defineMethod(SymbolRegistry.GetLowerModifiers, new DisjunctionClosure(1, env, globals));
                env.defineMethod(SymbolRegistry.GetLowerModifiers, new DisjunctionClosure(2, env, globals));
                env.defineMethod(SymbolRegistry.GetLowerModifiers, new DisjunctionClosure(3, env, globals));
                env.defineMethod(SymbolRegistry.SkeletonEval, new CompiledClosure(0, env, globals));
                env.defineMethod(SymbolRegistry.PreProcess, new CompiledClosure(1, env, globals));
                env.defineMethod(SymbolRegistry.CheckCaseSensitiveName, new CompiledClosure(2, env, globals));
                env.defineMethod(SymbolRegistry.GetSubSignature, new CompiledClosure(3, env, globals));
                env.defineMethod(SymbolRegistry.IsDefaultProp, new ConditionalAtom(0, env, globals));
                env.defineMethod(SymbolRegistry.IsInheritedIndexer, new ConditionalAtom(1, env, globals));
                env.defineMethod(SymbolRegistry.IsIndexer, new ConditionalAtom(2, env, globals));
                env.defineMethod(SymbolRegistry.ToRes, new ConditionalAtom(3, env, globals));
            }
            env.defineVariable(SymbolRegistry.CachedEwiResult, Compound.nil);
            // Implements starts as the result of Segment with no arguments. This is the value
            // closure 1 compares against when it decides whether to use GetRightSide.
            env.defineVariable(SymbolRegistry.Implements, env.lookupVariable(SymbolRegistry.Segment).apply(Compound.nil, null, globals));
            // OriginalName records the NameSymbol visible at this point, before closure 1 may
            // redefine NameSymbol in an adjoined frame.
            env.defineVariable(SymbolRegistry.OriginalName, env.lookupVariable(SymbolRegistry.NameSymbol));
            env.defineVariable(SymbolRegistry.SubSignature, Compound.nil);
        }
        /// <summary>
        /// Needs at least five elements, bound in order to Renames, Modifiers, TypeName and
        /// NameSymbol, with the fifth checked as the argument-list part. A shorter list gives the
        /// empty stream at the first missing element.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Renames, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Modifiers, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.TypeName, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.NameSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Compound.nil)
            {
                // The fifth element binds Params. Each resulting frame is then passed to call
                // label 0 with the remaining tail, which must hold exactly three items. So a full
                // match is eight elements, for example (r m t n A g s l).
                return this.CheckFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly three items, bound in order to GetDecl, SetDecl and LetDecl. Any other
        /// length gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.GetDecl, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.SetDecl, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.LetDecl, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Passes exp to WfeHelper.wfeFunctorCheckExpression with ArgListMarker. A non-null result
        /// is cast to a compound, and its tail after the head becomes the parameter list. A null
        /// result fails the match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ArgListMarker)) != null)
            {
                return BindTail(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.AddArgumentSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Params to a segment covering the whole of exp from this point to the end of the
        /// list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddArgumentSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.Params, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Label 0 resumes match. state holds the remaining tail, the environment and the globals
        /// in that order, and arg is the frame built so far.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable ret = null;
            switch (label)
            {
                case 0:
                    ret = BindArguments((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
            }
            return ret;
        }
        
                 /// <summary>
                 /// The base receives PropertyMarker, and type is set to JavaPropertyDeclaration.
                 /// The last line makes this instance visible under that symbol in e.
                 /// </summary>
                 public RelationConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Globals g) : base (SymbolRegistry.PropertyMarker)
                 {
                     env = e;
                     globals = g;
                     type = SymbolRegistry.JavaPropertyDeclaration;
                     e.defineVariable(SymbolRegistry.JavaPropertyDeclaration, this);
                 }
    }
}
