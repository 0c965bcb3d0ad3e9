/*
 * Pattern matchers and expression builders for one closure, working on s-expressions. Each Match
 * method checks, through WfeHelper.wfeFunctorCheckExpression, that an expression is headed by a
 * given keyword functor, then passes the argument list (the cdr) to an Arguments method that
 * checks the argument count and extends the frame with bindings. Every matcher returns a Flowable:
 * theEmptyStream means no match, a returned Frame stands for one solution, and longer streams are
 * carried on with flatmap or interleave into continuations built as GenericInternalFunction or
 * GenericPromise objects on this closure. ParamListType forms are matched in two ways: an ArrayRef
 * item followed by DefaultValueType items, or a first element tried as a two-argument DotType. The
 * two Build methods do not match anything; they build new expression trees from variables looked
 * up in the environment.
 */
namespace Zenletia.VBUpgrade.Closures11 {
    public partial class AmbClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Matches (ParamArrayType ...) with any number of arguments, including none, so once the
        /// functor check passes this never fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamArrayType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The check returns null when exp is not headed by the ParamArrayType functor;
            // otherwise exp is replaced by the checked compound, whose cdr is its argument list.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ParamArrayType)) != null) {
                return ParamArrayTypeArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParamArrayTypeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindParraytSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Parrayt to a SegmentAtom running from exp up to nil, so the binding covers the
        /// whole remaining argument list; for example (ParamArrayType a b) binds Parrayt to the
        /// segment (a b). The frame returned by addBinding is the single solution.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindParraytSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Parrayt, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Same shape as MatchParamArrayType, but for the AmpArray functor; the arguments end up
        /// bound to Rr.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpArray(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.AmpArray)) != null) {
                return AmpArrayArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AmpArrayArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindRrSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Rr to a segment over the whole argument list from exp to nil; an empty argument
        /// list gives an empty segment, not a failure.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRrSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Rr, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Matches (ArrayInconsistentDimensionsType x), accepting exactly one argument without
        /// binding it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArrayInconsistentDimensionsType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ArrayInconsistentDimensionsType)) != null) {
                return ArrayInconsistentDimensionsArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ArrayInconsistentDimensionsArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The test passes only when exp is non-nil and its cdr is nil, which means exactly one
            // argument: (T x) returns the frame unchanged, while (T) and (T x y) give the empty
            // stream.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches (ParamListType first item ...), where first is bound to ArrayRef and every later
        /// item must match DefaultValueType.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamListType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ParamListType)) != null) {
                return ParamListArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParamListArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // At least one argument is required; with none, the match fails before any binding is
            // made.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.ArrayRef, exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The remaining list is passed as both the cursor and iseg, so the continuation can
            // still see where the item list began.
            return ParamListLoop(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Walks the items one by one while the stream of each item match stays a single frame,
        /// threading that frame through c. When an item gives several solutions, the rest of the
        /// walk moves into continuation 18 through flatmap.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParamListLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame c = cframe;
            while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // Any item that is not a DefaultValueType form ends the loop. exp is still non-nil
                // at that point, so ParamListRestEmpty returns the empty stream, and one bad item
                // fails the whole list.
                if ((s = TryParamListItem(exp.car, c, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    return ParamListRestEmpty(exp, cframe, env, globals);
                }
                // The cursor moves on before the branch, so continuation 18 receives only the
                // items after the one just matched.
                exp = exp.cdr;
                // A single solution is taken out with getHead and cast back to Frame, which keeps
                // the loop iterative and avoids a flatmap for the common one-solution case.
                if (s.isSingletonStream()) {
                    c = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)s.getHead();
                } else {
                    return s.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 18, new object[]{exp, iseg, env, globals}));
                }
            }
            // Reached only after every item matched, so exp is nil and ParamListRestEmpty returns
            // cframe, the frame that holds the ArrayRef binding.
            return ParamListRestEmpty(exp, cframe, env, globals);
        }
        /// <summary>
        /// Each parameter-list item is currently matched only as a DefaultValueType form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryParamListItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchDefaultValueType(exp, cframe, env, globals);
        }
        /// <summary>
        /// Succeeds with cframe only when the whole list was used up (exp is nil); any leftover
        /// items give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParamListRestEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches a bare (DefaultValueType) form with no arguments; it adds no bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultValueType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.DefaultValueType)) != null) {
                return DefaultValueArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefaultValueArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A single argument is enough to fail, for example (DefaultValueType x) gives the
            // empty stream while (DefaultValueType) returns cframe.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Builds a call expression from node constructors found in env. The result has the shape
        /// Call(Dot(Call(Dot(castCall, Id(ToArrayName))), Id(GetLowerBoundName)),
        /// ForceType(LongType(), Dimension)).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildLowerBoundExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // AddImport is applied to a one-element list holding SystemLinqNamespaceName.
            // forceAllSolutions runs that stream to the end at once, for its effects, before the
            // expression is built; its result is not kept.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable s0 = env.lookupVariable(KeywordSymbols.AddImport);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound s1;
            // The one-element compound is built on first use and stored in a static
            // VisualBasicAliasTable field, so later calls reuse the same Compound object.
            if (VisualBasicAliasTable.GetLowerBoundCompound != null) s1 = VisualBasicAliasTable.GetLowerBoundCompound; else {
                s1 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VisualBasicAliasTable.SystemLinqNamespaceName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                VisualBasicAliasTable.GetLowerBoundCompound = s1;
            }
            s0.apply(s1, null, globals).forceAllSolutions();
            // Call and Dot are looked up once for the outer node and once for the inner node; both
            // lookups of each keyword read the same variable.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable outerCall = env.lookupVariable(KeywordSymbols.CallKeyword);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable outerDot = env.lookupVariable(KeywordSymbols.DotKeyword);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerCall = env.lookupVariable(KeywordSymbols.CallKeyword);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerDot = env.lookupVariable(KeywordSymbols.DotKeyword);
            // Built from the inside out: ToRes(Dictionary), then Dot(that, ResFunId), then
            // Dot(that, GenericId(CastName, Object())), then a Call with no further arguments.
            // Dictionary and ResFunId are values of variables in env, for example ones bound by an
            // earlier match.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable castCall = env.lookupVariable(KeywordSymbols.CallKeyword).apply(env.lookupVariable(KeywordSymbols.DotKeyword).apply(env.lookupVariable(KeywordSymbols.DotKeyword).apply(env.lookupVariable(KeywordSymbols.ToRes).apply(env.lookupVariable(KeywordSymbols.Dictionary).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(KeywordSymbols.ResFunId).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(KeywordSymbols.GenericIdKeyword).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VisualBasicAliasTable.CastName).crossCons(env.lookupVariable(KeywordSymbols.ObjectKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = env.lookupVariable(KeywordSymbols.IdKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound b;
            // The cache field LCaseCompound holds the one-element list with ToArrayName, filled on
            // first use like the one above.
            if (VisualBasicAliasTable.LCaseCompound != null) b = VisualBasicAliasTable.LCaseCompound; else {
                b = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VisualBasicAliasTable.ToArrayName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                VisualBasicAliasTable.LCaseCompound = b;
            }
            // Wraps castCall as Call(Dot(castCall, Id(ToArrayName))); crossCons builds each
            // argument list one element at a time, ending in nil.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable toArrayCall = innerCall.apply(innerDot.apply(castCall.crossCons(a.apply(b, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable lowerBoundId = env.lookupVariable(KeywordSymbols.IdKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound lowerBoundName;
            // The cache field LeftCompound holds the one-element list with GetLowerBoundName,
            // filled on first use.
            if (VisualBasicAliasTable.LeftCompound != null) lowerBoundName = VisualBasicAliasTable.LeftCompound; else {
                lowerBoundName = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VisualBasicAliasTable.GetLowerBoundName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                VisualBasicAliasTable.LeftCompound = lowerBoundName;
            }
            // The outer Call takes two arguments: the Dot of toArrayCall with
            // Id(GetLowerBoundName), and ForceType applied to LongType() and the current value of
            // the Dimension variable.
            return outerCall.apply(outerDot.apply(toArrayCall.crossCons(lowerBoundId.apply(lowerBoundName, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.LongType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.Dimension).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Uses the same ParamListType functor as MatchParamListType, but matches its elements
        /// through DotType and not through ArrayRef plus DefaultValueType.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamListTypeElements(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ParamListType)) != null) {
                return ParamListElementArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParamListElementArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // The first argument is tried as a DotType form. Each solution is then passed to
                // continuation 16 and after that to continuation 17, which receives the remaining
                // arguments (exp.cdr); an empty argument list fails at once.
                return TryDotType(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, new object[]{env, globals})).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new object[]{exp.cdr, env, globals}));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts exactly one argument and binds it to Dimension; this is the value
        /// BuildLowerBoundExpression later reads through the Dimension variable.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDimension(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Same one-argument test as ArrayInconsistentDimensionsArguments: the list must be
            // non-nil with a nil cdr.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Dimension, exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Builds an EqualQuery whose first operand is GetCompleteName applied to GetType applied
        /// to the Dictionary variable, both obtained with MUtils.the_sexecuting on the SymbolTable
        /// variable. The second operand is ScriptingDictionaryName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildDictionaryQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(KeywordSymbols.EqualQuery).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(KeywordSymbols.GetCompleteName, env.lookupVariable(KeywordSymbols.SymbolTable)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(KeywordSymbols.GetType, env.lookupVariable(KeywordSymbols.SymbolTable)).apply(env.lookupVariable(KeywordSymbols.Dictionary).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VisualBasicAliasTable.ScriptingDictionaryName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryDotType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return TryDotTypeLoop(exp, cframe, env, globals);
        }
        /// <summary>
        /// One DotType match is attempted, and each frame it yields is passed to continuation 14
        /// together with the original exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryDotTypeLoop(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            ret = MatchDotType(exp, cframe, env, globals);
            return ret.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[]{exp, env, globals}));
        }
        /// <summary>
        /// Binds Exp to the whole expression without checking its shape, so it always succeeds with
        /// one frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Exp, exp));
            return cframe;
        }
        /// <summary>
        /// Matches (DotType d t) and passes the argument list to DotTypeArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.DotType)) != null) {
                return DotTypeArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DotTypeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The first argument is required and is bound to Dictionary; (DotType) fails here
            // before any binding.
            bool Switch_L_1 = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!Switch_L_1) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Dictionary, exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // After the first argument is taken, exactly one must remain: (DotType d t) goes on to
            // match t, while (DotType d) and (DotType d t u) fail. On failure the frame that
            // already has the Dictionary binding is simply dropped.
            bool Switch_L_2 = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!Switch_L_2) {
                // The second argument is matched in the frame that already holds Dictionary, so
                // the argument matchers can use it.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp_value = MatchEitherArgument(exp.car, cframe, env, globals);
                return exp_value;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Tries MatchSecondArgument first and combines its solutions with those of a deferred
        /// alternative, keeping both branches open.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEitherArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The incoming frame is saved so that the deferred alternative starts from the same
            // frame the first attempt received.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame saveframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            ret = MatchSecondArgument(exp, cframe, env, globals);
            // The alternative is wrapped in GenericPromise 13 and not evaluated here, so it is
            // built only when interleave needs solutions from it.
            return ret.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 13, new object[]{exp, saveframe, env, globals}));
        }
        /// <summary>
        /// Forwards to MatchFirstArgument with the same arguments, giving it an entry point with
        /// the common matcher signature.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstArgumentDelayed(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchFirstArgument(exp, cframe, env, globals);
        }
    }
}
