/*
 * Two closure atoms, PageCache and EntryCache, each hold four interpreted predicates, and the
 * integer closureid given at construction picks one of them. Every call goes through apply. A
 * Match...Args method checks the argument list against a fixed shape and returns either a binding
 * frame or the empty stream. On success the frame is adjoined to the captured environment, and the
 * chosen body then runs by looking up helper functions in that environment and applying them to
 * cons-built argument lists. When matching fails, apply returns the empty stream, returns the call
 * expression, or throws, depending on that expression.
 */
using System;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq
{
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.utils;
    /// <summary>
    /// Dispatch by closureid is 3 for the virtual control array test, 2 for the class module test,
    /// 1 for the form test and 0 for the user control test. Each test binds its single argument
    /// under a fixed symbol before it evaluates.
    /// </summary>
    [Serializable]
    public class PageCache : ClosureAtom
    {
        /// <summary>
        /// Accepts only a one-element argument list and binds that element to ControlCompleteName
        /// in a fresh frame. Zero arguments, or two or more, give the empty stream, which apply
        /// treats as a failed match.
        /// </summary>
        public Flowable MatchIsVirtualControlArrayArgs(Compound exp, Environment env, Globals globals)
        {
            Frame res = PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                res = res.addBinding(new Binding(SymbolCatalog.ControlCompleteName, (Flowable)exp.car));
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return res;
        }

        /// <summary>
        /// Forwards to the body. apply calls it with an environment already extended by the
        /// argument frame, so ControlCompleteName can be looked up.
        /// </summary>
        public Flowable IsVirtualControlArray(Environment env, Globals globals)
        {
            return IsVirtualControlArrayBody(env, globals);
        }

        public Flowable IsVirtualControlArrayBody(Environment env, Globals globals)
        {
            // Builds the call GetDotType2(TypeType(GetLeftSide(name)), IdType(GetRightSide(name)),
            // FALSE). GetDotType2 is fetched from the symbol table global and the other helpers
            // from the environment. The code then takes the head of the returned stream.
            Sexp sexp = (MUtils.the_sexecuting(SymbolCatalog.GetDotType2, env.lookupVariable(SymbolCatalog.SymbolTableGlobal)).apply(env.lookupVariable(SymbolCatalog.TypeType).apply(env.lookupVariable(SymbolCatalog.GetLeftSide).apply(env.lookupVariable(SymbolCatalog.ControlCompleteName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdType).apply(env.lookupVariable(SymbolCatalog.GetRightSide).apply(env.lookupVariable(SymbolCatalog.ControlCompleteName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(((Sexp)Globals.FALSE).crossCons(Compound.nil))), null, globals).getHead());
            Flowable clause = null;
            // Matching starts from an empty frame, so afterwards only the bindings added by
            // MatchTypeSym are available.
            Frame localenv = PairFrame.nil;
            // The looked-up type must be a TypeType term with at least one argument. Otherwise the
            // predicate answers FALSE.
            if ((clause = MatchTypeSym(sexp, localenv, env, globals)) != KStream.theEmptyStream)
            {
                // The first matching frame binds Name, Params and TypeSym. Adjoining it makes
                // TypeSym visible to the lookup below.
                env = env.adjoin(clause.getHead() as Frame);
                // Asks the symbol table whether the complete name of the matched type extends
                // VirtualControlArrayPath, and returns that result stream as it is.
                return (MUtils.the_sexecuting(SymbolCatalog.TypeExtends, env.lookupVariable(SymbolCatalog.SymbolTableGlobal)).apply(MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.SymbolTableGlobal)).apply(env.lookupVariable(SymbolCatalog.TypeSym).crossCons(Compound.nil), null, globals).crossCons(((Sexp)TyperConstants.VirtualControlArrayPath).crossCons(Compound.nil)), null, globals));
            }
            return (Globals.FALSE);
        }

        /// <summary>
        /// Matches in two stages. The pattern step binds Name and Params. flatmap then applies the
        /// internal function with label 0, which goes through call to BindTypeSym and records the
        /// whole expression as TypeSym. The state array order exp, env, globals must match the
        /// casts in call.
        /// </summary>
        public Flowable MatchTypeSym(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable exps = null;
            exps = MatchTypePattern(exp, cframe, env, globals);
            return (exps.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals })));
        }

        /// <summary>
        /// Binds TypeSym to the entire matched term rather than to a part of it, so the full type
        /// term can later be passed to GetCompleteName.
        /// </summary>
        public Flowable BindTypeSym(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeSym, (Flowable)exp));
            return (cframe);
        }

        public Flowable MatchTypePattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression returns null when exp is not headed by TypeType. On
            // success its result replaces exp and is treated as a Compound whose cdr holds the
            // arguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.TypeType)) != null)
            {
                return (MatchTypeArgs(((Compound)exp).cdr, cframe, env, globals));
            }
            else
            {
                return (KStream.theEmptyStream);
            }

        }

        public Flowable MatchTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The first argument becomes Name and is consumed. An empty argument list fails the
            // match.
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Name, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // Everything after Name, possibly nothing, becomes Params. For a type term with
            // arguments x y z, Name is x and Params is the segment y z. With only x, Params covers
            // the empty list.
            return BindParams(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Wraps the remaining list in a SegmentAtom that ends at nil, so Params stands for a run
        /// of arguments rather than a single element.
        /// </summary>
        public Flowable BindParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return (cframe)
                .addBinding(new Binding(SymbolCatalog.Params, new SegmentAtom(exp, Compound.nil)))
            ; }

        /// <summary>
        /// Callback entry for GenericInternalFunction. Label 0 unpacks the state captured in
        /// MatchTypeSym and takes the frame passed as arg. Any other label returns null.
        /// </summary>
        public override Flowable call(int @label, object[] state, Sexp arg)
        {
            Flowable exps = null;
            switch (@label)
            {
                case 0:
                    {
                        exps = BindTypeSym((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    }
                    break;
            }
            return exps;
        }

        /// <summary>
        /// Selects which of the four predicates apply runs. It is set once in the constructor and
        /// carried over by getcopy.
        /// </summary>
        public int closureid = 0;
        public PageCache(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Matches args for the selected predicate, adjoins the resulting frame to the captured env
        /// and returns the predicate's result. An id outside 0 to 3 leaves tmp and ret null, so
        /// null is returned and the fallback is skipped.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable ret = null, tmp = null;
            switch (closureid)
            {
                case 3:
                    if ((tmp = MatchIsVirtualControlArrayArgs(args, env, globals)) != KStream.theEmptyStream)
                    {
                        ret = IsVirtualControlArray(env.adjoin(tmp.getHead() as Frame), globals);
                    }
                    break;

                case 2:
                    if ((tmp = MatchIsClassModuleArgs(args, env, globals)) != KStream.theEmptyStream)
                    {
                        ret = IsClassModule(env.adjoin(tmp.getHead() as Frame), globals);
                    }
                    break;

                case 1:
                    if ((tmp = MatchIsFormArgs(args, env, globals)) != KStream.theEmptyStream)
                    {
                        ret = IsForm(env.adjoin(tmp.getHead() as Frame), globals);
                    }
                    break;

                case 0:
                    if ((tmp = MatchIsUserControlArgs(args, env, globals)) != KStream.theEmptyStream)
                    {
                        ret = IsUserControlClass(env.adjoin(tmp.getHead() as Frame), globals);
                    }
                    break;

            }
            // Fallback taken when the argument list has the wrong shape.
            if (tmp == KStream.theEmptyStream)
            {
                // When the call came through CallXOperator, a failed match yields the empty
                // stream, so the caller gets no solutions.
                if (exp == SymbolCatalog.CallXOperator)
                {
                    ret = KStream.theEmptyStream;
                }
                else
                {
                    // A symbol is returned unchanged as the result. Any other expression cannot be
                    // handled here and raises OutOfTheLanguageException carrying that expression.
                    if (exp is SymbolAtom)
                    {
                        ret = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return ret;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // globals is passed as null. The constructor never stores it, so the copy differs from
            // the original only in its environment.
            return new PageCache(closureid, (env), (null));
        }

        /// <summary>
        /// Same one-argument rule as the other matchers, binding ClassName.
        /// </summary>
        public Flowable MatchIsClassModuleArgs(Compound exp, Environment env, Globals globals)
        {
            Frame res = PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                res = res.addBinding(new Binding(SymbolCatalog.ClassName, (Flowable)exp.car));
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return res;
        }

        public Flowable IsClassModule(Environment env, Globals globals)
        {
            // Looks ClassName up in the ClassModules table with GetHash and tests the result with
            // IsNull. A non-FALSE head from IsNull means the name is absent and gives FALSE;
            // otherwise the answer is TRUE.
            if ((env.lookupVariable(SymbolCatalog.IsNull).apply(env.lookupVariable(SymbolCatalog.GetHash).apply(env.lookupVariable(SymbolCatalog.ClassName).crossCons(env.lookupVariable(SymbolCatalog.ClassModules).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE))
            {
                return (Globals.FALSE);
            }
            return (Globals.TRUE);
        }

        public Flowable MatchIsFormArgs(Compound exp, Environment env, Globals globals)
        {
            Frame res = PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                res = res.addBinding(new Binding(SymbolCatalog.ClassName, (Flowable)exp.car));
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return res;
        }

        public Flowable IsForm(Environment env, Globals globals)
        {
            // Same lookup as IsClassModule, but against FormsTable: a name that is present gives
            // TRUE and an absent one gives FALSE.
            if ((env.lookupVariable(SymbolCatalog.IsNull).apply(env.lookupVariable(SymbolCatalog.GetHash).apply(env.lookupVariable(SymbolCatalog.ClassName).crossCons(env.lookupVariable(SymbolCatalog.FormsTable).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE))
            {
                return (Globals.FALSE);
            }
            return (Globals.TRUE);
        }

        public Flowable MatchIsUserControlArgs(Compound exp, Environment env, Globals globals)
        {
            Frame res = PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                res = res.addBinding(new Binding(SymbolCatalog.ClassName, (Flowable)exp.car));
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return res;
        }

        public Flowable IsUserControlClass(Environment env, Globals globals)
        {
            // Turns ClassName into a type with TypeType and hands it to IsUserControl. That stream
            // is returned unchanged rather than being normalised to TRUE or FALSE.
            return (env.lookupVariable(SymbolCatalog.IsUserControl).apply(env.lookupVariable(SymbolCatalog.TypeType).apply(env.lookupVariable(SymbolCatalog.ClassName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))
                ; }

    }

    /// <summary>
    /// Same dispatch scheme as PageCache: 3 is the event declaration, 2 the property Set check, 1
    /// the property Get check and 0 the property Let check.
    /// </summary>
    [Serializable]
    public class EntryCache : ClosureAtom
    {
        public Flowable MatchEventDeclarationArgs(Compound exp, Environment env, Globals globals)
        {
            Frame res = PairFrame.nil;
            // Requires exactly two arguments, bound in order to Name and Args. The final cdr step
            // leaves exp past the end of the list, and it is not read again.
            if (exp.Length() == 2)
            {
                res = res.addBinding(new Binding(SymbolCatalog.Name, (Flowable)exp.car));
                exp = exp.cdr;
                res = res.addBinding(new Binding(SymbolCatalog.Args, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return res;
        }

        public Flowable EventDeclaration(Environment env, Globals globals)
        {
            // Sets CurrentModuleName to the module name global evaluated in the typer environment,
            // then calls forceAllSolutions on the result. This statement completes before the
            // query below is built and run.
            env.setVariable(SymbolCatalog.CurrentModuleName, env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.ModuleNameGlobal).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            // Args is evaluated in env.optimize(). The event name and the evaluated arguments then
            // go to EventDeclarationQuery, whose stream is returned.
            return (env.lookupVariable(SymbolCatalog.EventDeclarationQuery).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.Args).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals))
                ; }

        /// <summary>
        /// Takes one argument, bound as CompleteName. The Get and Let matchers keep the same rule.
        /// </summary>
        public Flowable MatchHasPropSetArgs(Compound exp, Environment env, Globals globals)
        {
            Frame res = PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                res = res.addBinding(new Binding(SymbolCatalog.CompleteName, (Flowable)exp.car));
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return res;
        }

        public Flowable HasPropSet(Environment env, Globals globals)
        {
            // Calls HashMultiElemIncludes with IsPropWithSet, CompleteName and PropertiesTable.
            // HasPropGet and HasPropLet differ only in the predicate passed first.
            return (env.lookupVariable(SymbolCatalog.HashMultiElemIncludes).apply(env.lookupVariable(SymbolCatalog.IsPropWithSet).crossCons(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(env.lookupVariable(SymbolCatalog.PropertiesTable).crossCons(Compound.nil))), null, globals))
                ; }

        public Flowable MatchHasPropGetArgs(Compound exp, Environment env, Globals globals)
        {
            Frame res = PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                res = res.addBinding(new Binding(SymbolCatalog.CompleteName, (Flowable)exp.car));
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return res;
        }

        public Flowable HasPropGet(Environment env, Globals globals)
        {
            return (env.lookupVariable(SymbolCatalog.HashMultiElemIncludes).apply(env.lookupVariable(SymbolCatalog.IsPropWithGet).crossCons(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(env.lookupVariable(SymbolCatalog.PropertiesTable).crossCons(Compound.nil))), null, globals))
                ; }

        public Flowable MatchHasPropLetArgs(Compound exp, Environment env, Globals globals)
        {
            Frame res = PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                res = res.addBinding(new Binding(SymbolCatalog.CompleteName, (Flowable)exp.car));
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return res;
        }

        public Flowable HasPropLet(Environment env, Globals globals)
        {
            return (env.lookupVariable(SymbolCatalog.HashMultiElemIncludes).apply(env.lookupVariable(SymbolCatalog.IsPropWithLet).crossCons(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(env.lookupVariable(SymbolCatalog.PropertiesTable).crossCons(Compound.nil))), null, globals))
                ; }

        public int closureid = 0;
        public EntryCache(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Same match-then-evaluate flow and failure fallback as PageCache.apply. Event
        /// declarations take two arguments and the property checks take one.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable ret = null, tmp = null;
            switch (closureid)
            {
                case 3:
                    if ((tmp = MatchEventDeclarationArgs(args, env, globals)) != KStream.theEmptyStream)
                    {
                        ret = EventDeclaration(env.adjoin(tmp.getHead() as Frame), globals);
                    }
                    break;

                case 2:
                    if ((tmp = MatchHasPropSetArgs(args, env, globals)) != KStream.theEmptyStream)
                    {
                        ret = HasPropSet(env.adjoin(tmp.getHead() as Frame), globals);
                    }
                    break;

                case 1:
                    if ((tmp = MatchHasPropGetArgs(args, env, globals)) != KStream.theEmptyStream)
                    {
                        ret = HasPropGet(env.adjoin(tmp.getHead() as Frame), globals);
                    }
                    break;

                case 0:
                    if ((tmp = MatchHasPropLetArgs(args, env, globals)) != KStream.theEmptyStream)
                    {
                        ret = HasPropLet(env.adjoin(tmp.getHead() as Frame), globals);
                    }
                    break;

            }
            // A failed match for any id ends here. For example, HasPropGet called with two names
            // returns the empty stream under CallXOperator, and otherwise returns the call
            // expression when it is a symbol.
            if (tmp == KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.CallXOperator)
                {
                    ret = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom)
                    {
                        ret = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return ret;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // A copy keeps closureid, and globals is dropped as in PageCache.
            return new EntryCache(closureid, (env), (null));
        }

    }

}
