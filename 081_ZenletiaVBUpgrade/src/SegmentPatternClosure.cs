/*
 * Builds a complete generated source unit, a Friend wrapper class for the control type bound to
 * ClassName, and returns it inside a one-element segment; the unit is a tree of nodes made by
 * keyword functions looked up in the environment. Evaluate first binds variants 1 to 4 of this
 * closure class and rewrites MyEventList, UserDefinedEvents and TmpSegmentDiff, and only then
 * builds nodes, because the event guards and mappings read those rebound values. Variants 5 to 11
 * are created inline with the same env and handed to SegmentIterate or MapSegment. Node arguments
 * come from static CachedConstants slots that are filled on first use and shared by every later
 * call.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using CachedConstants = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu1_mtq.CachedConstants;
using PredefinedSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu1_mtq.PredefinedSymbols;


public partial class SegmentPatternClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
    /// <summary>
    /// Builds the complete source unit for the control-array wrapper of ClassName and returns it as
    /// one segment. The method changes the environment as a side effect. It defines closures 1
    /// through 4 and rewrites MyEventList, UserDefinedEvents and TmpSegmentDiff. Everything from
    /// line 37 on reads those values after the rewrite.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        ((Sexp)(env.defineVariable(PredefinedSymbols.DoesItMap, new SegmentPatternClosure(1, env, globals)))).forceAllSolutions();
        ((Sexp)(env.defineVariable(PredefinedSymbols.GetMappedName, new SegmentPatternClosure(2, env, globals)))).forceAllSolutions();
        ((Sexp)(env.defineVariable(PredefinedSymbols.GetHandlerType, new SegmentPatternClosure(3, env, globals)))).forceAllSolutions();
        ((Sexp)(env.defineVariable(PredefinedSymbols.GetArgsType, new SegmentPatternClosure(4, env, globals)))).forceAllSolutions();
        // Drops the five focus and validation events (EnterFocus, ExitFocus, LostFocus, GotFocus,
        // Validate) from MyEventList. This step must run before the append on the next statement.
        // If it were skipped, an event already in the list would show up twice, and the wrapper
        // would get duplicate declarations and handlers.
        env.setVariable(PredefinedSymbols.MyEventList, env.lookupVariable(PredefinedSymbols.SegmentMinus).apply(env.lookupVariable(PredefinedSymbols.MyEventList).crossCons(env.lookupVariable(PredefinedSymbols.SegmentSymbol).apply((CachedConstants.ReservedCompoundSlot31 != null) 
                        ? CachedConstants.ReservedCompoundSlot31
                        : CachedConstants.ReservedCompoundSlot31 = new Compound(CachedConstants.EnterFocusName, new Compound(CachedConstants.ExitFocusName, new Compound(CachedConstants.LostFocusName, new Compound(CachedConstants.GotFocusName, new Compound(CachedConstants.ValidateName, Compound.nil))))), null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
        // Puts the same five events back at the end of MyEventList, in a fixed order. After this
        // step each of them appears exactly once, after every other event. Both statements read
        // ReservedCompoundSlot31, so the list removed is the same list added. For example, (Click
        // GotFocus) becomes (Click EnterFocus ExitFocus LostFocus GotFocus Validate).
        env.setVariable(PredefinedSymbols.MyEventList, env.lookupVariable(PredefinedSymbols.SegmentSymbol).apply(env.lookupVariable(PredefinedSymbols.MyEventList).crossAppend(env.lookupVariable(PredefinedSymbols.SegmentSymbol).apply((CachedConstants.ReservedCompoundSlot31 != null) 
                        ? CachedConstants.ReservedCompoundSlot31
                        : CachedConstants.ReservedCompoundSlot31 = new Compound(CachedConstants.EnterFocusName, new Compound(CachedConstants.ExitFocusName, new Compound(CachedConstants.LostFocusName, new Compound(CachedConstants.GotFocusName, new Compound(CachedConstants.ValidateName, Compound.nil))))), null, globals).crossAppend(Compound.nil)), null, globals)).forceAllSolutions();
        ((Sexp)(env.defineVariable(PredefinedSymbols.UserDefinedEvents, env.lookupVariable(PredefinedSymbols.SegmentSymbol).apply(Compound.nil, null, globals)))).forceAllSolutions();
        // Replaces UserDefinedEvents with the result of PrepareUCArrayWrapperInfo for ClassName.
        // The empty definition just above gives setVariable an existing binding to overwrite.
        // Every later use of UserDefinedEvents sees this value, not the empty one.
        env.setVariable(PredefinedSymbols.UserDefinedEvents, env.lookupVariable(PredefinedSymbols.PrepareUCArrayWrapperInfo).apply(env.lookupVariable(PredefinedSymbols.ClassName).crossCons(Compound.nil), null, globals)).forceAllSolutions();
        ((Sexp)(env.defineVariable(PredefinedSymbols.TmpSegmentDiff, env.lookupVariable(PredefinedSymbols.SegmentSymbol).apply(Compound.nil, null, globals)))).forceAllSolutions();
        // Iterates closure 5 over the positions 1 through the length of UserDefinedEvents and
        // stores the results in TmpSegmentDiff. When UserDefinedEvents is empty, the range is
        // 1..0. Its length also decides how many results exist.
        env.setVariable(PredefinedSymbols.TmpSegmentDiff, env.lookupVariable(PredefinedSymbols.SegmentIterate).apply(new SegmentPatternClosure(5, env, globals).crossCons(((Sexp)(CachedConstants.OneValue)).crossCons(env.lookupVariable(PredefinedSymbols.SegmentLength).apply(env.lookupVariable(PredefinedSymbols.UserDefinedEvents).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
        // Removes every entry equal to the one-element list holding nil from TmpSegmentDiff. Only
        // the non-nil results of closure 5 survive into the subtraction that follows.
        env.setVariable(PredefinedSymbols.TmpSegmentDiff, env.lookupVariable(PredefinedSymbols.SegmentMinus).apply(env.lookupVariable(PredefinedSymbols.TmpSegmentDiff).crossCons(env.lookupVariable(PredefinedSymbols.SegmentSymbol).apply((CachedConstants.ReservedCompoundSlot30 != null) 
                        ? CachedConstants.ReservedCompoundSlot30
                        : CachedConstants.ReservedCompoundSlot30 = new Compound(Compound.nil, Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
        // Subtracts the filtered TmpSegmentDiff from MyEventList. Entries that appear there are
        // emitted only through the UserDefinedEvents paths further down, so they are not declared
        // twice. This must run after the focus events are re-added, or those events could be taken
        // out again without being restored.
        env.setVariable(PredefinedSymbols.MyEventList, env.lookupVariable(PredefinedSymbols.SegmentMinus).apply(env.lookupVariable(PredefinedSymbols.MyEventList).crossCons(env.lookupVariable(PredefinedSymbols.TmpSegmentDiff).crossCons(Compound.nil)), null, globals)).forceAllSolutions();

        // From here on, only local node values are built. The environment is no longer modified,
        // so the order of these declarations does not affect the result. Only the order of the
        // final chain does.
        Flowable segmentSymbol = env.lookupVariable(PredefinedSymbols.SegmentSymbol);
        // UnitKeyword is fetched here but applied only in the return. There its single argument is
        // the list of the two option nodes, the imports node, one blank line and the class node.
        // SegmentSymbol, fetched just above, is then applied to a list holding only that unit
        // node, so the result is a segment of length one rather than the unit node itself. Adding
        // another top-level item would mean extending the unit's argument list, not the outer
        // segment.
        Flowable unitKeyword = env.lookupVariable(PredefinedSymbols.UnitKeyword);
        // The generated unit begins with Option Strict Off and Option Explicit On. Strict is off,
        // which lets the implicit conversions elsewhere in the generated code compile.
        Flowable optionStrict = env.lookupVariable(PredefinedSymbols.OptionStrictKeyword).apply(env.lookupVariable(PredefinedSymbols.FalseKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals);
        // Each option node gets one argument: a node made by applying the True or False keyword
        // function to an empty list. These are generated-source literals, not the runtime
        // Globals.TRUE and Globals.FALSE values that the emptiness guards and the
        // GenerateCSharpFlag test compare against. Swapping the two keyword lookups would flip the
        // emitted settings to Option Strict On and Option Explicit Off without changing any guard.
        Flowable optionExplicit = env.lookupVariable(PredefinedSymbols.OptionExplicitKeyword).apply(env.lookupVariable(PredefinedSymbols.TrueKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals);
        // Imports System.Windows.Forms and System.ComponentModel, in that order. IContainer,
        // IExtenderProvider and ProvideProperty used below come from these namespaces.
        Flowable imports = env.lookupVariable(PredefinedSymbols.ImportsKeyword).apply(env.lookupVariable(PredefinedSymbols.ImportKeyword).apply((CachedConstants.ReservedCompoundSlot29 != null) 
                        ? CachedConstants.ReservedCompoundSlot29
                        : CachedConstants.ReservedCompoundSlot29 = new Compound(CachedConstants.WindowsFormsNamespace, Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.ImportKeyword).apply((CachedConstants.ReservedCompoundSlot28 != null) 
                        ? CachedConstants.ReservedCompoundSlot28
                        : CachedConstants.ReservedCompoundSlot28 = new Compound(CachedConstants.ComponentModelNamespace, Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        // Every blank-line node shares ReservedCompoundSlot27. The first use builds the one-line
        // argument and every later use reuses the cached Compound. Changing that cached value
        // would change every separator in the output.
        Flowable blankLineAfterImports = env.lookupVariable(PredefinedSymbols.BlankLineKeyword).apply((CachedConstants.ReservedCompoundSlot27 != null) 
                        ? CachedConstants.ReservedCompoundSlot27
                        : CachedConstants.ReservedCompoundSlot27 = new Compound(CachedConstants.OneValue, Compound.nil), null, globals);
        // The class keyword function is applied once, in the return, to a single flat list. The
        // attribute list, the wrapper name, the Friend modifier, the Extends clause and the
        // Implements clause take its first five positions, and every member and separator follows
        // in that same list. Only position separates header items from body items, so inserting a
        // new member before implementsClause in the chain would place it among the header items.
        Flowable classKeyword = env.lookupVariable(PredefinedSymbols.ClassKeyword);

        // The ProvidePropertyAttribute argument list pairs IndexName with a type expression. Any
        // head of GenerateCSharpFlag other than FALSE selects typeof(ClassName); FALSE selects
        // GetType(ClassName). The same switch is repeated in GetControlInstanceType below, and the
        // two must stay in agreement.
        Flowable attributes = env.lookupVariable(PredefinedSymbols.AttributeListKeyword).apply(env.lookupVariable(PredefinedSymbols.AttributeKeyword).apply(env.lookupVariable(PredefinedSymbols.CallKeyword).apply(env.lookupVariable(PredefinedSymbols.IdKeyword).apply((CachedConstants.ReservedCompoundSlot26 != null) 
                        ? CachedConstants.ReservedCompoundSlot26
                        : CachedConstants.ReservedCompoundSlot26 = new Compound(CachedConstants.ProvidePropertyName, Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.ParamKeyword).apply(((Sexp)(CachedConstants.IndexName)).crossCons(((env.lookupVariable(PredefinedSymbols.GenerateCSharpFlag).getHead() != Globals.FALSE) 
                            ? env.lookupVariable(PredefinedSymbols.CallKeyword).apply(env.lookupVariable(PredefinedSymbols.IdKeyword).apply((CachedConstants.ReservedCompoundSlot24 != null) 
                                    ? CachedConstants.ReservedCompoundSlot24
                                    : CachedConstants.ReservedCompoundSlot24 = new Compound(CachedConstants.TypeofKeyword, Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.ParamKeyword).apply(env.lookupVariable(PredefinedSymbols.IdKeyword).apply(env.lookupVariable(PredefinedSymbols.ClassName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)
                            : env.lookupVariable(PredefinedSymbols.CallKeyword).apply(env.lookupVariable(PredefinedSymbols.IdKeyword).apply((CachedConstants.ReservedCompoundSlot25 != null) 
                                    ? CachedConstants.ReservedCompoundSlot25
                                    : CachedConstants.ReservedCompoundSlot25 = new Compound(CachedConstants.GetTypeName, Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.ParamKeyword).apply(env.lookupVariable(PredefinedSymbols.IdKeyword).apply(env.lookupVariable(PredefinedSymbols.ClassName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
        // The wrapper class name is ClassName with the ArrayName suffix appended. The per-control
        // types in parameters, casts and Item keep the plain ClassName.
        Flowable arrayClassName = env.lookupVariable(PredefinedSymbols.StringAppend).apply(env.lookupVariable(PredefinedSymbols.ClassName).crossCons(((Sexp)(CachedConstants.ArrayName)).crossCons(Compound.nil)), null, globals);
        // The wrapper is declared Friend, inherits BaseControlArrayName and implements
        // IExtenderProvider. CanExtend relies on that Implements clause for its binding.
        Flowable friendModifier = env.lookupVariable(PredefinedSymbols.FriendKeyword).apply(Compound.nil, null, globals);
        // Like every CachedConstants slot here, slot 23 is checked for null, built as a
        // one-element Compound on first use and then reused by every later call that reads it. The
        // Extends argument is the fixed BaseControlArrayName constant rather than anything derived
        // from ClassName, so the wrapper's base class does not vary with ClassName.
        Flowable extendsClause = env.lookupVariable(PredefinedSymbols.ExtendsKeyword).apply((CachedConstants.ReservedCompoundSlot23 != null) 
                        ? CachedConstants.ReservedCompoundSlot23
                        : CachedConstants.ReservedCompoundSlot23 = new Compound(CachedConstants.BaseControlArrayName, Compound.nil), null, globals);
        // ImplementsKeyword is used twice with different single-name arguments. Here it builds the
        // class-level clause naming IExtenderProviderName. Inside CanExtend it builds the
        // member-level clause from slot 16, ExtenderCanExtendName. The two are separate apply
        // calls with distinct slot arguments, so changing the interface constant changes only the
        // class header, while the method clause keeps its own constant.
        Flowable implementsClause = env.lookupVariable(PredefinedSymbols.ImplementsKeyword).apply((CachedConstants.ReservedCompoundSlot22 != null) 
                        ? CachedConstants.ReservedCompoundSlot22
                        : CachedConstants.ReservedCompoundSlot22 = new Compound(CachedConstants.IExtenderProviderName, Compound.nil), null, globals);
        // Each blank-line local is its own apply call on BlankLineKeyword with the cached argument
        // from slot 27, and each appears exactly once in the final chain. blankLineAfterImports
        // sits in the unit list, and blankLine1 to blankLine14 sit in the class list. blankLine1
        // is the first class-list element after the five header items, so it opens the body before
        // the default constructor. Removing one of these locals removes only that gap. Two more
        // blank lines are built inline inside HookUpControlEvents.
        Flowable blankLine1 = env.lookupVariable(PredefinedSymbols.BlankLineKeyword).apply((CachedConstants.ReservedCompoundSlot27 != null) 
                        ? CachedConstants.ReservedCompoundSlot27
                        : CachedConstants.ReservedCompoundSlot27 = new Compound(CachedConstants.OneValue, Compound.nil), null, globals);

        // The parameterless public New only calls base New, with no arguments.
        Flowable defaultConstructor = env.lookupVariable(PredefinedSymbols.MethodKeyword).apply(((Sexp)(CachedConstants.NewName)).crossCons(env.lookupVariable(PredefinedSymbols.VoidKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(PredefinedSymbols.ArgsKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(PredefinedSymbols.SeqKeyword).apply(env.lookupVariable(PredefinedSymbols.DotKeyword).apply(env.lookupVariable(PredefinedSymbols.BaseKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(PredefinedSymbols.IdKeyword).apply((CachedConstants.ReservedCompoundSlot21 != null) 
                        ? CachedConstants.ReservedCompoundSlot21
                        : CachedConstants.ReservedCompoundSlot21 = new Compound(CachedConstants.NewName, Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.PublicKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals);
        // The default constructor's body is a Seq holding one Dot node, base followed by Id New,
        // with no Call node around it. The container constructor below wraps the same Dot node in
        // a Call whose Param list holds the Container identifier. Passing arguments to the base
        // here would therefore mean adding that Call wrapper. Both constructors use NewName
        // directly as the method name and slot 21 for the New identifier.
        Flowable blankLine2 = env.lookupVariable(PredefinedSymbols.BlankLineKeyword).apply((CachedConstants.ReservedCompoundSlot27 != null) 
                        ? CachedConstants.ReservedCompoundSlot27
                        : CachedConstants.ReservedCompoundSlot27 = new Compound(CachedConstants.OneValue, Compound.nil), null, globals);

        // The public New(ByVal Container As IContainer) passes Container unchanged to base New. It
        // reuses slot 20, so the parameter name and the forwarded identifier cannot drift apart.
        Flowable containerConstructor = env.lookupVariable(PredefinedSymbols.MethodKeyword).apply(((Sexp)(CachedConstants.NewName)).crossCons(env.lookupVariable(PredefinedSymbols.VoidKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(PredefinedSymbols.ArgsKeyword).apply(env.lookupVariable(PredefinedSymbols.VariableKeyword).apply(env.lookupVariable(PredefinedSymbols.ByValKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(PredefinedSymbols.VarKeyword).apply((CachedConstants.ReservedCompoundSlot20 != null) 
                        ? CachedConstants.ReservedCompoundSlot20
                        : CachedConstants.ReservedCompoundSlot20 = new Compound(CachedConstants.ContainerName, Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.UserTypeKeyword).apply((CachedConstants.ReservedCompoundSlot19 != null) 
                        ? CachedConstants.ReservedCompoundSlot19
                        : CachedConstants.ReservedCompoundSlot19 = new Compound(CachedConstants.IContainerName, Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.SeqKeyword).apply(env.lookupVariable(PredefinedSymbols.CallKeyword).apply(env.lookupVariable(PredefinedSymbols.DotKeyword).apply(env.lookupVariable(PredefinedSymbols.BaseKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(PredefinedSymbols.IdKeyword).apply((CachedConstants.ReservedCompoundSlot21 != null) 
                        ? CachedConstants.ReservedCompoundSlot21
                        : CachedConstants.ReservedCompoundSlot21 = new Compound(CachedConstants.NewName, Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.ParamKeyword).apply(env.lookupVariable(PredefinedSymbols.IdKeyword).apply((CachedConstants.ReservedCompoundSlot20 != null) 
                        ? CachedConstants.ReservedCompoundSlot20
                        : CachedConstants.ReservedCompoundSlot20 = new Compound(CachedConstants.ContainerName, Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.PublicKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals);
        // Method nodes in this file take their arguments in one order: the name constant, a
        // return-type node (Void, Boolean, Short or a UserType), an Args node, the Seq body, then
        // modifiers such as Public, or Protected and Overrides. CanExtend is the one exception,
        // with an Implements node between Args and the body. The container constructor's Args
        // holds one Variable node of ByVal, Var Container and UserType IContainer, so its
        // parameter type is a user-type node rather than a keyword node.
        Flowable blankLine3 = env.lookupVariable(PredefinedSymbols.BlankLineKeyword).apply((CachedConstants.ReservedCompoundSlot27 != null) 
                        ? CachedConstants.ReservedCompoundSlot27
                        : CachedConstants.ReservedCompoundSlot27 = new Compound(CachedConstants.OneValue, Compound.nil), null, globals);

        // MouseHover and SystemColorsChanged are always declared, as EventHandler, whatever the
        // event lists contain. They are not part of MyEventList.
        Flowable mouseHoverEvent = env.lookupVariable(PredefinedSymbols.EventKeyword).apply(env.lookupVariable(PredefinedSymbols.PublicKeyword).apply(Compound.nil, null, globals).crossCons(((Sexp)(CachedConstants.MouseHoverAttribute)).crossCons(env.lookupVariable(PredefinedSymbols.UserTypeKeyword).apply((CachedConstants.ReservedCompoundSlot18 != null) 
                        ? CachedConstants.ReservedCompoundSlot18
                        : CachedConstants.ReservedCompoundSlot18 = new Compound(CachedConstants.EventHandlerTypeName, Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
        // Event nodes take the modifier first and the type last, the reverse of Method nodes,
        // whose modifiers come after the body. Both fixed events pass their name as a raw constant
        // rather than as an Id node. Both reuse slot 18 for the EventHandler type, so changing
        // that type constant changes the two declarations together.
        Flowable systemColorsChangedEvent = env.lookupVariable(PredefinedSymbols.EventKeyword).apply(env.lookupVariable(PredefinedSymbols.PublicKeyword).apply(Compound.nil, null, globals).crossCons(((Sexp)(CachedConstants.SystemColorsChangedAttribute)).crossCons(env.lookupVariable(PredefinedSymbols.UserTypeKeyword).apply((CachedConstants.ReservedCompoundSlot18 != null) 
                        ? CachedConstants.ReservedCompoundSlot18
                        : CachedConstants.ReservedCompoundSlot18 = new Compound(CachedConstants.EventHandlerTypeName, Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
        // The blank line after the two fixed events stays even when both event segments below are
        // empty. In that case two separators appear side by side.
        Flowable blankLine4 = env.lookupVariable(PredefinedSymbols.BlankLineKeyword).apply((CachedConstants.ReservedCompoundSlot27 != null) 
                        ? CachedConstants.ReservedCompoundSlot27
                        : CachedConstants.ReservedCompoundSlot27 = new Compound(CachedConstants.OneValue, Compound.nil), null, globals);
        // Declarations for the events left in MyEventList, one per entry, built by closure 6. The
        // double test flips EmptySegmentQuery twice: an empty MyEventList gives an empty segment
        // and a non-empty one gives the mapped declarations. The result is spliced with
        // crossAppend, so a zero-length segment adds no element to the class body.
        Flowable eventDeclarations = (((env.lookupVariable(PredefinedSymbols.EmptySegmentQuery).apply(env.lookupVariable(PredefinedSymbols.MyEventList).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) 
                        ? Globals.FALSE
                        : Globals.TRUE).getHead() == Globals.FALSE) 
                        ? env.lookupVariable(PredefinedSymbols.SegmentSymbol).apply(Compound.nil, null, globals) 
                        : env.lookupVariable(PredefinedSymbols.MapSegment).apply(new SegmentPatternClosure(6, env, globals).crossCons(env.lookupVariable(PredefinedSymbols.MyEventList).crossCons(Compound.nil)), null, globals);
        // Declarations for UserDefinedEvents, built by closure 7. The guard tests MyEventList, not
        // UserDefinedEvents. When MyEventList is empty, these declarations are omitted even if
        // UserDefinedEvents has entries. Because the five focus events are always re-added at line
        // 25, MyEventList can only be empty here if line 35 removes all of them.
        Flowable userEventDeclarations = (((env.lookupVariable(PredefinedSymbols.EmptySegmentQuery).apply(env.lookupVariable(PredefinedSymbols.MyEventList).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) 
                        ? Globals.FALSE
                        : Globals.TRUE).getHead() == Globals.FALSE) 
                        ? env.lookupVariable(PredefinedSymbols.SegmentSymbol).apply(Compound.nil, null, globals) 
                        : env.lookupVariable(PredefinedSymbols.MapSegment).apply(new SegmentPatternClosure(7, env, globals).crossCons(env.lookupVariable(PredefinedSymbols.UserDefinedEvents).crossCons(Compound.nil)), null, globals);
        // Separates the spliced event declarations from CanExtend, whether or not any events were
        // emitted.
        Flowable blankLine5 = env.lookupVariable(PredefinedSymbols.BlankLineKeyword).apply((CachedConstants.ReservedCompoundSlot27 != null) 
                        ? CachedConstants.ReservedCompoundSlot27
                        : CachedConstants.ReservedCompoundSlot27 = new Compound(CachedConstants.OneValue, Compound.nil), null, globals);

        // Generates CanExtend(ByVal target As Object) As Boolean, implementing
        // IExtenderProvider.CanExtend. It calls the base check only when target is of type
        // ClassName. For any other object, the If emits no return, so the generated body relies on
        // the default result for Boolean.
        Flowable canExtendMethod = env.lookupVariable(PredefinedSymbols.MethodKeyword).apply(((Sexp)(CachedConstants.CanExtendName)).crossCons(env.lookupVariable(PredefinedSymbols.BooleanKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(PredefinedSymbols.ArgsKeyword).apply(env.lookupVariable(PredefinedSymbols.VariableKeyword).apply(env.lookupVariable(PredefinedSymbols.ByValKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(PredefinedSymbols.VarKeyword).apply((CachedConstants.ReservedCompoundSlot17 != null) 
                        ? CachedConstants.ReservedCompoundSlot17
                        : CachedConstants.ReservedCompoundSlot17 = new Compound(CachedConstants.TargetName, Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.ObjectKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.ImplementsKeyword).apply((CachedConstants.ReservedCompoundSlot16 != null) 
                        ? CachedConstants.ReservedCompoundSlot16
                        : CachedConstants.ReservedCompoundSlot16 = new Compound(CachedConstants.ExtenderCanExtendName, Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.SeqKeyword).apply(env.lookupVariable(PredefinedSymbols.IfKeyword).apply(env.lookupVariable(PredefinedSymbols.TypeofIsKeyword).apply(env.lookupVariable(PredefinedSymbols.IdKeyword).apply((CachedConstants.ReservedCompoundSlot17 != null) 
                        ? CachedConstants.ReservedCompoundSlot17
                        : CachedConstants.ReservedCompoundSlot17 = new Compound(CachedConstants.TargetName, Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.UserTypeKeyword).apply(env.lookupVariable(PredefinedSymbols.ClassName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.SeqKeyword).apply(env.lookupVariable(PredefinedSymbols.ReturnKeyword).apply(env.lookupVariable(PredefinedSymbols.CallKeyword).apply(env.lookupVariable(PredefinedSymbols.IdKeyword).apply((CachedConstants.ReservedCompoundSlot15 != null) 
                        ? CachedConstants.ReservedCompoundSlot15
                        : CachedConstants.ReservedCompoundSlot15 = new Compound(CachedConstants.BaseCanExtendName, Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.ParamKeyword).apply(env.lookupVariable(PredefinedSymbols.IdKeyword).apply((CachedConstants.ReservedCompoundSlot17 != null) 
                        ? CachedConstants.ReservedCompoundSlot17
                        : CachedConstants.ReservedCompoundSlot17 = new Compound(CachedConstants.TargetName, Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.PublicKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)))))), null, globals);
        // The If node in CanExtend gets two arguments only: the TypeofIs test and a Seq holding
        // the Return. The target identifier comes from slot 17 in three places: the parameter, the
        // TypeOf test and the argument forwarded to BaseCanExtend. Changing TargetName therefore
        // renames all three together. The TypeOf test names the plain ClassName as a UserType, not
        // the wrapper name with the ArrayName suffix.
        Flowable blankLine6 = env.lookupVariable(PredefinedSymbols.BlankLineKeyword).apply((CachedConstants.ReservedCompoundSlot27 != null) 
                        ? CachedConstants.ReservedCompoundSlot27
                        : CachedConstants.ReservedCompoundSlot27 = new Compound(CachedConstants.OneValue, Compound.nil), null, globals);

        // GetIndex takes the control typed as ClassName, returns Short, and delegates directly to
        // BaseGetIndex.
        Flowable getIndexMethod = env.lookupVariable(PredefinedSymbols.MethodKeyword).apply(((Sexp)(CachedConstants.GetIndexName)).crossCons(env.lookupVariable(PredefinedSymbols.ShortKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(PredefinedSymbols.ArgsKeyword).apply(env.lookupVariable(PredefinedSymbols.VariableKeyword).apply(env.lookupVariable(PredefinedSymbols.ByValKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(PredefinedSymbols.VarKeyword).apply((CachedConstants.ReservedCompoundSlot14 != null) 
                        ? CachedConstants.ReservedCompoundSlot14
                        : CachedConstants.ReservedCompoundSlot14 = new Compound(CachedConstants.ObjectName, Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.UserTypeKeyword).apply(env.lookupVariable(PredefinedSymbols.ClassName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.SeqKeyword).apply(env.lookupVariable(PredefinedSymbols.ReturnKeyword).apply(env.lookupVariable(PredefinedSymbols.CallKeyword).apply(env.lookupVariable(PredefinedSymbols.IdKeyword).apply((CachedConstants.ReservedCompoundSlot13 != null) 
                        ? CachedConstants.ReservedCompoundSlot13
                        : CachedConstants.ReservedCompoundSlot13 = new Compound(CachedConstants.BaseGetIndexName, Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.ParamKeyword).apply(env.lookupVariable(PredefinedSymbols.IdKeyword).apply((CachedConstants.ReservedCompoundSlot14 != null) 
                        ? CachedConstants.ReservedCompoundSlot14
                        : CachedConstants.ReservedCompoundSlot14 = new Compound(CachedConstants.ObjectName, Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.PublicKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals);
        // Slot 14 supplies one parameter name shared by GetIndex, SetIndex, ShouldSerializeIndex,
        // ResetIndex and HookUpControlEvents. Each uses it both as the declared parameter and as
        // the identifier it passes on. GetIndex types it as a UserType of ClassName, while
        // HookUpControlEvents types it as Object and casts it. The Return node in GetIndex wraps
        // the Call directly, so the BaseGetIndex result is returned with no explicit conversion in
        // the generated code.
        Flowable blankLine7 = env.lookupVariable(PredefinedSymbols.BlankLineKeyword).apply((CachedConstants.ReservedCompoundSlot27 != null) 
                        ? CachedConstants.ReservedCompoundSlot27
                        : CachedConstants.ReservedCompoundSlot27 = new Compound(CachedConstants.OneValue, Compound.nil), null, globals);

        // SetIndex(ByVal o As ClassName, ByVal index As Short) forwards both arguments, in that
        // order, to BaseSetIndex.
        Flowable setIndexMethod = env.lookupVariable(PredefinedSymbols.MethodKeyword).apply(((Sexp)(CachedConstants.SetIndexName)).crossCons(env.lookupVariable(PredefinedSymbols.VoidKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(PredefinedSymbols.ArgsKeyword).apply(env.lookupVariable(PredefinedSymbols.VariableKeyword).apply(env.lookupVariable(PredefinedSymbols.ByValKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(PredefinedSymbols.VarKeyword).apply((CachedConstants.ReservedCompoundSlot14 != null) 
                        ? CachedConstants.ReservedCompoundSlot14
                        : CachedConstants.ReservedCompoundSlot14 = new Compound(CachedConstants.ObjectName, Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.UserTypeKeyword).apply(env.lookupVariable(PredefinedSymbols.ClassName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.VariableKeyword).apply(env.lookupVariable(PredefinedSymbols.ByValKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(PredefinedSymbols.VarKeyword).apply((CachedConstants.ReservedCompoundSlot12 != null) 
                        ? CachedConstants.ReservedCompoundSlot12
                        : CachedConstants.ReservedCompoundSlot12 = new Compound(CachedConstants.IndexName, Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.ShortKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.SeqKeyword).apply(env.lookupVariable(PredefinedSymbols.CallKeyword).apply(env.lookupVariable(PredefinedSymbols.IdKeyword).apply((CachedConstants.ReservedCompoundSlot11 != null) 
                        ? CachedConstants.ReservedCompoundSlot11
                        : CachedConstants.ReservedCompoundSlot11 = new Compound(CachedConstants.BaseSetIndexName, Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.ParamKeyword).apply(env.lookupVariable(PredefinedSymbols.IdKeyword).apply((CachedConstants.ReservedCompoundSlot14 != null) 
                        ? CachedConstants.ReservedCompoundSlot14
                        : CachedConstants.ReservedCompoundSlot14 = new Compound(CachedConstants.ObjectName, Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.IdKeyword).apply((CachedConstants.ReservedCompoundSlot12 != null) 
                        ? CachedConstants.ReservedCompoundSlot12
                        : CachedConstants.ReservedCompoundSlot12 = new Compound(CachedConstants.IndexName, Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.PublicKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals);
        // SetIndex passes two Param entries in declaration order: the slot 14 control identifier,
        // then the slot 12 index identifier. Swapping the Variable nodes without swapping the
        // Param entries would misalign the forwarded arguments. Its Call sits directly in the Seq
        // with no Return, matching the Void return node. Slot 12 wraps IndexName for the Var and
        // Id nodes, while the attribute near the top passes the bare IndexName constant as its
        // first Param, so both spell the same name from one constant.
        Flowable blankLine8 = env.lookupVariable(PredefinedSymbols.BlankLineKeyword).apply((CachedConstants.ReservedCompoundSlot27 != null) 
                        ? CachedConstants.ReservedCompoundSlot27
                        : CachedConstants.ReservedCompoundSlot27 = new Compound(CachedConstants.OneValue, Compound.nil), null, globals);

        // ShouldSerializeIndex returns BaseShouldSerializeIndex for the given control. This name
        // pairs with ResetIndex and the Index property that the attribute provides.
        Flowable shouldSerializeIndexMethod = env.lookupVariable(PredefinedSymbols.MethodKeyword).apply(((Sexp)(CachedConstants.ShouldSerializeIndexName)).crossCons(env.lookupVariable(PredefinedSymbols.BooleanKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(PredefinedSymbols.ArgsKeyword).apply(env.lookupVariable(PredefinedSymbols.VariableKeyword).apply(env.lookupVariable(PredefinedSymbols.ByValKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(PredefinedSymbols.VarKeyword).apply((CachedConstants.ReservedCompoundSlot14 != null) 
                        ? CachedConstants.ReservedCompoundSlot14
                        : CachedConstants.ReservedCompoundSlot14 = new Compound(CachedConstants.ObjectName, Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.UserTypeKeyword).apply(env.lookupVariable(PredefinedSymbols.ClassName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.SeqKeyword).apply(env.lookupVariable(PredefinedSymbols.ReturnKeyword).apply(env.lookupVariable(PredefinedSymbols.CallKeyword).apply(env.lookupVariable(PredefinedSymbols.IdKeyword).apply((CachedConstants.ReservedCompoundSlot10 != null) 
                        ? CachedConstants.ReservedCompoundSlot10
                        : CachedConstants.ReservedCompoundSlot10 = new Compound(CachedConstants.BaseShouldSerializeIndexName, Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.ParamKeyword).apply(env.lookupVariable(PredefinedSymbols.IdKeyword).apply((CachedConstants.ReservedCompoundSlot14 != null) 
                        ? CachedConstants.ReservedCompoundSlot14
                        : CachedConstants.ReservedCompoundSlot14 = new Compound(CachedConstants.ObjectName, Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.PublicKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals);
        // Apart from the method and base names, ShouldSerializeIndex differs from ResetIndex below
        // in two ways: a Boolean return node instead of Void, and a Return node wrapping its Call.
        // Both take the same single parameter from slot 14, typed as ClassName, and forward it
        // unchanged, to BaseShouldSerializeIndex from slot 10 and BaseResetIndex from slot 9.
        // Without the Return wrapper, the Boolean method body would hold a bare call and yield no
        // value.
        Flowable blankLine9 = env.lookupVariable(PredefinedSymbols.BlankLineKeyword).apply((CachedConstants.ReservedCompoundSlot27 != null) 
                        ? CachedConstants.ReservedCompoundSlot27
                        : CachedConstants.ReservedCompoundSlot27 = new Compound(CachedConstants.OneValue, Compound.nil), null, globals);

        // ResetIndex forwards the control to BaseResetIndex and returns nothing.
        Flowable resetIndexMethod = env.lookupVariable(PredefinedSymbols.MethodKeyword).apply(((Sexp)(CachedConstants.ResetIndexName)).crossCons(env.lookupVariable(PredefinedSymbols.VoidKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(PredefinedSymbols.ArgsKeyword).apply(env.lookupVariable(PredefinedSymbols.VariableKeyword).apply(env.lookupVariable(PredefinedSymbols.ByValKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(PredefinedSymbols.VarKeyword).apply((CachedConstants.ReservedCompoundSlot14 != null) 
                        ? CachedConstants.ReservedCompoundSlot14
                        : CachedConstants.ReservedCompoundSlot14 = new Compound(CachedConstants.ObjectName, Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.UserTypeKeyword).apply(env.lookupVariable(PredefinedSymbols.ClassName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.SeqKeyword).apply(env.lookupVariable(PredefinedSymbols.CallKeyword).apply(env.lookupVariable(PredefinedSymbols.IdKeyword).apply((CachedConstants.ReservedCompoundSlot09 != null) 
                        ? CachedConstants.ReservedCompoundSlot09
                        : CachedConstants.ReservedCompoundSlot09 = new Compound(CachedConstants.BaseResetIndexName, Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.ParamKeyword).apply(env.lookupVariable(PredefinedSymbols.IdKeyword).apply((CachedConstants.ReservedCompoundSlot14 != null) 
                        ? CachedConstants.ReservedCompoundSlot14
                        : CachedConstants.ReservedCompoundSlot14 = new Compound(CachedConstants.ObjectName, Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.PublicKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil))))), null, globals);
        // ResetIndex is the last of the four index helpers, and each helper is followed by its own
        // separator. Each of the four is Public, with that modifier as the final element of its
        // Method argument list, and none carries Overrides. HookUpControlEvents and
        // GetControlInstanceType, further down, end with Protected and Overrides instead. A new
        // helper of this kind would follow the same layout: name, return node, Args, Seq, Public.
        Flowable blankLine10 = env.lookupVariable(PredefinedSymbols.BlankLineKeyword).apply((CachedConstants.ReservedCompoundSlot27 != null) 
                        ? CachedConstants.ReservedCompoundSlot27
                        : CachedConstants.ReservedCompoundSlot27 = new Compound(CachedConstants.OneValue, Compound.nil), null, globals);

        // The default, read-only Item(ByVal index As Short) property returns ClassName. The getter
        // assigns Item = CType(BaseGetItem(index), ClassName). The cast is needed because the base
        // accessor result is converted before it is returned. The index type is Short, matching
        // GetIndex and SetIndex.
        Flowable itemProperty = env.lookupVariable(PredefinedSymbols.PropertyKeyword).apply(env.lookupVariable(PredefinedSymbols.PublicKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(PredefinedSymbols.DefaultPropKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(PredefinedSymbols.ReadOnlyKeyword).apply(Compound.nil, null, globals).crossCons(((Sexp)(CachedConstants.ItemName)).crossCons(env.lookupVariable(PredefinedSymbols.UserTypeKeyword).apply(env.lookupVariable(PredefinedSymbols.ClassName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.ArgsKeyword).apply(env.lookupVariable(PredefinedSymbols.VariableKeyword).apply(env.lookupVariable(PredefinedSymbols.ByValKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(PredefinedSymbols.VarKeyword).apply((CachedConstants.ReservedCompoundSlot12 != null) 
                        ? CachedConstants.ReservedCompoundSlot12
                        : CachedConstants.ReservedCompoundSlot12 = new Compound(CachedConstants.IndexName, Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.ShortKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.GetPropertyKeyword).apply(env.lookupVariable(PredefinedSymbols.SeqKeyword).apply(env.lookupVariable(PredefinedSymbols.AssignKeyword).apply(env.lookupVariable(PredefinedSymbols.IdKeyword).apply((CachedConstants.ReservedCompoundSlot08 != null) 
                        ? CachedConstants.ReservedCompoundSlot08
                        : CachedConstants.ReservedCompoundSlot08 = new Compound(CachedConstants.ItemName, Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.CallKeyword).apply(env.lookupVariable(PredefinedSymbols.IdKeyword).apply((CachedConstants.ReservedCompoundSlot07 != null) 
                        ? CachedConstants.ReservedCompoundSlot07
                        : CachedConstants.ReservedCompoundSlot07 = new Compound(CachedConstants.CTypeName, Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.ParamKeyword).apply(env.lookupVariable(PredefinedSymbols.CallKeyword).apply(env.lookupVariable(PredefinedSymbols.IdKeyword).apply((CachedConstants.ReservedCompoundSlot06 != null) 
                        ? CachedConstants.ReservedCompoundSlot06
                        : CachedConstants.ReservedCompoundSlot06 = new Compound(CachedConstants.BaseGetItemName, Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.ParamKeyword).apply(env.lookupVariable(PredefinedSymbols.IdKeyword).apply((CachedConstants.ReservedCompoundSlot12 != null) 
                        ? CachedConstants.ReservedCompoundSlot12
                        : CachedConstants.ReservedCompoundSlot12 = new Compound(CachedConstants.IndexName, Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.IdKeyword).apply(env.lookupVariable(PredefinedSymbols.ClassName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))))))), null, globals);
        // In the Item property, the property name is the raw ItemName constant, while the
        // assignment target is an Id built from slot 8, which wraps the same ItemName, so the
        // getter assigns to the property's own name. CType takes two Param entries, the
        // BaseGetItem call and the type. That type is an Id of ClassName rather than a UserType
        // node, the same form used for the cast in HookUpControlEvents. The node lists ReadOnly
        // and only a GetProperty part, so no setter is generated.
        Flowable blankLine11 = env.lookupVariable(PredefinedSymbols.BlankLineKeyword).apply((CachedConstants.ReservedCompoundSlot27 != null) 
                        ? CachedConstants.ReservedCompoundSlot27
                        : CachedConstants.ReservedCompoundSlot27 = new Compound(CachedConstants.OneValue, Compound.nil), null, globals);

        // Generates the protected overriding HookUpControlEvents(ByVal o As Object). Its body
        // declares a local ctl typed as ClassName and assigns CType(o, ClassName) to it. It then
        // appends the flattened hookup statements from closure 8, for MyEventList, and closure 9,
        // for UserDefinedEvents. Both groups use the same MyEventList emptiness guard. Blank lines
        // separate the declaration from the hookups.
        Flowable hookUpControlEventsMethod = env.lookupVariable(PredefinedSymbols.MethodKeyword).apply(((Sexp)(CachedConstants.HookUpControlEventsName)).crossCons(env.lookupVariable(PredefinedSymbols.VoidKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(PredefinedSymbols.ArgsKeyword).apply(env.lookupVariable(PredefinedSymbols.VariableKeyword).apply(env.lookupVariable(PredefinedSymbols.ByValKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(PredefinedSymbols.VarKeyword).apply((CachedConstants.ReservedCompoundSlot14 != null) 
                        ? CachedConstants.ReservedCompoundSlot14
                        : CachedConstants.ReservedCompoundSlot14 = new Compound(CachedConstants.ObjectName, Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.ObjectKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.SeqKeyword).apply(env.lookupVariable(PredefinedSymbols.BlankLineKeyword).apply((CachedConstants.ReservedCompoundSlot27 != null) 
                        ? CachedConstants.ReservedCompoundSlot27
                        : CachedConstants.ReservedCompoundSlot27 = new Compound(CachedConstants.OneValue, Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.VariableListKeyword).apply(env.lookupVariable(PredefinedSymbols.VariableKeyword).apply(env.lookupVariable(PredefinedSymbols.VarKeyword).apply((CachedConstants.ReservedCompoundSlot05 != null) 
                        ? CachedConstants.ReservedCompoundSlot05
                        : CachedConstants.ReservedCompoundSlot05 = new Compound(CachedConstants.CtlName, Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.UserTypeKeyword).apply(env.lookupVariable(PredefinedSymbols.ClassName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.AssignKeyword).apply(env.lookupVariable(PredefinedSymbols.IdKeyword).apply((CachedConstants.ReservedCompoundSlot05 != null) 
                        ? CachedConstants.ReservedCompoundSlot05
                        : CachedConstants.ReservedCompoundSlot05 = new Compound(CachedConstants.CtlName, Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.CallKeyword).apply(env.lookupVariable(PredefinedSymbols.IdKeyword).apply((CachedConstants.ReservedCompoundSlot07 != null) 
                        ? CachedConstants.ReservedCompoundSlot07
                        : CachedConstants.ReservedCompoundSlot07 = new Compound(CachedConstants.CTypeName, Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.ParamKeyword).apply(env.lookupVariable(PredefinedSymbols.IdKeyword).apply((CachedConstants.ReservedCompoundSlot14 != null) 
                        ? CachedConstants.ReservedCompoundSlot14
                        : CachedConstants.ReservedCompoundSlot14 = new Compound(CachedConstants.ObjectName, Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.IdKeyword).apply(env.lookupVariable(PredefinedSymbols.ClassName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.BlankLineKeyword).apply((CachedConstants.ReservedCompoundSlot27 != null) 
                        ? CachedConstants.ReservedCompoundSlot27
                        : CachedConstants.ReservedCompoundSlot27 = new Compound(CachedConstants.OneValue, Compound.nil), null, globals).crossCons(((((env.lookupVariable(PredefinedSymbols.EmptySegmentQuery).apply(env.lookupVariable(PredefinedSymbols.MyEventList).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) 
                        ? Globals.FALSE
                        : Globals.TRUE).getHead() == Globals.FALSE) 
                        ? env.lookupVariable(PredefinedSymbols.SegmentSymbol).apply(Compound.nil, null, globals) 
                        : env.lookupVariable(PredefinedSymbols.SegmentFlatten).apply(env.lookupVariable(PredefinedSymbols.MapSegment).apply(new SegmentPatternClosure(8, env, globals).crossCons(env.lookupVariable(PredefinedSymbols.MyEventList).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals)).crossAppend(((((env.lookupVariable(PredefinedSymbols.EmptySegmentQuery).apply(env.lookupVariable(PredefinedSymbols.MyEventList).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) 
                        ? Globals.FALSE
                        : Globals.TRUE).getHead() == Globals.FALSE) 
                        ? env.lookupVariable(PredefinedSymbols.SegmentSymbol).apply(Compound.nil, null, globals) 
                        : env.lookupVariable(PredefinedSymbols.SegmentFlatten).apply(env.lookupVariable(PredefinedSymbols.MapSegment).apply(new SegmentPatternClosure(9, env, globals).crossCons(env.lookupVariable(PredefinedSymbols.UserDefinedEvents).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals)).crossAppend(Compound.nil)))))), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.ProtectedKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(PredefinedSymbols.OverridesKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)))))), null, globals);
        // The HookUpControlEvents body Seq begins with four fixed elements: a blank line, the
        // VariableList declaring ctl, the CType assignment and a second blank line. Only after
        // these are the closure 8 and closure 9 results spliced in. When MyEventList is empty,
        // both splices add nothing and the body ends with that second blank line. The local ctl is
        // declared through a Variable node with no ByVal, unlike every parameter here, and slot 5
        // serves both the declaration and the assignment target.
        Flowable blankLine12 = env.lookupVariable(PredefinedSymbols.BlankLineKeyword).apply((CachedConstants.ReservedCompoundSlot27 != null) 
                        ? CachedConstants.ReservedCompoundSlot27
                        : CachedConstants.ReservedCompoundSlot27 = new Compound(CachedConstants.OneValue, Compound.nil), null, globals);

        // Handler bodies for MyEventList, built by closure 10. SegmentFlatten joins the per-event
        // results into one run, so a closure may return several members for one event. The result
        // is spliced like the declarations, and an empty list contributes nothing.
        Flowable eventHandlers = (((env.lookupVariable(PredefinedSymbols.EmptySegmentQuery).apply(env.lookupVariable(PredefinedSymbols.MyEventList).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) 
                        ? Globals.FALSE
                        : Globals.TRUE).getHead() == Globals.FALSE) 
                        ? env.lookupVariable(PredefinedSymbols.SegmentSymbol).apply(Compound.nil, null, globals) 
                        : env.lookupVariable(PredefinedSymbols.SegmentFlatten).apply(env.lookupVariable(PredefinedSymbols.MapSegment).apply(new SegmentPatternClosure(10, env, globals).crossCons(env.lookupVariable(PredefinedSymbols.MyEventList).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
        // Handler bodies for UserDefinedEvents, built by closure 11 and flattened. As at line 106,
        // the guard is whether MyEventList is empty.
        Flowable userEventHandlers = (((env.lookupVariable(PredefinedSymbols.EmptySegmentQuery).apply(env.lookupVariable(PredefinedSymbols.MyEventList).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) 
                        ? Globals.FALSE
                        : Globals.TRUE).getHead() == Globals.FALSE) 
                        ? env.lookupVariable(PredefinedSymbols.SegmentSymbol).apply(Compound.nil, null, globals) 
                        : env.lookupVariable(PredefinedSymbols.SegmentFlatten).apply(env.lookupVariable(PredefinedSymbols.MapSegment).apply(new SegmentPatternClosure(11, env, globals).crossCons(env.lookupVariable(PredefinedSymbols.UserDefinedEvents).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
        // The two handler runs are flattened by SegmentFlatten before they are spliced. The two
        // declaration runs from closures 6 and 7 are spliced as MapSegment returns them, with no
        // flatten step. When MyEventList is empty, both handler runs are empty, so blankLine12 and
        // blankLine13 sit next to each other in the class body. Each guard calls EmptySegmentQuery
        // on MyEventList afresh. Six such guards appear in this method, and every one tests
        // MyEventList.
        Flowable blankLine13 = env.lookupVariable(PredefinedSymbols.BlankLineKeyword).apply((CachedConstants.ReservedCompoundSlot27 != null) 
                        ? CachedConstants.ReservedCompoundSlot27
                        : CachedConstants.ReservedCompoundSlot27 = new Compound(CachedConstants.OneValue, Compound.nil), null, globals);

        // Generates the protected overriding GetControlInstanceType, returning a Type for
        // ClassName. It uses the same typeof-or-GetType choice as the attribute at line 51.
        Flowable getControlInstanceTypeMethod = env.lookupVariable(PredefinedSymbols.MethodKeyword).apply(((Sexp)(CachedConstants.GetControlInstanceTypeName)).crossCons(env.lookupVariable(PredefinedSymbols.UserTypeKeyword).apply((CachedConstants.ReservedCompoundSlot01 != null) 
                        ? CachedConstants.ReservedCompoundSlot01
                        : CachedConstants.ReservedCompoundSlot01 = new Compound(CachedConstants.TypeFullName, Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.ArgsKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(PredefinedSymbols.SeqKeyword).apply(env.lookupVariable(PredefinedSymbols.ReturnKeyword).apply(((env.lookupVariable(PredefinedSymbols.GenerateCSharpFlag).getHead() != Globals.FALSE) 
                            ? env.lookupVariable(PredefinedSymbols.CallKeyword).apply(env.lookupVariable(PredefinedSymbols.IdKeyword).apply((CachedConstants.ReservedCompoundSlot24 != null) 
                                    ? CachedConstants.ReservedCompoundSlot24
                                    : CachedConstants.ReservedCompoundSlot24 = new Compound(CachedConstants.TypeofKeyword, Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.ParamKeyword).apply(env.lookupVariable(PredefinedSymbols.IdKeyword).apply(env.lookupVariable(PredefinedSymbols.ClassName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)
                            : env.lookupVariable(PredefinedSymbols.CallKeyword).apply(env.lookupVariable(PredefinedSymbols.IdKeyword).apply((CachedConstants.ReservedCompoundSlot25 != null) 
                                    ? CachedConstants.ReservedCompoundSlot25
                                    : CachedConstants.ReservedCompoundSlot25 = new Compound(CachedConstants.GetTypeName, Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.ParamKeyword).apply(env.lookupVariable(PredefinedSymbols.IdKeyword).apply(env.lookupVariable(PredefinedSymbols.ClassName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PredefinedSymbols.ProtectedKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(PredefinedSymbols.OverridesKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)))))), null, globals);
        // blankLine14 is the last element of the class list, so the class body ends with a
        // separator after GetControlInstanceType. That method has a UserType return built from
        // slot 1 and an empty Args node. The GenerateCSharpFlag head is read again here rather
        // than reused from the attribute, so each place follows the flag's value at the moment its
        // expression is built. The typeof and GetType identifiers come from the same slots 24 and
        // 25 that the attribute uses.
        Flowable blankLine14 = env.lookupVariable(PredefinedSymbols.BlankLineKeyword).apply((CachedConstants.ReservedCompoundSlot27 != null) 
                        ? CachedConstants.ReservedCompoundSlot27
                        : CachedConstants.ReservedCompoundSlot27 = new Compound(CachedConstants.OneValue, Compound.nil), null, globals);

        // Assembles the unit in this order: option settings, imports, a blank line, and the class
        // header with attributes, name, modifier, Extends and Implements. The members follow in
        // declaration order. Single members are chained with crossCons. The four event segments
        // are spliced with crossAppend, so their elements join the list at that position rather
        // than nesting as one element. Reordering this chain reorders the generated source.
        return segmentSymbol.apply(unitKeyword.apply(optionStrict.crossCons(optionExplicit.crossCons(imports.crossCons(blankLineAfterImports.crossCons(classKeyword.apply(
                attributes.crossCons(arrayClassName.crossCons(friendModifier.crossCons(extendsClause.crossCons(implementsClause.crossCons(blankLine1.crossCons(
                defaultConstructor.crossCons(blankLine2.crossCons(
                containerConstructor.crossCons(blankLine3.crossCons(
                mouseHoverEvent.crossCons(systemColorsChangedEvent.crossCons(blankLine4.crossCons(
                eventDeclarations.crossAppend(userEventDeclarations.crossAppend(blankLine5.crossCons(
                canExtendMethod.crossCons(blankLine6.crossCons(
                getIndexMethod.crossCons(blankLine7.crossCons(
                setIndexMethod.crossCons(blankLine8.crossCons(
                shouldSerializeIndexMethod.crossCons(blankLine9.crossCons(
                resetIndexMethod.crossCons(blankLine10.crossCons(
                itemProperty.crossCons(blankLine11.crossCons(
                hookUpControlEventsMethod.crossCons(blankLine12.crossCons(
                eventHandlers.crossAppend(userEventHandlers.crossAppend(blankLine13.crossCons(
                getControlInstanceTypeMethod.crossCons(blankLine14.crossCons(Compound.nil))))))))))))))))))))))))))))))))))), null, globals).crossCons(Compound.nil))))), null, globals).crossCons(Compound.nil), null, globals);
    }
}
