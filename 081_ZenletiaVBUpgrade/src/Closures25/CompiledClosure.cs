/*
 * Holds compiled rule bodies that work on a declaration kept in the environment, with all state in
 * named environment variables rather than fields. DispatchDecl tests the value bound to Decl
 * against four patterns in order; for the last three it stores a rebuilt property form in LetDecl
 * or SetDecl. BindDecl separately builds a frame that binds Decl from a one-element list.
 * RenameDeclarationIfNeeded computes a replacement name into TmpName, and when that name is usable
 * ApplyNameToAccessors copies it into NameSymbol and onto each accessor declaration of the
 * JavaSinglePropDeclaration type. Results are streams of frames: the empty stream means no match,
 * and a result counts as false only when its head is the Globals.FALSE object.
 */
namespace Zenletia.VBUpgrade.Closures25 {
    [System.Serializable]
    public partial class CompiledClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Returns SubSignature, generating it at most once while it stays non-null. When
        /// IsMigratingUsercontrol holds FALSE, it resets SubSignature to nil even if a value was
        /// already stored. Otherwise it calls the IsNull function on the current SubSignature. Only
        /// when that answer is not FALSE does it store the result of calling GeneratePmeSignature
        /// on Self. A stored value that IsNull rejects is returned as is on later calls, so
        /// regeneration happens only after SubSignature is set to something IsNull accepts.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EnsureSubSignature(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Truth is tested by identity with Globals.FALSE on the head of each result, so any
            // other head counts as true. Example: while migrating, with SubSignature bound to nil,
            // IsNull answers non-FALSE, so GeneratePmeSignature(Self) runs and the setVariable
            // result is returned.
            return (object)env.lookupVariable(SymbolRegistry.IsMigratingUsercontrol).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.setVariable(SymbolRegistry.SubSignature, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : (object)env.lookupVariable(SymbolRegistry.IsNull).apply(env.lookupVariable(SymbolRegistry.SubSignature).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolRegistry.SubSignature) : env.setVariable(SymbolRegistry.SubSignature, env.lookupVariable(SymbolRegistry.GeneratePmeSignature).apply(env.lookupVariable(SymbolRegistry.Self).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
        }
        /// <summary>
        /// Defines TmpName as the result of calling what MUtils.the_sexecuting yields for
        /// CheckDeclCsName and the RenamingTable value, with Self and Modifiers as arguments. It
        /// forces all solutions of that define before any test reads TmpName. It returns TRUE
        /// without renaming when the name is null or equals the InteropAtoms.EmptyString atom;
        /// otherwise it hands off to ApplyNameToAccessors, which reads TmpName and so relies on
        /// this define having run.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RenameDeclarationIfNeeded(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.TmpName, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.CheckDeclCsName, env.lookupVariable(SymbolRegistry.RenamingTable)).apply(env.lookupVariable(SymbolRegistry.Self).crossCons(env.lookupVariable(SymbolRegistry.Modifiers).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // a only mirrors the FALSE assigned to b or c. b records that the name is not null,
            // and c records that it is neither null nor the empty-string atom.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a, b;
            // b becomes FALSE when IsNull answers anything but FALSE for TmpName, and TRUE
            // otherwise, so b is the inverse of the IsNull answer.
            if ((object)env.lookupVariable(SymbolRegistry.IsNull).apply(env.lookupVariable(SymbolRegistry.TmpName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                a = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                b = a;
            } else b = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable c;
            // The IsEqual comparison runs only when b is true, so a null TmpName never reaches it.
            // Example: TmpName null gives c FALSE; TmpName equal to the EmptyString atom gives c
            // FALSE; any other value gives c TRUE.
            if ((object)b.getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) if ((object)env.lookupVariable(SymbolRegistry.IsEqual).apply(env.lookupVariable(SymbolRegistry.TmpName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)InteropAtoms.EmptyString).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                a = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                c = a;
            } else c = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE; else c = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            // A FALSE c means there is nothing to rename, and TRUE is returned. Since
            // ApplyNameToAccessors can also yield TRUE, this result alone doesn't show whether a
            // rename happened.
            return (object)c.getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : ApplyNameToAccessors(env, globals);
        }
        /// <summary>
        /// Copies TmpName into NameSymbol, then calls SetName with NameSymbol on each of GetDecl,
        /// SetDecl and LetDecl, in that order, whose value passes the JavaSinglePropDeclaration
        /// type check. An accessor that fails the check is skipped and stands in as TRUE. The get
        /// and set results are forced here, while the let result is returned to the caller
        /// unforced. All three variables are read on every call, whatever the outcome of the other
        /// checks.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyNameToAccessors(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The NameSymbol assignment is forced before the SetName calls below pass NameSymbol
            // as their only argument.
            env.setVariable(SymbolRegistry.NameSymbol, env.lookupVariable(SymbolRegistry.TmpName)).forceAllSolutions();
            ((object)IsGetDeclSingleProperty(env, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.SetName, env.lookupVariable(SymbolRegistry.GetDecl)).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
            ((object)IsSetDeclSingleProperty(env, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.SetName, env.lookupVariable(SymbolRegistry.SetDecl)).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
            // Unlike the get and set statements above, this branch's result is returned without
            // forceAllSolutions.
            return (object)IsLetDeclSingleProperty(env, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.SetName, env.lookupVariable(SymbolRegistry.LetDecl)).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Reports TRUE when MatchLetDeclType yields any frame for the head of LetDecl, and FALSE
        /// when it yields the empty stream. The frame itself is discarded, so only the type test
        /// matters.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsLetDeclSingleProperty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // getHead takes the first value of the LetDecl stream, and only that value is tested.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp a = env.lookupVariable(SymbolRegistry.LetDecl).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            // Matching starts from the empty PairFrame. Failure is detected by reference
            // comparison with KStream.theEmptyStream, the failure value every matcher in this
            // class returns.
            if (!((object)(b = MatchLetDeclType(a, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// A type-only pattern: returns the incoming frame unchanged when expr has the
        /// JavaSinglePropDeclaration type, and the empty stream otherwise. It binds nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLetDeclType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolRegistry.JavaSinglePropDeclaration, expr, env, globals)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else return cframe;
        }
        /// <summary>
        /// Same test as IsLetDeclSingleProperty, applied to the head of SetDecl.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsSetDeclSingleProperty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp a = env.lookupVariable(SymbolRegistry.SetDecl).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            if (!((object)(b = MatchSetDeclType(a, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// Identical to MatchLetDeclType; the three accessor checks differ only in which variable
        /// their caller reads.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSetDeclType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolRegistry.JavaSinglePropDeclaration, expr, env, globals)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else return cframe;
        }
        /// <summary>
        /// Same test on GetDecl; ApplyNameToAccessors calls this check first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsGetDeclSingleProperty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp a = env.lookupVariable(SymbolRegistry.GetDecl).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            if (!((object)(b = MatchGetDeclType(a, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGetDeclType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolRegistry.JavaSinglePropDeclaration, expr, env, globals)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else return cframe;
        }
        /// <summary>
        /// Matches a list with exactly one element and binds Decl to that element in a new frame
        /// built on the empty PairFrame. Example: (d) yields a frame with Decl = d, while nil and
        /// (d e) both yield the empty stream. env and globals are not used.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDecl(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The ternary fails when exp is nil or when its cdr is not nil, so only a one-element
            // list gets through.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Decl, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return a;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Plain delegation; all the work is in DispatchDecl.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessDecl(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return DispatchDecl(env, globals);
        }
        /// <summary>
        /// Tries four patterns on the head of Decl, in order, each starting from the empty frame,
        /// and acts on the first that matches. Only the first frame of the winning stream is used,
        /// so other solutions of that pattern are dropped. The first pattern continues into
        /// z1141417, the next three each build a property form, and if none matches the result is
        /// nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchDecl(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp a = env.lookupVariable(SymbolRegistry.Decl).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame c = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Each success adjoins the first match frame to env, so the S6 to S9 and XSymbol
            // lookups in the branches below see that frame's bindings.
            bool d = (object)(b = z1141415(a, c, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!d) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)b.getHead());
                // Control passes to z1141417 with the extended env; no variable is set in this
                // branch.
                return z1141417(env, globals);
            } else {
                d = (object)(b = m141526(a, c, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!d) {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)b.getHead());
                    // Stores in LetDecl a PropLetMarker call whose arguments are the S6 elements
                    // followed by one SeqMarker form. That SeqMarker form holds the S7 elements, a
                    // GotoMarker form, the S8 elements, a LabelMarker form and the S9 elements.
                    // Both the goto and the label take the name that StringAppend builds from
                    // XSymbol and the RenamedSuffix atom, so the pair always shares one name. The
                    // S values are joined with crossAppend and the single forms with crossCons.
                    return env.setVariable(SymbolRegistry.LetDecl, env.lookupVariable(SymbolRegistry.PropLetMarker).apply(env.lookupVariable(SymbolRegistry.S6).crossAppend(env.lookupVariable(SymbolRegistry.SeqMarker).apply(env.lookupVariable(SymbolRegistry.S7).crossAppend(env.lookupVariable(SymbolRegistry.GotoMarker).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.XSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)InteropAtoms.RenamedSuffix).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.S8).crossAppend(env.lookupVariable(SymbolRegistry.LabelMarker).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.XSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)InteropAtoms.RenamedSuffix).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.S9).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
                } else {
                    d = (object)(b = m141634(a, c, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!d) {
                        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)b.getHead());
                        // Same construction as the LetDecl branch above, but with PropSetMarker as
                        // the outer form and SetDecl as the target. A change to the shape has to
                        // be repeated in all three builders to keep them aligned.
                        return env.setVariable(SymbolRegistry.SetDecl, env.lookupVariable(SymbolRegistry.PropSetMarker).apply(env.lookupVariable(SymbolRegistry.S6).crossAppend(env.lookupVariable(SymbolRegistry.SeqMarker).apply(env.lookupVariable(SymbolRegistry.S7).crossAppend(env.lookupVariable(SymbolRegistry.GotoMarker).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.XSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)InteropAtoms.RenamedSuffix).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.S8).crossAppend(env.lookupVariable(SymbolRegistry.LabelMarker).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.XSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)InteropAtoms.RenamedSuffix).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.S9).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
                    } else {
                        d = (object)(b = MatchPropertyForm2(a, c, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        if (!d) {
                            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)b.getHead());
                            // Identical to the m141526 branch, so the fourth pattern also writes a
                            // PropLetMarker form to LetDecl; two of the four patterns feed
                            // LetDecl.
                            return env.setVariable(SymbolRegistry.LetDecl, env.lookupVariable(SymbolRegistry.PropLetMarker).apply(env.lookupVariable(SymbolRegistry.S6).crossAppend(env.lookupVariable(SymbolRegistry.SeqMarker).apply(env.lookupVariable(SymbolRegistry.S7).crossAppend(env.lookupVariable(SymbolRegistry.GotoMarker).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.XSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)InteropAtoms.RenamedSuffix).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.S8).crossAppend(env.lookupVariable(SymbolRegistry.LabelMarker).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.XSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)InteropAtoms.RenamedSuffix).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.S9).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
                        } else {
                            // No pattern matched: the result is nil rather than the empty stream,
                            // and no variable is changed.
                            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Runs wfeFunctorCheckExpression against PropertyMarker. A non-null result is matched on
        /// its arguments by segment search; a null result fails with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertyForm2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.PropertyMarker)) != null) {
                // The checked expression is treated as a Compound, and its cdr drops the functor
                // so that only the arguments are searched.
                return MatchPropertyArguments2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the segment search with the same list as both start and end, so the first segment
        /// tried is empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertyArguments2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchPropertySegment2(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Enumerates prefixes of exp as a segment bound to S0, shortest first, and tries
        /// MatchPropertySegmentElements on the remainder. At the first split that gives solutions,
        /// it returns those solutions interleaved with a promise covering the later splits. Example
        /// with arguments (a b c): S0 = () with the rest tried from a; if that fails, S0 = (a) with
        /// the rest from b; then S0 = (a b) with the rest from c.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertySegment2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            // iseg is the fixed start and exp the moving end of the segment.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom c = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The binding holds the SegmentAtom object itself, so the setEnd calls below change
            // what S0 denotes in this frame without adding a new binding.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.S0, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)c));
            while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // An empty result means this split failed, and the loop widens the segment by one
                // element.
                bool d = (object)(b = MatchPropertySegmentElements(exp, cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!d) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable g = b;
                    CompiledClosure h = this;
                    // The id 60 and the five-element array go to GenericPromise with this object
                    // as the DelayedCallInterface. The array holds the current end, the start, the
                    // frame from before the S0 binding, env and globals, in the order the deferred
                    // call receives them.
                    int i = 60;
                    object[] e = new object[5];
                    e[0] = exp;
                    e[1] = iseg;
                    e[2] = a;
                    e[3] = env;
                    e[4] = globals;
                    // The solutions found so far are yielded through interleave, while the
                    // remaining splits sit behind the promise instead of being searched in this
                    // loop.
                    return g.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)h, i, e));
                }
                exp = exp.cdr;
                // setEnd mutates the same SegmentAtom, widening S0 to everything from iseg up to
                // the new exp.
                c.setEnd(exp);
            }
            // Reached only when exp is nil, and MatchPropertySegmentElements returns the empty
            // stream for nil. A segment that takes the whole list therefore never matches: at
            // least one element must follow S0.
            return MatchPropertySegmentElements(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the head of exp with MatchFunctorWithStart, then flatmaps each resulting frame
        /// through callback id 59, whose array holds the tail, env and globals. This lets the tail
        /// be matched once per frame. An empty exp fails at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertySegmentElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = MatchFunctorWithStart(exp.car, cframe, env, globals);
                CompiledClosure d = this;
                int e = 59;
                object[] b = new object[3];
                b[0] = exp.cdr;
                b[1] = env;
                b[2] = globals;
                return c.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)d, e, b));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry for the sequence form, starting from an empty segment just as
        /// MatchPropertyArguments2 does.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchSequenceSegment(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom c = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // Mirrors MatchPropertySegment2 but binds S5 and uses ids 58 and 57. The SegmentAtom is
            // mutated in place by setEnd, so S5 widens with each skipped element.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.S5, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)c));
            // The loop tries each split in turn, moving on to the next only when the current one
            // yields the empty stream.
            while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                bool d = (object)(b = MatchSequenceSegmentElements(exp, cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!d) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable g = b;
                    CompiledClosure h = this;
                    int i = 58;
                    object[] e = new object[5];
                    e[0] = exp;
                    e[1] = iseg;
                    e[2] = a;
                    e[3] = env;
                    e[4] = globals;
                    // The deferred call receives frame a, which lacks the S5 binding added in this
                    // method, along with the current end and the start.
                    return g.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)h, i, e));
                }
                exp = exp.cdr;
                c.setEnd(exp);
            }
            // MatchSequenceSegmentElements returns the empty stream for nil, so this call always
            // fails, and S5 can never span the entire list.
            return MatchSequenceSegmentElements(exp, cframe, env, globals);
        }
        /// <summary>
        /// Same as MatchPropertySegmentElements, except that the head is matched with
        /// MatchRestOfSequence and the tail continues through id 57 with the tail, env and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceSegmentElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = MatchRestOfSequence(exp.car, cframe, env, globals);
                CompiledClosure d = this;
                int e = 57;
                object[] b = new object[3];
                b[0] = exp.cdr;
                b[1] = env;
                b[2] = globals;
                return c.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)d, e, b));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
