/*
 * Builds a property result in a Kablok environment by running a fixed series of steps. Each step
 * calls procedures looked up in env by symbol, or helper methods of this partial closure class.
 * The steps pass data to each other only through environment bindings. Early steps bind
 * CompleteName, RenamedProp, RenamesQuery and PropDefInAncestor; middle steps build PropHeader,
 * GetResult and Modif; later steps combine these into Result and may replace or adjust it. A value
 * counts as false only when its stream head is the Globals.FALSE object by reference, and each
 * statement ends in forceAllSolutions so its lazy stream is fully run before the next statement
 * reads the bindings it leaves.
 */
namespace Zenletia.VBUpgrade.Closures25 {
    [System.Serializable]
    public partial class ConditionalAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Returns the value bound to Result after every step has run. env must already bind each
        /// symbol the steps look up, among them NameSymbol, Modifiers, Renames, Params, TypeName,
        /// SetDecl, LetDecl, GetDecl, Implements and the manager objects. TranslatingProp is set to
        /// TRUE near the start and back to FALSE near the end, so every call made in between runs
        /// with it TRUE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Execute(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.CompleteName, env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.CurrentModuleName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)InteropAtoms.DotSeparator).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // CompleteName, bound in the statement above, is the module name, the dot separator
            // atom and the property name joined by StringAppend. The statement after this one
            // changes Modifiers only when GenerateCsharp and TestMatchSucceeds are both non-FALSE.
            // When GenerateCsharp is FALSE the inner conditional picks FALSE, so TestMatchSucceeds
            // is never called. When the test fails, the branch yields TRUE, which
            // forceAllSolutions runs as a plain value with no effect.
            env.setVariable(SymbolRegistry.TranslatingProp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
            ((object)((object)env.lookupVariable(SymbolRegistry.GenerateCsharp).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : TestMatchSucceeds(env, globals)).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(SymbolRegistry.Modifiers, env.lookupVariable(SymbolRegistry.AddPublicModifierIfNotPresent).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.Result, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.CurrentPmeSignature, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            // Result and CurrentPmeSignature are bound to nil just above, so both exist before
            // later steps set them. falseResult is one scratch variable shared by every negation
            // block in this method. Each block either sets it to FALSE and copies it, or assigns
            // TRUE directly, so it carries no meaning from one block to the next.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseResult;
            object[] delayedArgs;
            // needsPmeSignature is FALSE unless IsMigratingUsercontrol is non-FALSE. In that case
            // it is the stream produced by flatmapping hasRenames through delayed call 9, and only
            // its head is tested afterwards.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable needsPmeSignature;
            if ((object)env.lookupVariable(SymbolRegistry.IsMigratingUsercontrol).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable hasRenames;
                // hasRenames is the negation of IsEmptySegment(Renames): TRUE when Renames has
                // entries, FALSE when it is empty. For example, with a Renames holding one entry,
                // IsEmptySegment gives FALSE, the else branch runs, and hasRenames is TRUE.
                if ((object)env.lookupVariable(SymbolRegistry.IsEmptySegment).apply(env.lookupVariable(SymbolRegistry.Renames).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    falseResult = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    hasRenames = falseResult;
                } else hasRenames = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                ConditionalAtom closure = this;
                int callIndex = 9;
                // A fresh two-element array holding env and globals is made for each delayed call.
                // The two calls in this method therefore never share an argument array, even
                // though they reuse the delayedArgs variable.
                delayedArgs = new object[2];
                delayedArgs[0] = env;
                delayedArgs[1] = globals;
                // flatmap applies to hasRenames the GenericInternalFunction built from this
                // closure, index 9 and delayedArgs. The body that index 9 selects comes from this
                // object's DelayedCallInterface side. If the resulting head is non-FALSE, the
                // following statement binds CurrentPmeSignature to GeneratePmeSignature applied to
                // Self; otherwise it stays nil.
                needsPmeSignature = hasRenames.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)closure, callIndex, delayedArgs));
            } else needsPmeSignature = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            ((object)needsPmeSignature.getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(SymbolRegistry.CurrentPmeSignature, env.lookupVariable(SymbolRegistry.GeneratePmeSignature).apply(env.lookupVariable(SymbolRegistry.Self).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.PropDefInAncestor, ComputePropDefInAncestor(env, globals))).forceAllSolutions();
            ((object)Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.ImplementsAClass, env.lookupVariable(SymbolRegistry.InterfacesManager)).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : HandleImplementedClass(env, globals)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.RenamedProp, env.lookupVariable(SymbolRegistry.RenamesToName).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // Just above, PropDefInAncestor is bound from ComputePropDefInAncestor.
            // HandleImplementedClass runs only when the InterfacesManager's ImplementsAClass gives
            // a non-FALSE head for the name. RenamedProp is bound from RenamesToName called with
            // no arguments. The rename choice below reads RenamedProp and the modifier step later
            // reads PropDefInAncestor, so both bindings must come first. targetEnv and
            // renamesSymbol only hold env and RenamesQuery for the single define after the
            // branches.
            Zenletia.Kablok.Runtime.evaluator.environments.Environment targetEnv = env;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom renamesSymbol = SymbolRegistry.RenamesQuery;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable renamedDiffers;
            // renamedDiffers is TRUE only when Renames is empty and StringEquals finds the
            // property name different from RenamedProp. A non-empty Renames gives FALSE without
            // any name comparison, and equal names also give FALSE. Example: empty Renames, name A
            // and RenamedProp B give TRUE; the same case with RenamedProp A gives FALSE.
            if ((object)env.lookupVariable(SymbolRegistry.IsEmptySegment).apply(env.lookupVariable(SymbolRegistry.Renames).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) if ((object)env.lookupVariable(SymbolRegistry.StringEquals).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(env.lookupVariable(SymbolRegistry.RenamedProp).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    falseResult = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    renamedDiffers = falseResult;
                } else renamedDiffers = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE; else renamedDiffers = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            // renamesValue is what RenamesQuery is bound to after the branches. It is either a
            // one-item marker segment, an empty segment, or a segment holding the first element of
            // a chosen list.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable renamesValue;
            // When renamedDiffers holds, the value is a one-item segment wrapping RenamesToMarker
            // applied to RenamedProp. All other cases go through the else block, which computes
            // the emptiness of Renames again as a stream for the second delayed call.
            if ((object)renamedDiffers.getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) renamesValue = env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.RenamesToMarker).apply(env.lookupVariable(SymbolRegistry.RenamedProp).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals); else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable renamesEmpty = env.lookupVariable(SymbolRegistry.IsEmptySegment).apply(env.lookupVariable(SymbolRegistry.Renames).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                ConditionalAtom secondClosure = this;
                int secondIndex = 18;
                delayedArgs = new object[2];
                delayedArgs[0] = env;
                delayedArgs[1] = globals;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable isReservedUserControl;
                // The head of the flatmap through delayed call 18 decides the next step; if that
                // head is FALSE, isReservedUserControl is FALSE. If it is non-FALSE,
                // isReservedUserControl is FALSE when IsMigratingUsercontrol is non-FALSE and
                // IsReservedName accepts the user-control prefix joined to the name, and TRUE
                // otherwise. Every non-migrating case gives TRUE, because the inner conditional
                // yields FALSE there without calling IsReservedName.
                if ((object)renamesEmpty.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)secondClosure, secondIndex, delayedArgs)).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) if ((object)((object)env.lookupVariable(SymbolRegistry.IsMigratingUsercontrol).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(SymbolRegistry.IsReservedName).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)InteropAtoms.UserControlPrefix).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    falseResult = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    isReservedUserControl = falseResult;
                } else isReservedUserControl = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE; else isReservedUserControl = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                // A non-FALSE isReservedUserControl gives an empty segment. Otherwise the value is
                // a segment holding the first element of one of three lists, chosen in this order:
                // Renames itself when it is not empty; else, when not migrating a user control, a
                // segment of RenamesToMarker(RenamedProp); else a segment of RenamesToMarker on
                // the name joined with RenamedUpperSuffix. Example: a Renames with two entries
                // keeps only its first.
                if ((object)isReservedUserControl.getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) renamesValue = env.lookupVariable(SymbolRegistry.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals); else renamesValue = env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.SegmentFirst).apply(((object)env.lookupVariable(SymbolRegistry.IsEmptySegment).apply(env.lookupVariable(SymbolRegistry.Renames).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolRegistry.Renames) : (object)env.lookupVariable(SymbolRegistry.IsMigratingUsercontrol).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.RenamesToMarker).apply(env.lookupVariable(SymbolRegistry.RenamedProp).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals) : env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.RenamesToMarker).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)InteropAtoms.RenamedUpperSuffix).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)targetEnv.defineVariable(renamesSymbol, renamesValue)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.CustomMapInfo, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            ((object)env.lookupVariable(SymbolRegistry.IsNull).apply(env.lookupVariable(SymbolRegistry.CachedEwiResult).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : CheckNegatedPattern(env, globals)).forceAllSolutions();
            // The statement above calls CheckNegatedPattern only when IsNull(CachedEwiResult) is
            // non-FALSE, because a FALSE head picks TRUE instead. hasRenamesQuery then negates
            // IsEmptySegment on the RenamesQuery just defined, so ApplyRenames runs only when that
            // segment has an entry. An empty-segment RenamesQuery from the branch above therefore
            // skips ApplyRenames.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable hasRenamesQuery;
            if ((object)env.lookupVariable(SymbolRegistry.IsEmptySegment).apply(env.lookupVariable(SymbolRegistry.RenamesQuery).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                falseResult = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                hasRenamesQuery = falseResult;
            } else hasRenamesQuery = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            ((object)hasRenamesQuery.getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : ApplyRenames(env, globals)).forceAllSolutions();
            // ModifiedArgs is reset to an empty segment, and NewParams is bound to Params before
            // the header is built from NewParams. The following statement sets TranslatingPropGet
            // to TRUE only when both SetDecl and LetDecl compare equal, through IsEqual, to the
            // value of SeqMarker(). If the SetDecl test fails, the LetDecl test is never
            // evaluated.
            env.setVariable(SymbolRegistry.ModifiedArgs, env.lookupVariable(SymbolRegistry.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.NewParams, env.lookupVariable(SymbolRegistry.Params))).forceAllSolutions();
            ((object)((object)env.lookupVariable(SymbolRegistry.IsEqual).apply(env.lookupVariable(SymbolRegistry.SetDecl).crossCons(env.lookupVariable(SymbolRegistry.SeqMarker).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(SymbolRegistry.IsEqual).apply(env.lookupVariable(SymbolRegistry.LetDecl).crossCons(env.lookupVariable(SymbolRegistry.SeqMarker).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(SymbolRegistry.TranslatingPropGet, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).forceAllSolutions();
            // AddRename here and RemoveLastRename two statements down bracket the PropHeader
            // definition. The rename from GenerateCasesensitiveValueString is therefore in the
            // RenamingTable while the header is forced. PropHeader is ArrowRes over SubDeclMarker
            // applied to RenamesQuery, followed by the type name, the property name and
            // ArgListMarker over NewParams. Moving either rename call past the header changes the
            // table state during that build.
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.AddRename, env.lookupVariable(SymbolRegistry.RenamingTable)).apply(env.lookupVariable(SymbolRegistry.GenerateCasesensitiveValueString).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.PropHeader, env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.SubDeclMarker).apply(env.lookupVariable(SymbolRegistry.RenamesQuery).crossAppend(env.lookupVariable(SymbolRegistry.TypeName).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(env.lookupVariable(SymbolRegistry.ArgListMarker).apply(env.lookupVariable(SymbolRegistry.NewParams).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // Called on the same RenamingTable right after the header is forced, pairing with the
            // AddRename above.
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.RemoveLastRename, env.lookupVariable(SymbolRegistry.RenamingTable)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            // TranslatingPropGet goes back to FALSE here, before GetResult is built from GetDecl
            // through ArrowRes. If it was set to TRUE at all, it held that value only while the
            // header was built.
            env.setVariable(SymbolRegistry.TranslatingPropGet, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.GetResult, env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.GetDecl).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.IsThereAConflictiveArgument, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).forceAllSolutions();
            ((object)HasConflictiveArgument(env, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : MarkConflictiveArgument(env, globals)).forceAllSolutions();
            // IsThereAConflictiveArgument is bound to FALSE just above, and
            // MarkConflictiveArgument runs only when HasConflictiveArgument gives a non-FALSE
            // head; otherwise that statement yields nil. The flag is read again near the end.
            // PreProcess then runs on Self after GetResult exists and before the modifiers are
            // reworked.
            env.lookupVariable(SymbolRegistry.PreProcess).apply(env.lookupVariable(SymbolRegistry.Self).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            // SegmentMinus takes from Modifiers the items of a one-item segment holding
            // StaticMarker(), so the static marker is dropped before overrides or shadows are
            // added.
            env.setVariable(SymbolRegistry.Modifiers, env.lookupVariable(SymbolRegistry.SegmentMinus).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.StaticMarker).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable modifiersResult;
            // When PropDefInAncestor is non-FALSE, OverridesMarker() is appended after the current
            // modifiers and the shadows test is skipped entirely. Within this method a property
            // never gets both the overrides and the shadows marker.
            if ((object)env.lookupVariable(SymbolRegistry.PropDefInAncestor).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) modifiersResult = env.setVariable(SymbolRegistry.Modifiers, env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossAppend(env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.OverridesMarker).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)); else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable needsShadows;
                // needsShadows is TRUE only when five tests pass in this order:
                // IsMigratingUsercontrol is non-FALSE, EvaluateSchemeRule is non-FALSE,
                // IsShadowableProp accepts the user-control prefix joined to the name,
                // IsReservedName rejects that same string, and Renames is non-empty. Any failed
                // test yields FALSE, and the tests after it are not run. Example: a migrating,
                // shadowable, non-reserved name with empty Renames reaches the last test and gets
                // FALSE.
                if ((object)env.lookupVariable(SymbolRegistry.IsMigratingUsercontrol).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) if ((object)EvaluateSchemeRule(env, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) if ((object)env.lookupVariable(SymbolRegistry.IsShadowableProp).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)InteropAtoms.UserControlPrefix).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable notReserved;
                    // notReserved negates IsReservedName on the prefixed name, which is built the
                    // same way as the string passed to IsShadowableProp.
                    if ((object)env.lookupVariable(SymbolRegistry.IsReservedName).apply(env.lookupVariable(SymbolRegistry.StringAppend).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)InteropAtoms.UserControlPrefix).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                        falseResult = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                        notReserved = falseResult;
                    } else notReserved = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                    // A non-empty Renames is the last requirement in the chain; an empty one ends
                    // it with FALSE.
                    if ((object)notReserved.getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) if ((object)env.lookupVariable(SymbolRegistry.IsEmptySegment).apply(env.lookupVariable(SymbolRegistry.Renames).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                        falseResult = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                        needsShadows = falseResult;
                    } else needsShadows = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE; else needsShadows = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                } else needsShadows = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE; else needsShadows = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE; else needsShadows = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                // With needsShadows FALSE, nothing changes and modifiersResult is nil. Otherwise
                // ShadowsMarker() is appended after the current modifiers, the same way
                // OverridesMarker is in the other branch.
                modifiersResult = (object)needsShadows.getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : env.setVariable(SymbolRegistry.Modifiers, env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossAppend(env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.ShadowsMarker).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
            }
            // modifiersResult holds whichever setVariable stream, or nil, came from the branches,
            // and it is forced here once for both paths.
            modifiersResult.forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.Modif, env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.GetLowerModifiers).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.CustommapsModifiersChanged, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).forceAllSolutions();
            // Modif is bound just above to ArrowRes of GetLowerModifiers over the reworked
            // Modifiers, and CustommapsModifiersChanged starts as FALSE. hasCustomMapInfo negates
            // IsNull(CustomMapInfo). CustomMapInfo was bound to nil earlier, so any other value
            // here comes from a step run since then.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable hasCustomMapInfo;
            if ((object)env.lookupVariable(SymbolRegistry.IsNull).apply(env.lookupVariable(SymbolRegistry.CustomMapInfo).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                falseResult = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                hasCustomMapInfo = falseResult;
            } else hasCustomMapInfo = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable visibilityChanged;
            // visibilityChanged is TRUE only when all of these hold: CustomMapInfo is non-null, it
            // is not a segment, its NewVisibility is non-null, and that NewVisibility is not an
            // empty segment. Each failure yields FALSE. Only a TRUE result runs EnableMatching.
            if ((object)hasCustomMapInfo.getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable notSegment;
                // notSegment negates IsSegment(CustomMapInfo), so NewVisibility is read only from
                // a CustomMapInfo that is not a segment.
                if ((object)env.lookupVariable(SymbolRegistry.IsSegment).apply(env.lookupVariable(SymbolRegistry.CustomMapInfo).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    falseResult = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    notSegment = falseResult;
                } else notSegment = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                if ((object)notSegment.getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable hasVisibility;
                    // hasVisibility negates IsNull on NewVisibility, and the emptiness test after
                    // it runs only for a non-null value. Example: a NewVisibility bound to an
                    // empty segment passes this test but gives FALSE at IsEmptySegment.
                    if ((object)env.lookupVariable(SymbolRegistry.IsNull).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.NewVisibility, env.lookupVariable(SymbolRegistry.CustomMapInfo)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                        falseResult = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                        hasVisibility = falseResult;
                    } else hasVisibility = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                    if ((object)hasVisibility.getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) if ((object)env.lookupVariable(SymbolRegistry.IsEmptySegment).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.NewVisibility, env.lookupVariable(SymbolRegistry.CustomMapInfo)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                        falseResult = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                        visibilityChanged = falseResult;
                    } else visibilityChanged = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE; else visibilityChanged = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                } else visibilityChanged = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            } else visibilityChanged = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            ((object)visibilityChanged.getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : EnableMatching(env, globals)).forceAllSolutions();
            // Result is VbProperty applied to six items in order: modifiers, PropHeader,
            // Implements, GetResult, ArrowRes(SetDecl) and ArrowRes(LetDecl). The modifiers slot
            // gets Modif when the head of TestOrMatch is FALSE, and an empty segment otherwise. A
            // non-FALSE TestOrMatch therefore leaves the modifiers out of the built property.
            env.setVariable(SymbolRegistry.Result, env.lookupVariable(SymbolRegistry.VbProperty).apply(((object)TestOrMatch(env, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolRegistry.Modif) : env.lookupVariable(SymbolRegistry.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).crossCons(env.lookupVariable(SymbolRegistry.PropHeader).crossCons(env.lookupVariable(SymbolRegistry.Implements).crossCons(env.lookupVariable(SymbolRegistry.GetResult).crossCons(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.SetDecl).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.LetDecl).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
            ((object)env.lookupVariable(SymbolRegistry.IsNewEnumForCollections).apply(env.lookupVariable(SymbolRegistry.TypeName).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(((object)TestMatchSucceeds2(env, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolRegistry.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals) : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.Attributes, env.lookupVariable(SymbolRegistry.GetDecl))).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : ApplyRuleStep(env, globals)).forceAllSolutions();
            // The statement above runs ApplyRuleStep only when IsNewEnumForCollections is
            // non-FALSE for three arguments: the type name, the name, and a third value. That
            // third value is the GetDecl attributes when TestMatchSucceeds2 is non-FALSE, else an
            // empty segment. QueryPredicate then runs unconditionally, and its stream is forced
            // and discarded.
            QueryPredicate(env, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable hasArgsEwis;
            // hasArgsEwis negates IsEmptySegment(CurrentArgsEwis), so AssertFacts runs only when
            // that segment has entries.
            if ((object)env.lookupVariable(SymbolRegistry.IsEmptySegment).apply(env.lookupVariable(SymbolRegistry.CurrentArgsEwis).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                falseResult = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                hasArgsEwis = falseResult;
            } else hasArgsEwis = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            ((object)hasArgsEwis.getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : AssertFacts(env, globals)).forceAllSolutions();
            // LocalRenames is reset to an empty segment. The statement after it calls
            // RemoveLastRename on the RenamingTable only when IsThereAConflictiveArgument is
            // non-FALSE at this point. That flag was bound to FALSE earlier, so this call depends
            // on a step since then having changed it.
            env.setVariable(SymbolRegistry.LocalRenames, env.lookupVariable(SymbolRegistry.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
            ((object)env.lookupVariable(SymbolRegistry.IsThereAConflictiveArgument).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.RemoveLastRename, env.lookupVariable(SymbolRegistry.RenamingTable)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
            // SetTranslatingPropWithImplements is taken from the InterfacesManager and applied to
            // a one-item argument list holding FALSE.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable setTranslatingProp = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.SetTranslatingPropWithImplements, env.lookupVariable(SymbolRegistry.InterfacesManager));
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound falseArgs;
            // The one-item list holding FALSE is built on first use and stored in the static
            // InteropAtoms.CachedCompound4. Later runs reuse that same Compound object instead of
            // allocating a new one.
            if ((object)InteropAtoms.CachedCompound4 != null) falseArgs = InteropAtoms.CachedCompound4; else {
                falseArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                InteropAtoms.CachedCompound4 = falseArgs;
            }
            setTranslatingProp.apply(falseArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable hasEwiResult;
            // hasEwiResult negates IsNull(CachedEwiResult). When it is TRUE, Result is replaced by
            // the first element of CachedEwiResult, discarding the VbProperty built above.
            // Otherwise, when CustommapsModifiersChanged is non-FALSE, Result's
            // SetCustommapModifiers is applied to a one-item list holding TRUE. In every other
            // case nothing changes.
            if ((object)env.lookupVariable(SymbolRegistry.IsNull).apply(env.lookupVariable(SymbolRegistry.CachedEwiResult).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                falseResult = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                hasEwiResult = falseResult;
            } else hasEwiResult = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultUpdate;
            if ((object)hasEwiResult.getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) resultUpdate = env.setVariable(SymbolRegistry.Result, env.lookupVariable(SymbolRegistry.SegmentFirst).apply(env.lookupVariable(SymbolRegistry.CachedEwiResult).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)); else if ((object)env.lookupVariable(SymbolRegistry.CustommapsModifiersChanged).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable setModifiers = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.SetCustommapModifiers, env.lookupVariable(SymbolRegistry.Result));
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound trueArgs;
                // This is the same lazy static cache as CachedCompound4, here holding the one-item
                // list with TRUE in CachedCompound5.
                if ((object)InteropAtoms.CachedCompound5 != null) trueArgs = InteropAtoms.CachedCompound5; else {
                    trueArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    InteropAtoms.CachedCompound5 = trueArgs;
                }
                resultUpdate = setModifiers.apply(trueArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else resultUpdate = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            // Forces whichever of the three outcomes was chosen; the TRUE default does nothing.
            // NewName is then bound to the result of RunQuery, which the default-property rule
            // below reads.
            resultUpdate.forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.NewName, RunQuery(env, globals))).forceAllSolutions();
            // Closes the TranslatingProp flag set to TRUE at the start. The indexer and
            // default-property handling below runs with it FALSE.
            env.setVariable(SymbolRegistry.TranslatingProp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable indexerResult;
            // A non-FALSE head from IsIndexer applies SetAsIndexer to Result and skips the
            // default-property branch entirely.
            if ((object)env.lookupVariable(SymbolRegistry.IsIndexer).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) indexerResult = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.SetAsIndexer, env.lookupVariable(SymbolRegistry.Result)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals); else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable notDesignMode;
                // notDesignMode negates IsDesignMode, so the default-property rule is never
                // considered in design mode.
                if ((object)env.lookupVariable(SymbolRegistry.IsDesignMode).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    falseResult = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    notDesignMode = falseResult;
                } else notDesignMode = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable defaultPropertyOn;
                // defaultPropertyOn is non-FALSE only outside design mode, when IsDefaultProp
                // gives a non-FALSE head and the SwitchableFeatureManager's IsFeatureOn reports
                // SwFeatureDefaultProperty. IsFeatureOn is not called when IsDefaultProp is FALSE.
                if ((object)notDesignMode.getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) defaultPropertyOn = (object)env.lookupVariable(SymbolRegistry.IsDefaultProp).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.IsFeatureOn, env.lookupVariable(SymbolRegistry.SwitchableFeatureManager)).apply(env.lookupVariable(SymbolRegistry.SwFeatureDefaultProperty).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals); else defaultPropertyOn = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                // When the default property applies, the SelectiveRulesManager's UseRule gets
                // three items in order: ClassKeyword, DefaultPropertyRulesNote and NewName.
                // Otherwise the branch yields TRUE.
                indexerResult = (object)defaultPropertyOn.getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.UseRule, env.lookupVariable(SymbolRegistry.SelectiveRulesManager)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)InteropAtoms.ClassKeyword).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)InteropAtoms.DefaultPropertyRulesNote).crossCons(env.lookupVariable(SymbolRegistry.NewName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            // indexerResult holds the SetAsIndexer stream, the UseRule stream or TRUE, and is
            // forced here.
            indexerResult.forceAllSolutions();
            // Result is looked up fresh, so the replacement made in the EWI branch is what gets
            // returned. SetAsIndexer and SetCustommapModifiers are called on the bound value and
            // do not rebind Result in this method.
            return env.lookupVariable(SymbolRegistry.Result);
        }
    }
}
