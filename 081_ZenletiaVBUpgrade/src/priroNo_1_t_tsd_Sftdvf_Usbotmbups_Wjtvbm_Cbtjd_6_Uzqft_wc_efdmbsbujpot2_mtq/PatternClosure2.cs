/*
 * Provides four callable bodies for a pattern-matching evaluator, chosen in apply by closureid:
 * deciding whether a declaration needs a default initial value, returning the variable name,
 * turning an initial value into an expression, and choosing a non-conflicting target name. Each
 * matcher checks an s-expression by functor and argument count, adds bindings to a Frame, and
 * returns KStream.theEmptyStream on failure; a successful frame is adjoined to the environment so
 * later lookups see its bindings. Multi-step matches and or-chains continue through
 * GenericInternalFunction and GenericPromise objects whose numeric label and captured state are
 * routed back through call. Shared inputs and outputs are environment variables keyed by
 * UpgradeSymbols.
 */
using System;
using VbLiteralAtoms = Zenletia.VBUpgrade.Declarations.VbLiteralAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot2_mtq
{
    /// <summary>
    /// A closure whose behavior is fixed by closureid when it is built; apply selects one of four
    /// bodies, and call resumes the continuations those bodies schedule. closureid is the only
    /// field declared here, so getcopy can rebuild an instance from it and a given environment.
    /// </summary>
    [Serializable]
    public class PatternClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Computes the target name for VarName and stores it in ResultSymbol. When IsRenames is
        /// empty, the name comes from a ranked series of rules; otherwise it comes from the first
        /// renames entry. Either way, a final keyword-conflict check may append RenamedSuffix, so a
        /// name taken from the renames list is also guarded. The method returns a fresh lookup of
        /// ResultSymbol rather than the local, so that adjusted value is what the caller gets.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildResultName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable name;
            // IsEmptySegment is applied to IsRenames. A non-FALSE head means no explicit renames
            // were given, so the rules below run; otherwise the else branch reads the first
            // renames entry.
            if (env.lookupVariable(UpgradeSymbols.IsEmptySegment).apply(env.lookupVariable(UpgradeSymbols.IsRenames).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable webClassItem;
                // The web-class check runs only while IsMigratingWebClass is set. Outside that
                // mode webClassItem is FALSE, so the first rule cannot fire.
                if (env.lookupVariable(UpgradeSymbols.IsMigratingWebClass).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    // Forms an or. VerifyWcWord(VarName) is tried first, and label 11 routes each
                    // of its values to OrIsWebItemProperty, which consults the web item property
                    // table only when that value is FALSE. A symbolic value there raises an error
                    // instead of counting as either outcome.
                    webClassItem = env.lookupVariable(UpgradeSymbols.VerifyWcWord).apply(env.lookupVariable(UpgradeSymbols.VarName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
                        .flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] { env, globals }));
                }
                else {
                    webClassItem = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
                // Rule one: a web-class word or web item property gets RenamedSuffix appended. For
                // example, VarName V becomes StringAppend(V, RenamedSuffix).
                if (webClassItem.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    name = env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.VarName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.RenamedSuffix).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                }
                else if (env.lookupVariable(UpgradeSymbols.IsDuplicateElementWithContainer).apply(env.lookupVariable(UpgradeSymbols.VarName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    // Rule two, tried only when rule one fails: a name flagged by
                    // IsDuplicateElementWithContainer is prefixed with the current module. For
                    // example, module M and variable V give StringAppend(M, UnderscoreAtom, V).
                    name = env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.CurrentModuleName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.UnderscoreAtom).crossCons(env.lookupVariable(UpgradeSymbols.VarName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
                }
                else {
                    // Start of a three-way or for rule three. The first operand short-circuits:
                    // when GenerateCsharp is FALSE, IsEqual against ProcessingTypeDeclName is
                    // never applied and the operand is simply FALSE.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable sameAsTypeDecl = env.lookupVariable(UpgradeSymbols.GenerateCsharp).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                        ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                        : env.lookupVariable(UpgradeSymbols.IsEqual).apply(env.lookupVariable(UpgradeSymbols.ProcessingTypeDeclName).crossCons(env.lookupVariable(UpgradeSymbols.VarName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                    // Label 9 chains OrSameAsModuleName, which chains OrSameAsEnumModule through
                    // label 8. The test is true when VarName equals the type declaration being
                    // processed (only when generating C#), equals CurrentModuleName, or names an
                    // enum whose module, taken as the left side of its complete name, equals
                    // CurrentModuleName. Each later operand is evaluated only if the earlier ones
                    // gave FALSE.
                    if (sameAsTypeDecl.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { env, globals })).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                        // Rule three applies the same suffix transform as rule one.
                        name = env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.VarName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.RenamedSuffix).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                    }
                    else if (env.lookupVariable(UpgradeSymbols.ProcessingTypeDecl).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                        && env.lookupVariable(UpgradeSymbols.IsKeywordInConflictInContext).apply(env.lookupVariable(UpgradeSymbols.VarName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                        && env.lookupVariable(UpgradeSymbols.IsMigratingUserControl).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                        // Rule four applies only outside a type declaration and outside
                        // user-control migration. There, a VarName that
                        // IsKeywordInConflictInContext reports as conflicting is passed to
                        // RsGetRenamedIdentifier. The three conditions are joined with &&, so the
                        // keyword check is skipped entirely while ProcessingTypeDecl is set.
                        name = env.lookupVariable(UpgradeSymbols.RsGetRenamedIdentifier).apply(env.lookupVariable(UpgradeSymbols.VarName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                    }
                    else {
                        // No rule applied, so the name is kept unchanged.
                        name = env.lookupVariable(UpgradeSymbols.VarName);
                    }
                }
            }
            else {
                // Explicit renames exist, so the name is the NewName argument of the first renames
                // entry. An entry of the wrong shape throws rather than falling back to the rules
                // above.
                name = GetRenamedFromRenames(env, globals);
            }
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.ResultSymbol, name)).forceAllSolutions();
            // Checks the chosen name a second time, after the definition above has been forced, so
            // this lookup reads ResultSymbol. A name that still conflicts with a keyword gets
            // RenamedSuffix appended. This includes names produced by RsGetRenamedIdentifier or
            // read from renames. The suffix is appended at most once here; the check is not
            // repeated on the new name.
            if (env.lookupVariable(UpgradeSymbols.IsKeywordInConflictInContext).apply(env.lookupVariable(UpgradeSymbols.ResultSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                env.setVariable(UpgradeSymbols.ResultSymbol, env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.ResultSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.RenamedSuffix).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            }
            return env.lookupVariable(UpgradeSymbols.ResultSymbol);
        }
        /// <summary>
        /// Second operand of the web-item or, reached through label 11. A FALSE from VerifyWcWord
        /// falls through to IsWebItemProperty, whose result passes through label 10; any other
        /// constant is returned as the value of the or. A symbolic argument cannot be decided, so
        /// an UnknownErrorException is thrown. OrSameAsModuleName and OrSameAsEnumModule follow the
        /// same three-way shape.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OrIsWebItemProperty(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                return IsWebItemProperty(env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] { env, globals }));
            }
            return arg;
        }
        /// <summary>
        /// Returns TRUE when GetHash finds VarName in WebItemProperties with a non-empty segment as
        /// its value, and FALSE otherwise. The matcher builds Elem1 and Elems bindings in a fresh
        /// frame, but only the success or failure of the match is used.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsWebItemProperty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the head of the lookup result is examined, so any further values GetHash yields
            // are not considered.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp bindings = env.lookupVariable(UpgradeSymbols.GetHash).apply(env.lookupVariable(UpgradeSymbols.VarName).crossCons(env.lookupVariable(UpgradeSymbols.WebItemProperties).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.environments.Frame bindingframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (MatchWebItemSegment(bindings, bindingframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// Accepts only a SegmentAtom and matches its element list. Any other value fails with the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWebItemSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                return MatchWebItemElements(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires at least one element. The first element is bound to Elem1 and the remainder,
        /// possibly empty, to Elems. An empty segment fails, which makes IsWebItemProperty answer
        /// FALSE. For example, a segment (a b c) binds Elem1 to a and Elems to the segment (b c).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWebItemElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Elem1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindRemainingElems(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Elems to a new SegmentAtom that runs from exp to the end of the list. Binding a
        /// tail cannot fail, so the extended frame is returned as the single solution.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingElems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Elems, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Final step of the web-item or, reached through label 10. FALSE stays FALSE, any other
        /// constant is returned unchanged, and a symbolic value throws like the other continuation
        /// steps.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable WebItemPropertyResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else {
                return arg;
            }
        }
        /// <summary>
        /// Second operand of rule three's or, reached through label 9. When the type-declaration
        /// comparison gave FALSE, it compares CurrentModuleName with VarName and continues through
        /// label 8 to the enum-module test. A non-FALSE argument is returned at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OrSameAsModuleName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                return env.lookupVariable(UpgradeSymbols.IsEqual).apply(env.lookupVariable(UpgradeSymbols.CurrentModuleName).crossCons(env.lookupVariable(UpgradeSymbols.VarName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
                    .flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { env, globals }));
            }
            return arg;
        }
        /// <summary>
        /// Third operand of rule three's or, reached through label 8, and used only when the
        /// earlier tests were FALSE. It gets the type of VarName with TypeMarker; a non-enum type
        /// makes the operand FALSE. For an enum, GetCompleteNameSafe on SymbolTableMap resolves the
        /// complete name, GetLeftSide takes its left part, and IsEqual compares that with
        /// CurrentModuleName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OrSameAsEnumModule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                // The conditional operator keeps the complete-name lookup from running at all when
                // IsEnum gives FALSE.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable enumModule = env.lookupVariable(UpgradeSymbols.IsEnum).apply(env.lookupVariable(UpgradeSymbols.TypeMarker).apply(env.lookupVariable(UpgradeSymbols.VarName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                    ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                    : env.lookupVariable(UpgradeSymbols.IsEqual).apply(env.lookupVariable(UpgradeSymbols.CurrentModuleName).crossCons(
                        env.lookupVariable(UpgradeSymbols.GetLeftSide).apply(
                            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetCompleteNameSafe, env.lookupVariable(UpgradeSymbols.SymbolTableMap)).apply(
                                env.lookupVariable(UpgradeSymbols.TypeMarker).apply(env.lookupVariable(UpgradeSymbols.VarName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
                            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
                        .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                // Label 7 passes the comparison through EnumModuleResult, which rejects symbolic
                // values before the result leaves the or-chain.
                return enumModule.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { env, globals }));
            }
            return arg;
        }
        /// <summary>
        /// Last step of rule three's or, reached through label 7. It maps values like
        /// WebItemPropertyResult: FALSE stays FALSE, other constants pass through, and symbolic
        /// values throw.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EnumModuleResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else {
                return arg;
            }
        }
        /// <summary>
        /// Reads the first entry of IsRenames with SegmentFirst and matches it against the
        /// RenamesToMarker form. On success the frame is adjoined to the local env variable and its
        /// NewName binding is returned; the caller never sees these bindings. A first entry of any
        /// other shape throws OutOfTheLanguageException carrying MatchCaseFlag.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetRenamedFromRenames(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp renames = env.lookupVariable(UpgradeSymbols.SegmentFirst).apply(env.lookupVariable(UpgradeSymbols.IsRenames).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame bindingframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((matchresult = MatchRenamesTo(renames, bindingframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
                return env.lookupVariable(UpgradeSymbols.NewName);
            }
            else {
                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)VbLiteralAtoms.MatchCaseFlag);
            }
        }
        /// <summary>
        /// Succeeds only on a compound whose functor is RenamesToMarker, as checked by
        /// wfeFunctorCheckExpression, and then matches the arguments after the functor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRenamesTo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.RenamesToMarker)) != null) {
                return MatchRenamesToArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Needs at least one argument. The first becomes NewName, and any remaining arguments are
        /// bound together as the segment VbctrlFlag. With no arguments the match fails. For
        /// example, RenamesToMarker(N, f1, f2) binds NewName to N and VbctrlFlag to the segment (f1
        /// f2).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRenamesToArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.NewName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindVbctrlFlag(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds VbctrlFlag to whatever follows NewName, even nothing. This step cannot fail and
        /// returns the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindVbctrlFlag(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.VbctrlFlag, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Argument matcher for closure id 2. Exactly one argument is accepted and bound to
        /// RenamedName in a new frame. Zero or several arguments give the empty stream, which sends
        /// apply to its fallback.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInitValueArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame bindingframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                bindingframe = bindingframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.RenamedName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return bindingframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Turns the declaration's initial value into an expression. The value is written as an
        /// assignment to VarName and run through ProcessStatement, with declaration output
        /// inhibited and IsMigratingInitValue raised during that call. Both flags are then put
        /// back, and ExtractInitValue pulls the value for the RenamedName variable out of the
        /// processed result. InitValueResult is defined before ExtractInitValue reads it, and is
        /// then overwritten with the extracted value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MigrateInitValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // During user-control migration, InitValue is first rewritten by UserCtrlChangeToThis,
            // so the statement built below uses the rewritten value.
            if (env.lookupVariable(UpgradeSymbols.IsMigratingUserControl).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                env.setVariable(UpgradeSymbols.InitValue, env.lookupVariable(UpgradeSymbols.UserCtrlChangeToThis).apply(env.lookupVariable(UpgradeSymbols.InitValue).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            }
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.InhibitSendDeclarationPrev, env.lookupVariable(UpgradeSymbols.InhibitSendDeclarationOut))).forceAllSolutions();
            // The InhibitSendDeclarationOut value saved into InhibitSendDeclarationPrev on the
            // line above is restored after ProcessStatement. The inhibition therefore lasts only
            // while this value is processed, and the surrounding setting survives.
            env.setVariable(UpgradeSymbols.InhibitSendDeclarationOut, Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
            // IsMigratingInitValue is TRUE only while the statement is processed. Afterwards it is
            // reset to FALSE, not restored to any earlier value.
            env.setVariable(UpgradeSymbols.IsMigratingInitValue, Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable initValueResult;
            // A null InitValue skips processing entirely; InitValueResult then becomes the result
            // of applying Segment to no arguments.
            if (env.lookupVariable(UpgradeSymbols.IsNull).apply(env.lookupVariable(UpgradeSymbols.InitValue).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                // IsSetFlag picks the statement form: SetMarker when it is set, EqualsMarker
                // otherwise. Both forms use IdMarker(VarName) as the target and InitValue as the
                // source.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable statement = env.lookupVariable(UpgradeSymbols.IsSetFlag).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                    ? env.lookupVariable(UpgradeSymbols.EqualsMarker).apply(env.lookupVariable(UpgradeSymbols.IdMarker).apply(env.lookupVariable(UpgradeSymbols.VarName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.InitValue).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
                    : env.lookupVariable(UpgradeSymbols.SetMarker).apply(env.lookupVariable(UpgradeSymbols.IdMarker).apply(env.lookupVariable(UpgradeSymbols.VarName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.InitValue).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                // ProcessStatement translates the statement. ExtractInitValue later inspects its
                // result for an assignment back to the name bound as RenamedName.
                initValueResult = env.lookupVariable(UpgradeSymbols.ProcessStatement).apply(statement.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            }
            else {
                initValueResult = env.lookupVariable(UpgradeSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
            }
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.InitValueResult, initValueResult)).forceAllSolutions();
            env.setVariable(UpgradeSymbols.IsMigratingInitValue, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
            env.setVariable(UpgradeSymbols.InhibitSendDeclarationOut, env.lookupVariable(UpgradeSymbols.InhibitSendDeclarationPrev)).forceAllSolutions();
            // The processed statement in InitValueResult is replaced by the value extracted from
            // it, and that value is returned.
            env.setVariable(UpgradeSymbols.InitValueResult, ExtractInitValue(env, globals)).forceAllSolutions();
            return env.lookupVariable(UpgradeSymbols.InitValueResult);
        }
        /// <summary>
        /// Reduces the head of InitValueResult to a single value expression by trying patterns in a
        /// fixed order, where the first success wins. The patterns are: a direct assignment to
        /// RenamedName; a sequence containing such an assignment; a call whose id starts with the
        /// LetterS, LetterE, LetterT and UnderscoreChar characters and whose argument is a new
        /// construction; any other RStatement; and finally anything else.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractInitValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp iseg = env.lookupVariable(UpgradeSymbols.InitValueResult).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame bindingframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Direct assignment: AssignOperator(IdKeyword(name), value) where name equals
            // RenamedName. The value is returned as it is.
            if ((matchresult = MatchDirectAssignment(iseg, bindingframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
                return env.lookupVariable(UpgradeSymbols.Value);
            }
            else if ((matchresult = MatchSequence(iseg, bindingframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // Sequence match: the first solution's frame supplies Value, PreStats and
                // PostStats. ValueWithStats may hand the surrounding statements on before
                // returning Value.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
                return ValueWithStats(env, globals);
            }
            else if ((matchresult = MatchCallNew(iseg, bindingframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // Call form: the result is rebuilt from the matched type as
                // NewOperator(ConstructorKeyword(TypeSymbol)). The id and its RestName are matched
                // but do not appear in the result.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
                return env.lookupVariable(UpgradeSymbols.NewOperator).apply(env.lookupVariable(UpgradeSymbols.ConstructorKeyword).apply(env.lookupVariable(UpgradeSymbols.TypeSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            }
            else if ((matchresult = MatchStatement(iseg, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
                return DefaultValueForStatement(env, globals);
            }
            else {
                // Nothing matched, so an empty frame is adjoined and the problem is reported
                // before a default value is produced. This path does not throw.
                matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
                return ReportInvalidInitValue(env, globals);
            }
        }
        /// <summary>
        /// Writes InvalidInitValueMessage and the offending InitValueResult through
        /// ReportErrorToConsole, forcing that call so the report happens now. It then returns
        /// GetDefaultValue for the declared type. The type is the first entry of IsTypeQuery, or
        /// VariantMarker() when that segment is empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReportInvalidInitValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.lookupVariable(UpgradeSymbols.ReportErrorToConsole).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.InvalidInitValueMessage).crossCons(env.lookupVariable(UpgradeSymbols.InitValueResult).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable type = env.lookupVariable(UpgradeSymbols.IsEmptySegment).apply(env.lookupVariable(UpgradeSymbols.IsTypeQuery).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                ? env.lookupVariable(UpgradeSymbols.SegmentFirst).apply(env.lookupVariable(UpgradeSymbols.IsTypeQuery).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
                : env.lookupVariable(UpgradeSymbols.VariantMarker).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
            return env.lookupVariable(UpgradeSymbols.GetDefaultValue).apply(type.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Used when the processed initializer is a statement but not an assignment to the
        /// variable. Inside a sub body, the whole statement is added as a post-statement through
        /// AddPostStats on StatementsControl, so its effect is kept; outside a sub body nothing is
        /// added here. The variable then gets the default value for its declared type, chosen the
        /// same way as in ReportInvalidInitValue.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefaultValueForStatement(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (env.lookupVariable(UpgradeSymbols.ProcessingSubBody).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.AddPostStats, env.lookupVariable(UpgradeSymbols.StatementsControl)).apply(env.lookupVariable(UpgradeSymbols.InitValueResult).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable type = env.lookupVariable(UpgradeSymbols.IsEmptySegment).apply(env.lookupVariable(UpgradeSymbols.IsTypeQuery).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                ? env.lookupVariable(UpgradeSymbols.SegmentFirst).apply(env.lookupVariable(UpgradeSymbols.IsTypeQuery).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
                : env.lookupVariable(UpgradeSymbols.VariantMarker).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
            return env.lookupVariable(UpgradeSymbols.GetDefaultValue).apply(type.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Type test only: succeeds with the frame unchanged when AMHelper.isType accepts expr as
        /// RStatement, and binds nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStatement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(UpgradeSymbols.RStatement, expr, env, globals)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Matches CallKeyword(IdKeyword(chars), NewOperator(ConstructorKeyword(T))), binding
        /// RestName and TypeSymbol. The id part is matched first. Label 6 then checks the remaining
        /// arguments against the new-operator form in each frame the id match produced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallNew(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.CallKeyword)) != null) {
                return MatchCallNewArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Needs at least one argument. The arguments after the first are captured in the state
        /// array, so MatchCallNewTail can finish once the id match returns a frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallNewArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchSetterId(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reached through label 6 with the frame from the id match. Exactly one argument must
        /// remain, and it must have the NewOperator form; extra or missing arguments fail the whole
        /// call match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallNewTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchNewOperator(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds on a NewOperator compound with exactly one argument, and that argument must
        /// itself have the ConstructorKeyword form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNewOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.NewOperator)) != null) {
                return MatchNewOperatorArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNewOperatorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchConstructor(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.ConstructorKeyword)) != null) {
                return BindConstructorType(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds TypeSymbol to the only argument of the ConstructorKeyword form; zero or several
        /// arguments fail. For example, ConstructorKeyword(T) binds TypeSymbol to T.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindConstructorType(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.TypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches IdKeyword with exactly one argument that is a string atom; that string is then
        /// checked character by character.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSetterId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.IdKeyword)) != null) {
                return MatchSetterIdArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSetterIdArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchSetterIdString(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Only a StringAtom is accepted. toCharList turns its text into a list of characters so
        /// MatchSetPrefix can compare them one at a time.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSetterIdString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) {
                return MatchSetPrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires the character list to start with LetterS, LetterE, LetterT and UnderscoreChar,
        /// in that order, each compared with equalp. A list that ends early or differs at any of
        /// those positions fails. The characters after the four, even none, are bound by
        /// BindRestName. For example, the characters LetterS, LetterE, LetterT, UnderscoreChar, x,
        /// y bind RestName to the segment (x y).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSetPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.LetterS)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                exp = exp.cdr;
            }
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.LetterE)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                exp = exp.cdr;
            }
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.LetterT)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                exp = exp.cdr;
            }
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbLiteralAtoms.UnderscoreChar)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                exp = exp.cdr;
            }
            return BindRestName(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds RestName to the remaining characters as a SegmentAtom; this step always succeeds
        /// and returns the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.RestName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Inside a sub body, the statements before and after the extracted assignment are handed
        /// to StatementsControl before Value is returned; otherwise they are not added here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValueWithStats(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (env.lookupVariable(UpgradeSymbols.ProcessingSubBody).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                AddStatementStats(env, globals).forceAllSolutions();
            }
            return env.lookupVariable(UpgradeSymbols.Value);
        }
        /// <summary>
        /// Hands PreStats to AddPreStats and then PostStats to AddPostStats, both on
        /// StatementsControl, each bound segment passed through crossAppend with nil. The first
        /// call is forced here. The second call's result is returned and forced by ValueWithStats,
        /// so pre-statements are always added first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddStatementStats(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.AddPreStats, env.lookupVariable(UpgradeSymbols.StatementsControl)).apply(env.lookupVariable(UpgradeSymbols.PreStats)
            .crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.AddPostStats, env.lookupVariable(UpgradeSymbols.StatementsControl)).apply(env.lookupVariable(UpgradeSymbols.PostStats)
            .crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Matches a SeqKeyword compound whose arguments contain an assignment to RenamedName at
        /// any position. It binds PreStats to the arguments before that assignment, Value to its
        /// value, and PostStats to the arguments after it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.SeqKeyword)) != null) {
                return MatchSequenceArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchSequenceSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Searches the positions from left to right. exp is the current candidate and iseg the
        /// start of the list; segAtom spans from iseg up to exp and is bound as PreStats before the
        /// search starts. On a match, its solutions are interleaved with a label 5 promise that
        /// resumes one position further, so later matching assignments come out lazily as further
        /// solutions. For example, in (s1 s2 a s3) with only a matching, PreStats becomes (s1 s2)
        /// and PostStats becomes (s3).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // msdscp keeps the frame from before PreStats was added, so a resumed search binds
            // PreStats afresh instead of on top of the earlier binding.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame msdscp = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.PreStats, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segAtom));
            for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;) {
                if ((matchresult = MatchAssignmentAt(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    return matchresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object[] { exp, iseg, msdscp, env, globals }));
                }
                exp = exp.cdr;
                // Moving the end of segAtom widens PreStats by one statement. The atom already
                // sits in cframe, so the binding follows the current position without being
                // rebound.
                segAtom.setEnd(exp);
            }
            // Reached only after every position has failed. With exp now nil, this returns the
            // empty stream.
            return MatchAssignmentAt(exp, cframe, env, globals);
        }
        /// <summary>
        /// Tries an assignment at the head of exp. Label 4 then binds the statements after it as
        /// PostStats in each resulting frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignmentAt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchAssignment(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reached through label 4. Everything after the matched assignment, possibly nothing,
        /// becomes PostStats.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindPostStats(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPostStats(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.PostStats, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Matches AssignOperator(IdKeyword(name), value) inside a sequence, where name must equal
        /// RenamedName. It has the same shape as MatchDirectAssignment but continues through its
        /// own labels, 3 and 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AssignOperator)) != null) {
                return MatchAssignmentArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The id argument is matched first. Label 3 then requires exactly one remaining argument
        /// and binds it as Value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignmentArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchAssignedId(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reached through label 3 with the frame from the id match, and exactly one argument must
        /// remain. For example, AssignOperator(IdKeyword(n), v) leaves (v) here and binds Value to
        /// v, while a third argument makes the match fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssignedValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Value, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignedId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.IdKeyword)) != null) {
                return MatchAssignedIdArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The id needs exactly one argument. That argument is bound as NameSymbol and then
        /// filtered by comparing it with RenamedName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignedIdArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return FilterAssignedName(BindAssignedName(exp.car, cframe, env, globals), env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Keeps the frame only if NameSymbol equals RenamedName, testing in env extended with the
        /// frame so both names are visible. An empty test result rejects the match, and a single
        /// result accepts unless it is FALSE. A multi-valued result is filtered value by value
        /// through label 2, which yields the frame for each non-FALSE value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterAssignedName(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable test = IsAssignedNameRenamed(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
            if (test == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (test.isSingletonStream()) {
                if (test != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) return matchresult;
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return test.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { matchresult }));
        }
        /// <summary>
        /// Compares the name bound by the matcher with RenamedName, which apply bound for closure
        /// id 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsAssignedNameRenamed(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.IsEqual).apply(env.lookupVariable(UpgradeSymbols.NameSymbol).crossCons(env.lookupVariable(UpgradeSymbols.RenamedName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds NameSymbol to the id argument without testing it; FilterAssignedName performs the
        /// test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssignedName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.NameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Uses the same pattern as MatchAssignment but runs on the whole processed statement, with
        /// continuation labels 1 and 0 instead of 3 and 2. On success it binds NameSymbol and
        /// Value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDirectAssignment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AssignOperator)) != null) {
                return MatchDirectAssignmentArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDirectAssignmentArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchDirectId(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reached through label 1. It accepts exactly one remaining argument and binds it as
        /// Value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDirectValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Value, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDirectId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.IdKeyword)) != null) {
                return MatchDirectIdArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The id needs exactly one argument. It is bound as NameSymbol and then checked against
        /// RenamedName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDirectIdArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return FilterDirectName(BindDirectName(exp.car, cframe, env, globals), env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Uses the same filter rules as FilterAssignedName, with label 0 handling multi-valued
        /// tests.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterDirectName(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable test = IsDirectNameRenamed(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
            if (test == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (test.isSingletonStream()) {
                if (test != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) return matchresult;
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return test.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { matchresult }));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsDirectNameRenamed(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.IsEqual).apply(env.lookupVariable(UpgradeSymbols.NameSymbol).crossCons(env.lookupVariable(UpgradeSymbols.RenamedName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDirectName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.NameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Body of closure id 1: returns the value bound to VarName in the closure's environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetVarName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.VarName);
        }
        /// <summary>
        /// Body of closure id 0. It returns TRUE only when InitValue is null and the declared type
        /// is not a single StringMarker form. A non-null InitValue, or a string type, gives FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NeedsDefaultInitValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (env.lookupVariable(UpgradeSymbols.IsNull).apply(env.lookupVariable(UpgradeSymbols.InitValue).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                if (IsStringTypeQuery(env, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// Returns TRUE when the head of IsTypeQuery is a segment holding exactly one element of
        /// the form StringMarker(x) with exactly one argument. Any other shape, an empty segment,
        /// or more than one type gives FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsStringTypeQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp iseg = env.lookupVariable(UpgradeSymbols.IsTypeQuery).getHead();
            Zenletia.Kablok.Runtime.evaluator.environments.Frame bindingframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (MatchTypeSegment(iseg, bindingframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                return MatchSingleType(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleType(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchStringMarker(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.StringMarker)) != null) {
                return MatchStringMarkerArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The single argument is not bound; only its presence is checked.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringMarkerArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation dispatcher for GenericInternalFunction and GenericPromise. Each label names
        /// the method to resume. state holds the values captured when the continuation was created,
        /// in the order they are read here. arg is the value from the preceding step, either a
        /// truth value or a Frame. Labels and state layouts must stay in step with the sites that
        /// create them.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = null;
            switch (label) {
            case 11:
                return OrIsWebItemProperty(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
            case 10:
                return WebItemPropertyResult(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
            case 9:
                return OrSameAsModuleName(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
            case 8:
                return OrSameAsEnumModule(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
            case 7:
                return EnumModuleResult(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
            case 6:
                // Label 6: state is {remaining call arguments, env, globals}, and arg is the frame
                // from the id match.
                return MatchCallNewTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            case 5:
                // Label 5: resumes the sequence search at the position after the one that matched,
                // using the saved list start and the frame from before PreStats; state is
                // {position, start, frame, env, globals}.
                return MatchSequenceSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
            case 4:
                return MatchSequenceRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            case 3:
                return BindAssignedValue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            case 2:
                // Labels 2 and 0 filter a multi-valued name test. state[0] is the candidate frame;
                // it is returned for each non-FALSE value and dropped for FALSE.
                if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            case 1:
                return BindDirectValue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            case 0:
                if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // A label with no case returns null.
            return flow;
        }
        /// <summary>
        /// Selects the body that apply runs: 0 is NeedsDefaultInitValue, 1 is GetVarName, 2 is
        /// MigrateInitValue, and 3 is BuildResultName.
        /// </summary>
        public int closureid = 0;
        public PatternClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Matches args for the body selected by closureid, runs that body in env extended with the
        /// match frame, and falls back when the match fails. Ids 0, 1 and 3 accept only an empty
        /// argument list; id 2 accepts exactly one argument, bound as RenamedName. The exp
        /// parameter matters only on the fallback path.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            switch (closureid) {
            case 3:
                if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    // An empty frame is adjoined, so the body sees the closure's environment with
                    // no extra bindings.
                    result = BuildResultName(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()), globals);
                }
                else {
                    matchresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 2:
                matchresult = MatchInitValueArgs(args, env, globals);
                if (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // The frame's RenamedName binding is visible to MigrateInitValue and, through
                    // it, to the name filters ExtractInitValue uses.
                    result = MigrateInitValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()), globals);
                }
                break;
            case 1:
                if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    result = GetVarName(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()), globals);
                }
                else {
                    matchresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 0:
                if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    matchresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    result = NeedsDefaultInitValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()), globals);
                }
                else {
                    matchresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            }
            // Fallback when args did not fit. A CallXOperator exp yields the empty stream, meaning
            // no solutions. Any other symbol atom is returned unchanged. Anything else throws
            // OutOfTheLanguageException carrying exp.
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if (exp == UpgradeSymbols.CallXOperator) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                    result = exp;
                }
                else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
        /// <summary>
        /// The copy keeps closureid and is bound to the given environment instead of this one.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new PatternClosure2(closureid, env, null);
        }
    }
}
