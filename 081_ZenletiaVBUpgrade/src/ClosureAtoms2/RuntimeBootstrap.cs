/*
 * Sets up a runtime environment by registering closure objects, variables and a cached property
 * list, and defines a pattern-matching closure that feeds matched arguments to a target function.
 * initialize runs EvaluateBootstrapQuery first, then binds a series of closures, each picked by an
 * integer id, under catalog symbols, forcing the solutions of each definition before the next. It
 * then builds, or reuses, a static list of ActiveX common property names and binds the result of
 * applying the environment's segment function to that list. PatternMatchClosure splits an argument
 * list into a first argument, a type-checked second argument and a rest segment. On a match it
 * calls the target function, either once or per frame in stream mode; on no match it returns an
 * empty stream or the symbol, or throws.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.ClosureAtoms2 {
    [System.Serializable]
    public class RuntimeBootstrap: FileBase {
    
        /// <summary>
        /// Registers every bootstrap binding in env and returns 1. Any failure can only surface as
        /// an exception from the calls below. EvaluateBootstrapQuery runs first, so the variables
        /// it defines, such as the depth-first evaluation closures, exist before any closure below
        /// is created. Each defineVariable result is cast to Sexp and has all its solutions forced
        /// immediately, so definitions take effect in the written order.
        /// </summary>
        public  int initialize(Environment env, Globals globals) {
            EvaluateBootstrapQuery(env, globals).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.ProcessPropsSymbol,new ListClosure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.ProcessPropsSymbol,new SqlQueryClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.ProcessPropsSymbol,new SqlQueryClosure(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.ProcessPropsSymbol,new SqlQueryClosure(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.ProcessPropsSymbol,new SqlQueryClosure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.ProcessPropsSymbol,new RuleClosure2(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.ProcessPropsSymbol,new RuleClosure2(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.ProcessPropsSymbol,new RuleClosure2(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.ProcessFontPropertySymbol,new RuleClosure2(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.ProcessFontPropertySymbol,new PatternClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.ProcessFontStyleSymbol,new PatternClosure(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.CheckFontNameSymbol,new PatternClosure(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.CheckFontNameSymbol,new PatternClosure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.CheckFontNameSymbol,new SpecialFormClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.CheckFontNameSymbol,new SpecialFormClosure(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.CheckDefaultSizeSymbol,new SpecialFormClosure(2, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.CheckDefaultSizeSymbol,new SpecialFormClosure(3, env, globals))).forceAllSolutions();
            // The default font name, the unsupported-font macro and the closure chain are set up
            // after all the font-check rules are registered, and before the pretranslated template
            // is registered.
            // The template for PretranslatedExpSymbol is registered before the procedure closure
            // is defined under the same symbol.
            TemplateRegistrar.Define(SymbolCatalog.PretranslatedExpSymbol, env, globals).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.PretranslatedExpSymbol,new ProcedureClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.ProcessFontPropsSymbol,new ProcedureClosure(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.DivideForm2Symbol,new ProcedureClosure(2, env, globals))).forceAllSolutions();
            // Segment must already be bound in env, since it is applied to the property list
            // further down. EvaluateBootstrapQuery depends on the same binding.
            Flowable segment = env.lookupVariable(SymbolCatalog.SegmentSymbol);
            // ReservedCompound1 is a static cache shared by every call of initialize. The list is
            // built only when the cache is still null, and later calls reuse the stored compound.
            Compound activeXProperties = SerializedPropertyTable.ReservedCompound1;
            if ((object)activeXProperties == null) {
                // Nineteen property names. Their order in this array becomes their order in the
                // resulting list.
                Sexp[] propertyNames = new Sexp[] {
                    SerializedPropertyTable.AlignName,
                    SerializedPropertyTable.ArrayElementsName,
                    SerializedPropertyTable.CausesValidationName,
                    SerializedPropertyTable.DataSourceName,
                    SerializedPropertyTable.DataFieldName,
                    SerializedPropertyTable.HeightName,
                    SerializedPropertyTable.LeftName,
                    SerializedPropertyTable.TabIndexName,
                    SerializedPropertyTable.ToolTipTextName,
                    SerializedPropertyTable.TopName,
                    SerializedPropertyTable.VisibleName,
                    SerializedPropertyTable.WidthName,
                    SerializedPropertyTable.ForeColorName,
                    SerializedPropertyTable.CaptionName,
                    SerializedPropertyTable.AlignmentName,
                    SerializedPropertyTable.TabStopName,
                    SerializedPropertyTable.TagName,
                    SerializedPropertyTable.HasResourcesMarker,
                    SerializedPropertyTable.HelpContextIdName
                };
                // Starting from the nil compound makes the finished list a proper list that ends
                // in nil.
                activeXProperties = (Compound)Compound.nil;
                // Walking the array from last to first and consing each name keeps the array
                // order. For example, with names A, B, C the list goes nil, then (C), then (B C),
                // then (A B C).
                for (int i = propertyNames.Length - 1; i >= 0; i--) {
                    activeXProperties = new Compound(propertyNames[i], activeXProperties);
                }
                // Storing the built list means the array and list are built at most once while the
                // cache stays set.
                SerializedPropertyTable.ReservedCompound1 = activeXProperties;
            }
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.ActiveXCommonPropertiesSymbol,segment.apply(activeXProperties, null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.IsActiveXCommonPropertySymbol,new ProcedureClosure(3, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.IsActiveXCommonPropertySymbol,new RuleClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.DivideFormSymbol,new RuleClosure(1, env, globals))).forceAllSolutions();
            // The constant 1 is the only return value. Callers learn nothing more from it than
            // that initialization finished without throwing.
            return 1;
        }
        
        /// <summary>
        /// Binds DeffIdentationSymbol to the empty-name value and EvalDepthFirstSymbol to
        /// ListClosure ids 0 and 1, in that order. It returns the result of applying the
        /// environment's Segment function to an empty list. initialize forces all solutions of this
        /// returned value.
        /// </summary>
        public Flowable EvaluateBootstrapQuery(Environment env, Globals globals) {
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.DeffIdentationSymbol,SerializedPropertyTable.EmptyName)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.EvalDepthFirstSymbol,new ListClosure(0, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.EvalDepthFirstSymbol,new ListClosure(1, env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Compound.nil).forceAllSolutions();
            // Segment is looked up at this point, so it must already be defined in env when the
            // bootstrap query runs. The null second argument to apply means no mode symbol is
            // given.
            return env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals);
        }
    }
}


namespace Zenletia.VBUpgrade.Closures27 {
    /// <summary>
    /// A closure whose apply matches arguments of the form (first second rest...). It then calls
    /// the function bound to TargetFunctionSymbol with the second argument first, the first
    /// argument next, and the rest after them.
    /// </summary>
    [System.Serializable]
    public class PatternMatchClosure: ClosureAtom {
        /// <summary>
        /// Only env is stored, through the base constructor. closureid selects the branch taken in
        /// apply.
        /// </summary>
        public PatternMatchClosure(int cid, Environment env, Globals globals): base(env) {
            closureid = cid;
        }
        /// <summary>
        /// apply has a branch only for id 0.
        /// </summary>
        public int closureid = 0;
    
        /// <summary>
        /// Binds FirstArgSymbol to the first element and SecondArgSymbol to the second, but only if
        /// the second passes the type check for SecondArgTypeSymbol. The rest is bound as a
        /// segment. For example, (a 5 x y) yields First=a, Second=5, Rest=(x y), provided 5 passes
        /// the type check. An empty list, a one-element list or a failed type check returns the
        /// shared empty stream, which apply treats as no match.
        /// </summary>
        public Flowable MatchHead(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil)) {
                cframe = cframe.addBinding(new Binding(Symbols.FirstArgSymbol, exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            if (!(exp == Compound.nil)) {
                if (!(AMHelper.isType(Symbols.SecondArgTypeSymbol,exp.car,env,globals))) {
                    return KStream.theEmptyStream;
                }
                cframe = cframe.addBinding(new Binding(Symbols.SecondArgSymbol,exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            // The remaining list, possibly nil, goes in as both the segment and the start
            // position.
            return BuildSegmentFrame(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Wraps whatever is left of the argument list in a SegmentAtom bound to RestArgsSymbol.
        /// The extended frame itself is returned as the single match result that apply reads with
        /// getHead.
        /// </summary>
        public Flowable BuildSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return
                cframe = cframe.addBinding(new Binding(Symbols.RestArgsSymbol,new SegmentAtom(exp,Compound.nil)));
        }

        /// <summary>
        /// Looks up the three bound arguments in an environment already extended with the match
        /// frame. It builds the call list by consing Second onto First consed onto the rest
        /// appended to nil. With First=a, Second=5 and Rest=(x y), TargetFunction receives (5 a x
        /// y). The null expression argument means the target runs in direct mode.
        /// </summary>
        public Flowable ApplyTemplate(Environment env, Globals globals) {
            return
                env.lookupVariable(Symbols.TargetFunctionSymbol).apply(env.lookupVariable(Symbols.SecondArgSymbol).crossCons(env.lookupVariable(Symbols.FirstArgSymbol).crossCons(env.lookupVariable(Symbols.RestArgsSymbol).crossAppend(Compound.nil))), null, globals);
        }

        /// <summary>
        /// Continuation used by flatmap in stream mode. Label 0 is the only label. state[0] carries
        /// the globals captured when apply created the GenericInternalFunction.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable toReturn = null;
    
            switch (label) {
                case 0: {
                    // arg's head is a match frame. The extended environment is stored in the
                    // static InternalFunction.addjoinresult before being used, so it is shared
                    // state across calls.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    toReturn = ApplyTemplate(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                }
            }
            return toReturn;
        }

        /// <summary>
        /// exp acts as a mode flag. StreamModeSymbol asks for a stream of results, and anything
        /// else asks for a direct result. When nothing matches, exp also decides what is returned.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable toReturn = null;
            Flowable atEnv = null;
            switch (closureid) {
                case 0 : {
                    atEnv = MatchHead(args, env, globals);
                    // Compared by reference, because MatchHead signals failure with the shared
                    // empty stream instance.
                    if (!(atEnv == KStream.theEmptyStream)) {
                        if (!(exp == Symbols.StreamModeSymbol)) {
                            // In direct mode only the head frame of the match is used to build the
                            // call.
                            toReturn = ApplyTemplate(env.adjoin((Frame)atEnv.getHead()),globals);
                        } else {
                            // In stream mode each match frame is passed through call label 0, and
                            // the results are flattened into one stream.
                            toReturn = atEnv.flatmap(new GenericInternalFunction (this, 0, new object[] { globals }));
                        }
                    }
                    break;
                }
            }
            // No-match handling. Stream mode yields the empty stream, and a symbol mode value is
            // returned unchanged. Any other mode value raises OutOfTheLanguageException carrying
            // exp.
            if (atEnv == KStream.theEmptyStream) {
                if (exp == Symbols.StreamModeSymbol) {
                    toReturn = KStream.theEmptyStream;
                } else if (exp is SymbolAtom) {
                    toReturn = exp;
                } else {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return toReturn;
        }
        /// <summary>
        /// Makes a copy with the same closureid bound to a different environment. Globals is passed
        /// as null because the constructor does not keep it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return
                new PatternMatchClosure(closureid, env, null);
        }
    }
}
