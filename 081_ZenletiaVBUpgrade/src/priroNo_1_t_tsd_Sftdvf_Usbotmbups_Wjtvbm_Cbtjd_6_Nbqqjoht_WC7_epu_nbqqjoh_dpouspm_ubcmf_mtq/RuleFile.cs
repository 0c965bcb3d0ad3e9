/*
 * Builds a table of rule entries keyed by qualified control member names and passes it to
 * functions bound in the interpreter environment. initialize first runs DefineBuiltins, which
 * binds a few variables and returns a call that initialize forces. It then looks up the
 * table-inclusion function and the maps table. Each entry comes from applying the list-star
 * function to a name and one of three things: a closure, a ready value, or the result of calling a
 * mapping function on a one-element argument list. Entries from initialize and BuildFurtherRules
 * are joined in array order, and the inclusion function is applied to the maps table consed onto
 * them.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using VbControlAtoms = Zenletia.VBUpgrade.ControlMappings.VbControlAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_mtq
{
    /// <summary>
    /// Declares no fields of its own; the state it works with is the environment, the globals and
    /// the static slots on VbControlAtoms.
    /// </summary>
    [System.Serializable]
    public class RuleFile : FileBase
    {
        /// <summary>
        /// Every call rebuilds all entries and applies the inclusion function again. The return
        /// value is always 1 and carries no status of its own.
        /// </summary>
        public int initialize(Environment env, Globals globals)
        {
            // This must come before the lookups and entry construction below, so the variables
            // DefineBuiltins binds are in place first. apply only hands back a Flowable, and
            // forcing all its solutions is what runs the segment call to completion.
            DefineBuiltins(env, globals).forceAllSolutions();
            // Both values are looked up once and then used in the final call, so later rebinding
            // of these symbols does not affect this run.
            Flowable includeValues = env.lookupVariable(SymbolAtoms.IncludeValuesInTableSymbol);
            Flowable mapsTable = env.lookupVariable(SymbolAtoms.MapsTableSymbol);
            // Array order becomes list order. A slot expression such as `CompoundSlot78 ??
            // (CompoundSlot78 = new Compound(AutoRedrawName, nil))` builds the one-element list
            // (AutoRedrawName) the first time and stores it in the static field, so later calls
            // reuse that same Compound. The closure entries differ only in their class and integer
            // argument, and all share env and globals. The Caption value is field options applied
            // to (TextName, ampersand-string()). The ClipBehavior value applies the standard
            // extender to a five-element list: ampersand-integer(), PainterName, the empty list,
            // ClipBehaviorName and PainterLiteral.
            Flowable[] entries =
            {
                ClosureEntry(ListStar(env), VbControlAtoms.AppearanceQualifiedName, new QueryClosure(3, env, globals), globals),
                CallEntry(ListStar(env), VbControlAtoms.AutoRedrawQualifiedName, NotUpgraded(env), VbControlAtoms.CompoundSlot78 ?? (VbControlAtoms.CompoundSlot78 = new Compound(VbControlAtoms.AutoRedrawName, Compound.nil)), globals),
                CallEntry(ListStar(env), VbControlAtoms.AutoScaleBaseSizeQualifiedName, NotUpgraded(env), VbControlAtoms.CompoundSlot77 ?? (VbControlAtoms.CompoundSlot77 = new Compound(VbControlAtoms.AutoScaleBaseSizeName, Compound.nil)), globals),
                CallEntry(ListStar(env), VbControlAtoms.BorderStyleQualifiedName, NotUpgraded(env), VbControlAtoms.CompoundSlot76 ?? (VbControlAtoms.CompoundSlot76 = new Compound(VbControlAtoms.BorderStyleName, Compound.nil)), globals),
                CallEntry(ListStar(env), VbControlAtoms.BackStyleQualifiedName, NotUpgraded(env), VbControlAtoms.CompoundSlot75 ?? (VbControlAtoms.CompoundSlot75 = new Compound(VbControlAtoms.BackStyleName, Compound.nil)), globals),
                ClosureEntry(ListStar(env), VbControlAtoms.BackColorQualifiedName, new CountedGoal(0, env, globals), globals),
                ValueEntry(ListStar(env), VbControlAtoms.CaptionQualifiedName, FieldOptions(env).apply(VbControlAtoms.TextName.crossCons(env.lookupVariable(SymbolAtoms.AmpersandStringSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals), globals),
                CallEntry(ListStar(env), VbControlAtoms.ClipControlsQualifiedName, NotUpgraded(env), VbControlAtoms.CompoundSlot73 ?? (VbControlAtoms.CompoundSlot73 = new Compound(VbControlAtoms.ClipControlsName, Compound.nil)), globals),
                ClosureEntry(ListStar(env), VbControlAtoms.ClsQualifiedName, new CountedGoal(1, env, globals), globals),
                ClosureEntry(ListStar(env), VbControlAtoms.CausesValidationQualifiedName, new CountedGoal(2, env, globals), globals),
                CallEntry(ListStar(env), VbControlAtoms.ContainerQualifiedName, FieldOptions(env), VbControlAtoms.CompoundSlot71 ?? (VbControlAtoms.CompoundSlot71 = new Compound(VbControlAtoms.ParentName, Compound.nil)), globals),
                ValueEntry(ListStar(env), VbControlAtoms.ClipBehaviorQualifiedName, env.lookupVariable(SymbolAtoms.StandardExtenderSymbol).apply(env.lookupVariable(SymbolAtoms.AmpersandIntegerSymbol).apply(Compound.nil, null, globals).crossCons(VbControlAtoms.PainterName.crossCons(Compound.nil.crossCons(VbControlAtoms.ClipBehaviorName.crossCons(VbControlAtoms.PainterLiteral.crossCons(Compound.nil))))), null, globals), globals),
                ClosureEntry(ListStar(env), VbControlAtoms.CurrentXQualifiedName, new CountedGoal(3, env, globals), globals),
                ClosureEntry(ListStar(env), VbControlAtoms.CurrentYQualifiedName, new LogicClosure(0, env, globals), globals),
                CallEntry(ListStar(env), VbControlAtoms.DataBindingsQualifiedName, FieldOptions(env), VbControlAtoms.CompoundSlot68 ?? (VbControlAtoms.CompoundSlot68 = new Compound(VbControlAtoms.DataBindingsName, Compound.nil)), globals),
                CallEntry(ListStar(env), VbControlAtoms.DataFieldQualifiedName, NotUpgraded(env), VbControlAtoms.CompoundSlot67 ?? (VbControlAtoms.CompoundSlot67 = new Compound(VbControlAtoms.DataFieldName, Compound.nil)), globals),
                CallEntry(ListStar(env), VbControlAtoms.DataChangedQualifiedName, NotUpgraded(env), VbControlAtoms.CompoundSlot66 ?? (VbControlAtoms.CompoundSlot66 = new Compound(VbControlAtoms.DataChangedName, Compound.nil)), globals),
                CallEntry(ListStar(env), VbControlAtoms.DataFormatQualifiedName, NotUpgraded(env), VbControlAtoms.CompoundSlot65 ?? (VbControlAtoms.CompoundSlot65 = new Compound(VbControlAtoms.DataFormatName, Compound.nil)), globals),
                CallEntry(ListStar(env), VbControlAtoms.DataMemberQualifiedName, NotUpgraded(env), VbControlAtoms.CompoundSlot64 ?? (VbControlAtoms.CompoundSlot64 = new Compound(VbControlAtoms.DataMemberName, Compound.nil)), globals),
                CallEntry(ListStar(env), VbControlAtoms.DataSourceQualifiedName, NotUpgraded(env), VbControlAtoms.CompoundSlot63 ?? (VbControlAtoms.CompoundSlot63 = new Compound(VbControlAtoms.DataSourceName, Compound.nil)), globals),
                ClosureEntry(ListStar(env), VbControlAtoms.DefaultQualifiedName, new LogicClosure(1, env, globals), globals),
                ClosureEntry(ListStar(env), VbControlAtoms.DragQualifiedName, new LogicClosure(2, env, globals), globals),
                CallEntry(ListStar(env), VbControlAtoms.DragIconQualifiedName, NotUpgraded(env), VbControlAtoms.CompoundSlot58 ?? (VbControlAtoms.CompoundSlot58 = new Compound(VbControlAtoms.DragIconName, Compound.nil)), globals),
                ClosureEntry(ListStar(env), VbControlAtoms.DragModeQualifiedName, new LogicClosure(3, env, globals), globals),
                CallEntry(ListStar(env), VbControlAtoms.DrawModeQualifiedName, NotUpgraded(env), VbControlAtoms.CompoundSlot56 ?? (VbControlAtoms.CompoundSlot56 = new Compound(VbControlAtoms.DrawModeName, Compound.nil)), globals),
                CallEntry(ListStar(env), VbControlAtoms.DrawStyleQualifiedName, NotUpgraded(env), VbControlAtoms.CompoundSlot55 ?? (VbControlAtoms.CompoundSlot55 = new Compound(VbControlAtoms.DrawStyleName, Compound.nil)), globals),
                ClosureEntry(ListStar(env), VbControlAtoms.DrawWidthQualifiedName, new QueryClosure3(0, env, globals), globals),
                ValueEntry(ListStar(env), VbControlAtoms.EnabledQualifiedName, env.lookupVariable(SymbolAtoms.StandardFieldOptionsControlExcepSymbol).apply(VbControlAtoms.EnabledName.crossCons(env.lookupVariable(SymbolAtoms.AmpersandBooleanSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals), globals),
                CallEntry(ListStar(env), VbControlAtoms.FillColorQualifiedName, NotUpgraded(env), VbControlAtoms.CompoundSlot54 ?? (VbControlAtoms.CompoundSlot54 = new Compound(VbControlAtoms.FillColorName, Compound.nil)), globals),
                CallEntry(ListStar(env), VbControlAtoms.FillStyleQualifiedName, NotUpgraded(env), VbControlAtoms.CompoundSlot53 ?? (VbControlAtoms.CompoundSlot53 = new Compound(VbControlAtoms.FillStyleName, Compound.nil)), globals),
                ClosureEntry(ListStar(env), VbControlAtoms.FontQualifiedName, new QueryClosure3(1, env, globals), globals),
                ClosureEntry(ListStar(env), VbControlAtoms.FontNameQualifiedName, new QueryClosure3(2, env, globals), globals),
                ClosureEntry(ListStar(env), VbControlAtoms.FontBoldQualifiedName, new QueryClosure3(3, env, globals), globals),
                ClosureEntry(ListStar(env), VbControlAtoms.FontItalicQualifiedName, new RuleClosure(0, env, globals), globals),
                ClosureEntry(ListStar(env), VbControlAtoms.FontSizeQualifiedName, new RuleClosure(1, env, globals), globals),
                ClosureEntry(ListStar(env), VbControlAtoms.FontStrikethruQualifiedName, new RuleClosure(2, env, globals), globals),
                CallEntry(ListStar(env), VbControlAtoms.FontTransparentQualifiedName, NotUpgraded(env), VbControlAtoms.CompoundSlot42 ?? (VbControlAtoms.CompoundSlot42 = new Compound(VbControlAtoms.FontTransparentName, Compound.nil)), globals),
                ClosureEntry(ListStar(env), VbControlAtoms.FontUnderlineQualifiedName, new RuleClosure(3, env, globals), globals),
                ClosureEntry(ListStar(env), VbControlAtoms.ForeColorQualifiedName, new QueryClosure2(0, env, globals), globals),
                ClosureEntry(ListStar(env), VbControlAtoms.FsBorderStyleQualifiedName, new QueryClosure2(1, env, globals), globals),
                ClosureEntry(ListStar(env), VbControlAtoms.HelpContextIdQualifiedName, new QueryClosure2(2, env, globals), globals),
                ClosureEntry(ListStar(env), VbControlAtoms.HeightQualifiedName, new QueryClosure2(3, env, globals), globals),
                CallEntry(ListStar(env), VbControlAtoms.HasDcQualifiedName, NotUpgraded(env), VbControlAtoms.CompoundSlot36 ?? (VbControlAtoms.CompoundSlot36 = new Compound(VbControlAtoms.HasDcName, Compound.nil)), globals),
                CallEntry(ListStar(env), VbControlAtoms.HdcQualifiedName, NotUpgraded(env), VbControlAtoms.CompoundSlot35 ?? (VbControlAtoms.CompoundSlot35 = new Compound(VbControlAtoms.HdcName, Compound.nil)), globals),
                ClosureEntry(ListStar(env), VbControlAtoms.HwndQualifiedName, new SpecialFormClosure(0, env, globals), globals),
                CallEntry(ListStar(env), VbControlAtoms.ImageQualifiedName, NotUpgraded(env), VbControlAtoms.CompoundSlot33 ?? (VbControlAtoms.CompoundSlot33 = new Compound(VbControlAtoms.ImageName, Compound.nil)), globals),
                CallEntry(ListStar(env), VbControlAtoms.ImeModeQualifiedName, NotUpgraded(env), VbControlAtoms.CompoundSlot32 ?? (VbControlAtoms.CompoundSlot32 = new Compound(VbControlAtoms.ImeModeName, Compound.nil)), globals),
                ClosureEntry(ListStar(env), VbControlAtoms.LeftQualifiedName, new SpecialFormClosure(1, env, globals), globals),
                CallEntry(ListStar(env), VbControlAtoms.LinkExecuteQualifiedName, NotUpgraded(env), VbControlAtoms.CompoundSlot30 ?? (VbControlAtoms.CompoundSlot30 = new Compound(VbControlAtoms.LinkExecuteName, Compound.nil)), globals)
            };
            // The further rules are built first and serve as the tail, so the loop below only has
            // to prepend.
            Flowable rest = BuildFurtherRules(env, globals);
            // Walking backward keeps array order. With entries [a, b] and tail t, the first pass
            // gives (b . t) and the second gives (a b . t).
            for (int index = entries.Length - 1; index >= 0; index--)
            {
                rest = entries[index].crossCons(rest);
            }
            // The maps table becomes the head of the argument list, giving (mapsTable e1 … eN f1 …
            // fM). Forcing is what makes the inclusion actually happen before initialize returns.
            includeValues.apply(mapsTable.crossCons(rest), null, globals).forceAllSolutions();
            return 1;
        }

        /// <summary>
        /// Returns a proper list of the remaining entries, ending in Compound.nil. Each call builds
        /// new entry values, but it reuses any cached argument slots already stored on
        /// VbControlAtoms.
        /// </summary>
        public Flowable BuildFurtherRules(Environment env, Globals globals)
        {
            // Uses the same three entry shapes as initialize. The Name entry calls field options
            // on the cached list (NameName). The ClipBehavior value here is field options applied
            // to (ClipBehaviorName, ampersand-integer()), which is a different builder from the
            // standard extender used for the ClipBehavior name in initialize.
            Flowable[] entries =
            {
                CallEntry(ListStar(env), VbControlAtoms.LinkConnectQualifiedName, NotUpgraded(env), VbControlAtoms.CompoundSlot29 ?? (VbControlAtoms.CompoundSlot29 = new Compound(VbControlAtoms.LinkConnectName, Compound.nil)), globals),
                ClosureEntry(ListStar(env), VbControlAtoms.LinkTopicQualifiedName, new SpecialFormClosure(2, env, globals), globals),
                CallEntry(ListStar(env), VbControlAtoms.LinkItemQualifiedName, NotUpgraded(env), VbControlAtoms.CompoundSlot28 ?? (VbControlAtoms.CompoundSlot28 = new Compound(VbControlAtoms.LinkItemName, Compound.nil)), globals),
                CallEntry(ListStar(env), VbControlAtoms.LinkModeQualifiedName, NotUpgraded(env), VbControlAtoms.CompoundSlot27 ?? (VbControlAtoms.CompoundSlot27 = new Compound(VbControlAtoms.LinkModeName, Compound.nil)), globals),
                CallEntry(ListStar(env), VbControlAtoms.LinkPokeQualifiedName, NotUpgraded(env), VbControlAtoms.CompoundSlot26 ?? (VbControlAtoms.CompoundSlot26 = new Compound(VbControlAtoms.LinkPokeName, Compound.nil)), globals),
                CallEntry(ListStar(env), VbControlAtoms.LinkRequestQualifiedName, NotUpgraded(env), VbControlAtoms.CompoundSlot25 ?? (VbControlAtoms.CompoundSlot25 = new Compound(VbControlAtoms.LinkRequestName, Compound.nil)), globals),
                CallEntry(ListStar(env), VbControlAtoms.LinkSendQualifiedName, NotUpgraded(env), VbControlAtoms.CompoundSlot24 ?? (VbControlAtoms.CompoundSlot24 = new Compound(VbControlAtoms.LinkSendName, Compound.nil)), globals),
                CallEntry(ListStar(env), VbControlAtoms.LinkTimeoutQualifiedName, NotUpgraded(env), VbControlAtoms.CompoundSlot23 ?? (VbControlAtoms.CompoundSlot23 = new Compound(VbControlAtoms.LinkTimeoutName, Compound.nil)), globals),
                ClosureEntry(ListStar(env), VbControlAtoms.IndexQualifiedName, new SpecialFormClosure(4, env, globals), globals),
                ValueEntry(ListStar(env), VbControlAtoms.ClipBehaviorQualifiedName, FieldOptions(env).apply(VbControlAtoms.ClipBehaviorName.crossCons(env.lookupVariable(SymbolAtoms.AmpersandIntegerSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals), globals),
                ClosureEntry(ListStar(env), VbControlAtoms.LoadQualifiedName, new PatternMatchClosure(0, env, globals), globals),
                ClosureEntry(ListStar(env), VbControlAtoms.LocationQualifiedName, new PatternMatchClosure(1, env, globals), globals),
                ClosureEntry(ListStar(env), VbControlAtoms.MouseIconQualifiedName, new PatternMatchClosure(2, env, globals), globals),
                ClosureEntry(ListStar(env), VbControlAtoms.MousePointerQualifiedName, new PatternMatchClosure(3, env, globals), globals),
                ClosureEntry(ListStar(env), VbControlAtoms.MoveQualifiedName, new RuleClosure2(0, env, globals), globals),
                CallEntry(ListStar(env), VbControlAtoms.NameQualifiedName, FieldOptions(env), VbControlAtoms.CompoundSlot48 ?? (VbControlAtoms.CompoundSlot48 = new Compound(VbControlAtoms.NameName, Compound.nil)), globals),
                CallEntry(ListStar(env), VbControlAtoms.OleDragQualifiedName, NotUpgraded(env), VbControlAtoms.CompoundSlot06 ?? (VbControlAtoms.CompoundSlot06 = new Compound(VbControlAtoms.OleDragName, Compound.nil)), globals),
                CallEntry(ListStar(env), VbControlAtoms.OleDragModeQualifiedName, NotUpgraded(env), VbControlAtoms.CompoundSlot05 ?? (VbControlAtoms.CompoundSlot05 = new Compound(VbControlAtoms.OleDragModeName, Compound.nil)), globals),
                CallEntry(ListStar(env), VbControlAtoms.OleDropModeQualifiedName, NotUpgraded(env), VbControlAtoms.CompoundSlot04 ?? (VbControlAtoms.CompoundSlot04 = new Compound(VbControlAtoms.OleDropModeName, Compound.nil)), globals),
                ClosureEntry(ListStar(env), VbControlAtoms.CircleQualifiedName, new RuleClosure2(6, env, globals), globals),
                ClosureEntry(ListStar(env), VbControlAtoms.LineQualifiedName, new RuleClosure3(0, env, globals), globals),
                ClosureEntry(ListStar(env), VbControlAtoms.ScaleQualifiedName, new RuleClosure3(1, env, globals), globals),
                CallEntry(ListStar(env), VbControlAtoms.PSetQualifiedName, NotUpgraded(env), VbControlAtoms.CompoundSlot01 ?? (VbControlAtoms.CompoundSlot01 = new Compound(VbControlAtoms.PSetName, Compound.nil)), globals)
            };
            // Starting from nil makes the result a proper list. An empty array would return nil
            // itself.
            Flowable rest = Compound.nil;
            // This is the same backward prepend as in initialize, so the first array element ends
            // up at the head.
            for (int index = entries.Length - 1; index >= 0; index--)
            {
                rest = entries[index].crossCons(rest);
            }
            // The list is not forced here. Any work still pending in the entries is left for the
            // caller's forcing.
            return rest;
        }

        /// <summary>
        /// Binds variables in env in a fixed order, forcing each binding at once. It returns the
        /// segment call unforced, so the caller decides when it runs.
        /// </summary>
        public Flowable DefineBuiltins(Environment env, Globals globals)
        {
            // The counts passed here and below are kept exactly as given. The bindings depend on
            // their order relative to these calls, not on the counts' values.
            ForceEmptyForms(46);
            // Binds the indentation symbol to EmptyLiteral. The Flowable returned by
            // defineVariable is forced right away so the binding takes place here rather than
            // staying pending.
            env.defineVariable(SymbolAtoms.DeffIdentationSymbol, VbControlAtoms.EmptyLiteral).forceAllSolutions();
            ForceEmptyForms(1);
            // The closures in these two lines are created with the same env they are bound into,
            // so they can see any later bindings made in it.
            env.defineVariable(SymbolAtoms.EvalDepthFirstSymbol, new QueryClosure(0, env, globals)).forceAllSolutions();
            // Binds the same symbol a second time with the closure numbered 1, and this step
            // always runs after the one above.
            env.defineVariable(SymbolAtoms.EvalDepthFirstSymbol, new QueryClosure(1, env, globals)).forceAllSolutions();
            ForceEmptyForms(6);
            // Applies the segment function to an empty argument list and returns it without
            // forcing. initialize forces it.
            return env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(Compound.nil, null, globals);
        }

        /// <summary>
        /// Forces the shared empty list count times. A count of zero or less skips the loop and
        /// does nothing.
        /// </summary>
        private static void ForceEmptyForms(int count)
        {
            for (int index = 0; index < count; index++)
            {
                Compound.nil.forceAllSolutions();
            }
        }

        /// <summary>
        /// This is a fresh lookup on every call, so each entry uses the binding that is current
        /// when it is built.
        /// </summary>
        private static Flowable ListStar(Environment env)
        {
            return env.lookupVariable(SymbolAtoms.ListStarSymbol);
        }

        /// <summary>
        /// Returns the function that CallEntry applies to a member's one-element name list for
        /// members routed through it.
        /// </summary>
        private static Flowable NotUpgraded(Environment env)
        {
            return env.lookupVariable(SymbolAtoms.LogWasNotUpgradedFuncSymbol);
        }

        /// <summary>
        /// Used both as a CallEntry function and applied directly to argument lists built in place.
        /// </summary>
        private static Flowable FieldOptions(Environment env)
        {
            return env.lookupVariable(SymbolAtoms.StandardFieldOptionsSymbol);
        }

        /// <summary>
        /// Builds the argument list (name closure) and applies list-star to it. The closure is
        /// passed as data and is not invoked here.
        /// </summary>
        private static Flowable ClosureEntry(Flowable listStar, Sexp name, Sexp closure, Globals globals)
        {
            // Two crossCons calls onto Compound.nil give a two-element proper list, with the name
            // first.
            return listStar.apply(name.crossCons(closure.crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// This has the same shape as ClosureEntry, but the second element is a Flowable the caller
        /// has already produced by applying some builder.
        /// </summary>
        private static Flowable ValueEntry(Flowable listStar, Sexp name, Flowable value, Globals globals)
        {
            return listStar.apply(name.crossCons(value.crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Applies the function immediately while the table is being built, then wraps the unforced
        /// result. For example, AutoRedraw becomes list-star applied to (AutoRedrawQualifiedName,
        /// NotUpgraded applied to (AutoRedrawName)).
        /// </summary>
        private static Flowable CallEntry(Flowable listStar, Sexp name, Flowable function, Compound arguments, Globals globals)
        {
            // The arguments Compound is often a cached static slot, so the same list object is
            // passed on every call for that member.
            return ValueEntry(listStar, name, function.apply(arguments, null, globals), globals);
        }
    }
}
