/*
 * Rewrites a property's entry in a shared map by pattern-matching its current value against two
 * shapes. EvaluateRule first normalises GetModifs and defines MustRename in the environment, then
 * stores ExpandBindings' result under Name in MapSet, and finally hands the map to
 * CreatePropertyDeclarations. ExpandBindings reads the existing entry and tries two matchers in
 * turn: an empty-list test, then a segment whose last element is an eight-argument
 * PropertyModifier form. The matcher chain returns frames of bindings, or the empty stream on
 * failure, and the caller adjoins the first frame to the environment before building the result.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Closures24 {
    public partial class StreamClosure : ClosureAtom {
        /// <summary>
        /// Succeeds with the unchanged frame only when exp has the VbBlankStatement type under this
        /// environment; otherwise it returns the empty stream, meaning no match.
        /// </summary>
        public Flowable CheckTypeMatch(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (!AMHelper.isType(SymbolCatalog.VbBlankStatementSymbol, exp, env, globals)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// The steps run in order: GetModifs and MustRename must be set before ExpandBindings,
        /// whose new-entry branch reads both. MustRename keeps IsRenames when that segment is
        /// non-empty, when not migrating a user control, or when the prefixed name is not reserved.
        /// Only a reserved prefixed name yields a rename modifier built from Name plus the renamed
        /// suffix.
        /// </summary>
        public Flowable EvaluateRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            env.setVariable(SymbolCatalog.GetModifsSymbol, env.lookupVariable(SymbolCatalog.IsNewPropertyModifiersSymbol).apply(env.lookupVariable(SymbolCatalog.GetModifsSymbol).crossCons(env.lookupVariable(SymbolCatalog.ArgsSymbol).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.MustRenameSymbol, env.lookupVariable(SymbolCatalog.IsEmptySegmentSymbol).apply(env.lookupVariable(SymbolCatalog.IsRenamesSymbol).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? (object)env.lookupVariable(SymbolCatalog.IsRenamesSymbol) : (object)((env.lookupVariable(SymbolCatalog.IsMigratingUserControlSymbol).getHead() == Globals.FALSE ? (Flowable)Globals.FALSE : env.lookupVariable(SymbolCatalog.IsReservedNameSymbol).apply(env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(((Sexp)VbTokenTable.UserControlPrefixDotted).crossCons(env.lookupVariable(SymbolCatalog.NameSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals)).getHead() == Globals.FALSE ? (object)env.lookupVariable(SymbolCatalog.IsRenamesSymbol) : (object)env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.RenamesToModifierSymbol).apply(env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(SymbolCatalog.NameSymbol).crossCons(((Sexp)VbTokenTable.RenamedSuffix).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)))).forceAllSolutions();
            // The map write must finish before CreatePropertyDeclarations reads MapSet below.
            MUtils.the_sexecuting(SymbolCatalog.SetElementValueSymbol, env.lookupVariable(SymbolCatalog.MapSetSymbol)).apply(env.lookupVariable(SymbolCatalog.NameSymbol).crossCons(ExpandBindings(env, globals).crossCons(Compound.nil)), null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.CreatePropertyDeclarationsSymbol).apply(env.lookupVariable(SymbolCatalog.MapSetSymbol).crossCons(env.lookupVariable(SymbolCatalog.OldElementsSymbol).crossCons(env.lookupVariable(SymbolCatalog.RestSymbol).crossAppend(Compound.nil))), null, globals);
        }

        /// <summary>
        /// Builds the property declaration stored under Name in MapSet. With no previous entry
        /// (nil) it makes a new form from MustRename, GetModifs and two empty sequences. With an
        /// earlier form it merges into it: earlier comments come first, modifiers are joined, and
        /// the old Set and Let declarations are kept.
        /// </summary>
        public Flowable ExpandBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            // Only the first value of the lookup is used; if it is not a Sexp, keyparameter is
            // null, both matchers fail and the method throws.
            Sexp keyparameter = MUtils.the_sexecuting(SymbolCatalog.GetElementValueSymbol, env.lookupVariable(SymbolCatalog.MapSetSymbol)).apply(env.lookupVariable(SymbolCatalog.NameSymbol).crossCons(Compound.nil), null, globals).getHead() as Sexp;
            Flowable stream;
            // An empty starting frame, so the adjoined environment gains only what the matcher
            // binds.
            Frame iframe = PairFrame.nil;
            // The nil branch adds no bindings, so the new form takes its fields from the outer
            // environment, including the MustRename and GetModifs set in EvaluateRule.
            if ((stream = MatchEmptyList2(keyparameter, (Frame)iframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(stream.getHead() as Frame);
                return env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.CommentsSymbol).crossAppend(env.lookupVariable(SymbolCatalog.PropertyModifierSymbol).apply(env.lookupVariable(SymbolCatalog.MustRenameSymbol).crossCons(env.lookupVariable(SymbolCatalog.GetModifsSymbol).crossCons(env.lookupVariable(SymbolCatalog.GetTypeSymbol).crossCons(env.lookupVariable(SymbolCatalog.NameSymbol).crossCons(env.lookupVariable(SymbolCatalog.ArgListModifierSymbol).apply(env.lookupVariable(SymbolCatalog.ArgsSymbol).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.GetPropertySymbol).crossCons(env.lookupVariable(SymbolCatalog.SeqModifierSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.SeqModifierSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)))))))), null, globals).crossCons(Compound.nil)), null, globals);
            }
            // Matching binds Comments0, Renames, PropModifs, Params, SetDecl and LetDecl, which
            // shadow outer names in the adjoined environment; Name, GetType, Args and GetProperty
            // still come from the caller.
            if ((stream = MatchSegmentAtom(keyparameter, (Frame)PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(stream.getHead() as Frame);
                // The earlier Renames value is kept rather than MustRename, and the old modifiers
                // come before the new GetModifs in the joined segment.
                return env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.RemoveUnnecessaryBlankLinesSymbol).apply(env.lookupVariable(SymbolCatalog.Comments0Symbol).crossAppend(env.lookupVariable(SymbolCatalog.CommentsSymbol).crossAppend(Compound.nil)), null, globals).crossAppend(env.lookupVariable(SymbolCatalog.PropertyModifierSymbol).apply(env.lookupVariable(SymbolCatalog.RenamesSymbol).crossCons(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.PropModifsSymbol).crossAppend(env.lookupVariable(SymbolCatalog.GetModifsSymbol).crossAppend(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.GetTypeSymbol).crossCons(env.lookupVariable(SymbolCatalog.NameSymbol).crossCons(env.lookupVariable(SymbolCatalog.ArgListModifierSymbol).apply(env.lookupVariable(SymbolCatalog.ArgsSymbol).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.GetPropertySymbol).crossCons(env.lookupVariable(SymbolCatalog.SetDeclSymbol).crossCons(env.lookupVariable(SymbolCatalog.LetDeclSymbol).crossCons(Compound.nil)))))))), null, globals).crossCons(Compound.nil)), null, globals);
            }
            throw new OutOfTheLanguageException(VbTokenTable.MatchCaseMarker);
        }

        /// <summary>
        /// Only a SegmentAtom can match; its element list is searched by MatchSegmentList.
        /// </summary>
        public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (exp is SegmentAtom) {
                return MatchSegmentList((exp as SegmentAtom).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchSegmentList(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return MatchSegmentItems(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Walks exp from the start of iseg, trying at each position to match the remaining tail.
        /// Because MatchSingleElement2 accepts only a one-element tail, the match can succeed only
        /// at the last element. For [c1, c2, P], the attempts at [c1, c2, P] and [c2, P] fail, and
        /// the one at [P] succeeds with Comments0 spanning c1 and c2.
        /// </summary>
        public Flowable MatchSegmentItems(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Frame old = cframe;
            Flowable stream = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            // The segment is bound before the loop and its end is then moved with setEnd, so the
            // bound object reflects the position where matching succeeds.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Comments0Symbol, seg));
            while (exp != Compound.nil) {
                if ((stream = MatchSingleElement2(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    // The promise captures the current position, iseg and the frame as it was
                    // before Comments0 was added, so further solutions can be produced lazily
                    // after the first.
                    return stream.interleave(new GenericPromise(this, 0, new object[] { exp, iseg, old, env, globals }));
                }
                seg.setEnd(exp = exp.cdr);
            }
            // Reached only after the walk hits nil, where this call returns the empty stream.
            return MatchSingleElement2(exp, cframe, env, globals);
        }

        public Flowable MatchSingleElement2(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            // Rejects an empty list and any list with more than one element.
            if (exp == Compound.nil || exp.cdr != Compound.nil) {
                return KStream.theEmptyStream;
            }
            return MatchFunctorForm(exp.car, cframe, env, globals);
        }

        public Flowable MatchFunctorForm(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            // A non-null result means exp is a form headed by PropertyModifier, and its cdr holds
            // the arguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PropertyModifierSymbol)) != null) {
                return BindEightFieldForm((exp as Compound).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Field positions follow the form built in ExpandBindings: 0 Renames, 1 PropModifs, 4
        /// Params, 6 SetDecl and 7 LetDecl. Positions 2, 3 and 5, the type, name and getter, are
        /// skipped. Any length other than 8 fails.
        /// </summary>
        public Flowable BindEightFieldForm(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (exp.Length() == 8) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.RenamesSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.PropModifsSymbol, exp.car));
                exp = exp.cdr;
                exp = exp.cdr;
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.ParamsSymbol, exp.car));
                exp = exp.cdr;
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SetDeclSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.LetDeclSymbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Compares by reference with the shared nil, so it succeeds only for that exact object and
        /// returns the frame unchanged.
        /// </summary>
        public Flowable MatchEmptyList2(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (expr != Compound.nil) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
    }

}
