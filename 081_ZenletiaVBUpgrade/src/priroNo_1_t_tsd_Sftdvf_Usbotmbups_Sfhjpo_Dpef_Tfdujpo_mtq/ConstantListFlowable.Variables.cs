/*
 * Holds the element-matching and list-collecting steps behind the ConstantListFlowable closures.
 * Each list element is tested against a fixed order of shapes, and the first match decides what
 * happens: the element is folded into the result, appended to the current object code, or, if
 * nothing matches, that code is cleared. The Match methods return a frame of bindings when an
 * expression fits, with the frame standing for one solution, and KStream.theEmptyStream when it
 * does not. Multi-part shapes chain their steps with flatmap and interleave, through numbered
 * continuations that call dispatches back into this class. The variable and type halves mirror
 * each other and share the current-object-code variable in the environment.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sfhjpo_Dpef_Tfdujpo_mtq
{
    public partial class ConstantListFlowable : ClosureAtom
    {
        /// <summary>
        /// Passes the current object code, as a one-element argument list, to the environment's
        /// empty-segment predicate. notEmpty ends up TRUE only when the predicate's head is the
        /// FALSE object, compared by identity. An empty buffer therefore returns a fresh empty
        /// segment and leaves the variable untouched. A non-empty buffer goes to TakeCurrentCode,
        /// which returns the buffer and resets it.
        /// </summary>
        public Flowable FlushCurrentCode(Environment env, Globals globals) { Flowable notEmpty; if ((object)(env.lookupVariable(UpgradeSymbols.EmptySegmentPredicateSymbol)).apply((env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol)).crossCons(Compound.nil), null, globals).getHead() != (object)Globals.FALSE) { notEmpty = Globals.FALSE; } else { notEmpty = Globals.TRUE; } return (object)notEmpty.getHead() == (object)Globals.FALSE ? (env.lookupVariable(UpgradeSymbols.SegmentSymbol)).apply(Compound.nil, null, globals) : TakeCurrentCode(env, globals); }
        /// <summary>
        /// The current code is bound to the result variable first and only then replaced with a
        /// fresh empty segment, so the returned value is the code as it stood before the reset.
        /// Swapping the two steps would return the empty segment. Each step is forced with
        /// forceAllSolutions before the next one runs.
        /// </summary>
        public Flowable TakeCurrentCode(Environment env, Globals globals) { ((Sexp)(env).defineVariable(UpgradeSymbols.ResultSymbol, env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol))).forceAllSolutions(); env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, (env.lookupVariable(UpgradeSymbols.SegmentSymbol)).apply(Compound.nil, null, globals)).forceAllSolutions(); return env.lookupVariable(UpgradeSymbols.ResultSymbol); }
        /// <summary>
        /// Accepts exactly one argument: the test fails both for an empty list and for a list with
        /// a second element. The single argument is bound to the class-elements-results symbol in a
        /// new frame. Any other arity returns theEmptyStream, which apply treats as a mismatch.
        /// </summary>
        public Flowable MatchVariableListsArgs(Compound exp, Environment env, Globals globals) { Frame res = PairFrame.nil; if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) { res = res.addBinding(new Binding(UpgradeSymbols.ClassElementsResultsSymbol, (Flowable)exp.car)); return res; } else { return KStream.theEmptyStream; } }
        /// <summary>
        /// Defines the result variable as an empty segment. It then applies the map-segment
        /// function to a closure with id 3 plus the bound element list, so each element runs
        /// through apply case 3 and DispatchVariableElement. The closure is built over this same
        /// env after the result is defined, so the per-element steps read and set that binding. The
        /// accumulated value is read back once the mapping has been forced.
        /// </summary>
        public Flowable CollectVariableLists(Environment env, Globals globals) { ((Sexp)(env).defineVariable(UpgradeSymbols.ResultSymbol, (env.lookupVariable(UpgradeSymbols.SegmentSymbol)).apply(Compound.nil, null, globals))).forceAllSolutions(); (env.lookupVariable(UpgradeSymbols.MapSegmentSymbol)).apply(new ConstantListFlowable(3, env, globals).crossCons((env.lookupVariable(UpgradeSymbols.ClassElementsResultsSymbol)).crossCons(Compound.nil)), null, globals).forceAllSolutions(); return env.lookupVariable(UpgradeSymbols.ResultSymbol); }
        /// <summary>
        /// Uses the same one-argument check as MatchVariableListsArgs, but binds the single
        /// argument to the element symbol that DispatchVariableElement reads.
        /// </summary>
        public Flowable MatchVariableElementArgs(Compound exp, Environment env, Globals globals) { Frame res = PairFrame.nil; if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) { res = res.addBinding(new Binding(UpgradeSymbols.ElementSymbol, (Flowable)exp.car)); return res; } else { return KStream.theEmptyStream; } }
        /// <summary>
        /// Delegates straight to DispatchVariableElement with the same environment.
        /// </summary>
        public Flowable ProcessVariableElement(Environment env, Globals globals) { return DispatchVariableElement(env, globals); }
        public Flowable DispatchVariableElement(Environment env, Globals globals) { Sexp exp = (env.lookupVariable(UpgradeSymbols.ElementSymbol)).getHead(); Flowable resultStream = null; Frame vframe = PairFrame.nil; if (!((resultStream = MatchVariableList(exp, vframe, env, globals)) == KStream.theEmptyStream)) { env = env.adjoin((Frame)resultStream.getHead()); return env.setVariable(UpgradeSymbols.ResultSymbol, (env.lookupVariable(UpgradeSymbols.CreateNewResultStructureSymbol)).apply((env.lookupVariable(UpgradeSymbols.ResultSymbol)).crossCons((env.lookupVariable(UpgradeSymbols.ElementSymbol)).crossCons(Compound.nil)), null, globals)); } else if (!((resultStream = MatchVariableUpgradeTodo(exp, vframe, env, globals)) == KStream.theEmptyStream)) { env = env.adjoin((Frame)resultStream.getHead()); return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, (env.lookupVariable(UpgradeSymbols.SegmentSymbol)).apply((env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol)).crossAppend((env.lookupVariable(UpgradeSymbols.ElementSymbol)).crossCons(Compound.nil)), null, globals)); } else if (!((resultStream = MatchVariableBlankLine(exp, vframe, env, globals)) == KStream.theEmptyStream)) { env = env.adjoin((Frame)resultStream.getHead()); return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, (env.lookupVariable(UpgradeSymbols.SegmentSymbol)).apply((env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol)).crossAppend((env.lookupVariable(UpgradeSymbols.ElementSymbol)).crossCons(Compound.nil)), null, globals)); } else if (!((resultStream = MatchVariableBlockComment(exp, vframe, env, globals)) == KStream.theEmptyStream)) { env = env.adjoin((Frame)resultStream.getHead()); return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, (env.lookupVariable(UpgradeSymbols.SegmentSymbol)).apply((env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol)).crossAppend((env.lookupVariable(UpgradeSymbols.ElementSymbol)).crossCons(Compound.nil)), null, globals)); } else if (!((resultStream = MatchVariableLineComment(exp, vframe, env, globals)) == KStream.theEmptyStream)) { env = env.adjoin((Frame)resultStream.getHead()); return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, (env.lookupVariable(UpgradeSymbols.SegmentSymbol)).apply((env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol)).crossAppend((env.lookupVariable(UpgradeSymbols.ElementSymbol)).crossCons(Compound.nil)), null, globals)); } else { resultStream = PairFrame.nil; env = env.adjoin((Frame)resultStream.getHead()); return ResetCurrentCodeForVariable(env, globals); } }
        /// <summary>
        /// Reached when the element matches none of the shapes. The pending current code is dropped
        /// by setting it to a fresh empty segment, and nil is returned.
        /// </summary>
        public Flowable ResetCurrentCodeForVariable(Environment env, Globals globals) { env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, (env.lookupVariable(UpgradeSymbols.SegmentSymbol)).apply(Compound.nil, null, globals)).forceAllSolutions(); return Compound.nil; }
        /// <summary>
        /// On a match, wfeFunctorCheckExpression yields a non-null compound whose functor is the
        /// line-comment symbol, and only its cdr (the arguments) is passed on. Otherwise it yields
        /// null and the match fails with theEmptyStream.
        /// </summary>
        public Flowable MatchVariableLineComment(Sexp exp, Frame cframe, Environment env, Globals globals) { if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.LineCommentSymbol)) != null) { Compound eargs = ((Compound)(exp)).cdr; return MatchVariableLineCommentArgs(eargs, cframe, env, globals); } else { return KStream.theEmptyStream; } }
        /// <summary>
        /// Places no constraint on the arguments, so every argument list, including an empty one,
        /// reaches the binder.
        /// </summary>
        public Flowable MatchVariableLineCommentArgs(Compound exp, Frame cframe, Environment env, Globals globals) { return BindVariableLineCommentRest(exp, exp, cframe, env, globals); }
        /// <summary>
        /// Binds the rest symbol to a segment over all of the comment's arguments and returns the
        /// extended frame as the single solution.
        /// </summary>
        public Flowable BindVariableLineCommentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { return cframe = cframe.addBinding(new Binding(UpgradeSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil))); }
        /// <summary>
        /// Has the same shape as the line-comment matcher, keyed on the block-comment symbol.
        /// </summary>
        public Flowable MatchVariableBlockComment(Sexp exp, Frame cframe, Environment env, Globals globals) { if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.BlockCommentSymbol)) != null) { Compound eargs = ((Compound)(exp)).cdr; return MatchVariableBlockCommentArgs(eargs, cframe, env, globals); } else { return KStream.theEmptyStream; } }
        /// <summary>
        /// Accepts any argument count, as for line comments.
        /// </summary>
        public Flowable MatchVariableBlockCommentArgs(Compound exp, Frame cframe, Environment env, Globals globals) { return BindVariableBlockCommentRest(exp, exp, cframe, env, globals); }
        /// <summary>
        /// Binds every block-comment argument as one segment under the rest symbol.
        /// </summary>
        public Flowable BindVariableBlockCommentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { return cframe = cframe.addBinding(new Binding(UpgradeSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil))); }
        /// <summary>
        /// Matches the blank-line functor, and the rule for its arguments is the same as for
        /// comments.
        /// </summary>
        public Flowable MatchVariableBlankLine(Sexp exp, Frame cframe, Environment env, Globals globals) { if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.BlankLineSymbol)) != null) { Compound eargs = ((Compound)(exp)).cdr; return MatchVariableBlankLineArgs(eargs, cframe, env, globals); } else { return KStream.theEmptyStream; } }
        /// <summary>
        /// Blank lines with or without arguments all match.
        /// </summary>
        public Flowable MatchVariableBlankLineArgs(Compound exp, Frame cframe, Environment env, Globals globals) { return BindVariableBlankLineRest(exp, exp, cframe, env, globals); }
        /// <summary>
        /// Captures whatever arguments the blank line carries as the rest segment.
        /// </summary>
        public Flowable BindVariableBlankLineRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { return cframe = cframe.addBinding(new Binding(UpgradeSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil))); }
        public Flowable MatchVariableUpgradeTodo(Sexp exp, Frame cframe, Environment env, Globals globals) { if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.UpgradeTodoSymbol)) != null) { Compound eargs = ((Compound)(exp)).cdr; return MatchVariableUpgradeTodoArgs(eargs, cframe, env, globals); } else { return KStream.theEmptyStream; } }
        public Flowable MatchVariableUpgradeTodoArgs(Compound exp, Frame cframe, Environment env, Globals globals) { return BindVariableUpgradeTodoRest(exp, exp, cframe, env, globals); }
        public Flowable BindVariableUpgradeTodoRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { return cframe = cframe.addBinding(new Binding(UpgradeSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil))); }
        /// <summary>
        /// Entry point for the variable-list shape. Its arguments go to the segment matcher, which
        /// handles the optional leading attribute list.
        /// </summary>
        public Flowable MatchVariableList(Sexp exp, Frame cframe, Environment env, Globals globals) { if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.VariableListSymbol)) != null) { Compound eargs = ((Compound)(exp)).cdr; return MatchVariableListArgs(eargs, cframe, env, globals); } else { return KStream.theEmptyStream; } }
        /// <summary>
        /// Forwards the argument list unchanged to the segment matcher.
        /// </summary>
        public Flowable MatchVariableListArgs(Compound exp, Frame cframe, Environment env, Globals globals) { return MatchVariableListSegment(exp, cframe, env, globals); }
        /// <summary>
        /// Splits on whether the first argument is an attribute-list marker. The tail matcher
        /// receives a list headed by a flag: either TRUE with the arguments after the marker (built
        /// in continuation 7 for each frame the marker yields), or FALSE with the full arguments.
        /// When the marker matches, both routes are interleaved, so the FALSE route is still
        /// explored. Example: args ((marker a) (final) x) give TRUE with ((final) x) and one
        /// solution, while the FALSE route fails because (marker a) is not a final.
        /// </summary>
        public Flowable MatchVariableListSegment(Compound exp, Frame cframe, Environment env, Globals globals) { Flowable carstream; if (!(Compound.nil == exp)) { carstream = MatchVariableAttributeElement(exp.car, cframe, env, globals); if (!(carstream == KStream.theEmptyStream)) { return carstream.flatmap(new GenericInternalFunction(this, 7, new object[] { exp, env, globals })).interleave(MatchVariableListTail(new Compound(Globals.FALSE, exp), cframe, env, globals)); } else { return MatchVariableListTail(new Compound(Globals.FALSE, exp), cframe, env, globals); } } else { return MatchVariableListTail(new Compound(Globals.FALSE, exp), cframe, env, globals); } }
        /// <summary>
        /// Delegates to the marker matcher, since an attribute element has only that one form.
        /// </summary>
        public Flowable MatchVariableAttributeElement(Sexp exp, Frame cframe, Environment env, Globals globals) { return MatchVariableAttributeListMarker(exp, cframe, env, globals); }
        /// <summary>
        /// Expects the flag list built by the segment matcher. The flag is bound to the
        /// attribute-list symbol, the next element must be a final with no arguments, and whatever
        /// follows goes through continuation 6 to the rest binder. With (FALSE (final) x y), the
        /// frame gets attribute-list FALSE and rest (x y). If no element follows the flag, the
        /// result is theEmptyStream.
        /// </summary>
        public Flowable MatchVariableListTail(Compound exp, Frame cframe, Environment env, Globals globals) { if (!(exp == Compound.nil)) { cframe = cframe.addBinding(new Binding(UpgradeSymbols.AttributeListSymbol, (Flowable)exp.car)); exp = exp.cdr; } else { return KStream.theEmptyStream; } if (!(exp == Compound.nil)) { return (MatchVariableFinal(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals })); } else { return KStream.theEmptyStream; } }
        /// <summary>
        /// Called from continuation 6 with the arguments that come after the final.
        /// </summary>
        public Flowable MatchVariableListRest(Compound exp, Frame cframe, Environment env, Globals globals) { return BindVariableListRest(exp, exp, cframe, env, globals); }
        /// <summary>
        /// Binds the remainder as one segment under the rest symbol. An empty remainder still
        /// binds, so the match succeeds.
        /// </summary>
        public Flowable BindVariableListRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { return cframe = cframe.addBinding(new Binding(UpgradeSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil))); }
        /// <summary>
        /// Matches a final by its functor; the argument check happens in MatchVariableFinalArgs.
        /// </summary>
        public Flowable MatchVariableFinal(Sexp exp, Frame cframe, Environment env, Globals globals) { if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.FinalSymbol)) != null) { Compound eargs = ((Compound)(exp)).cdr; return MatchVariableFinalArgs(eargs, cframe, env, globals); } else { return KStream.theEmptyStream; } }
        /// <summary>
        /// A final with any argument fails. With no arguments, the incoming frame is returned
        /// unchanged as the one solution.
        /// </summary>
        public Flowable MatchVariableFinalArgs(Compound exp, Frame cframe, Environment env, Globals globals) { if (exp == Compound.nil) { return cframe; } else { return KStream.theEmptyStream; } }
        /// <summary>
        /// Matches the attribute-list marker by its functor symbol.
        /// </summary>
        public Flowable MatchVariableAttributeListMarker(Sexp exp, Frame cframe, Environment env, Globals globals) { if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.AttributeListMarkerSymbol)) != null) { Compound eargs = ((Compound)(exp)).cdr; return MatchVariableAttributeListMarkerArgs(eargs, cframe, env, globals); } else { return KStream.theEmptyStream; } }
        /// <summary>
        /// Places no constraint on the marker's contents.
        /// </summary>
        public Flowable MatchVariableAttributeListMarkerArgs(Compound exp, Frame cframe, Environment env, Globals globals) { return BindVariableAttributeList(exp, exp, cframe, env, globals); }
        /// <summary>
        /// Binds all of the marker's arguments as one segment under AttrListSymbol. This is a
        /// different symbol from AttributeListSymbol, which the tail matcher uses for the
        /// TRUE/FALSE flag.
        /// </summary>
        public Flowable BindVariableAttributeList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { return cframe = cframe.addBinding(new Binding(UpgradeSymbols.AttrListSymbol, new SegmentAtom(exp, Compound.nil))); }
        /// <summary>
        /// Applies the same one-argument rule as the variable-list version and binds the
        /// class-elements-results symbol.
        /// </summary>
        public Flowable MatchTypeListsArgs(Compound exp, Environment env, Globals globals) { Frame res = PairFrame.nil; if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) { res = res.addBinding(new Binding(UpgradeSymbols.ClassElementsResultsSymbol, (Flowable)exp.car)); return res; } else { return KStream.theEmptyStream; } }
        /// <summary>
        /// Mirrors CollectVariableLists but uses element closure id 1, so each element passes
        /// through DispatchTypeElement. The result starts as an empty segment and is read back
        /// after the mapping is forced.
        /// </summary>
        public Flowable CollectTypes(Environment env, Globals globals) { ((Sexp)(env).defineVariable(UpgradeSymbols.ResultSymbol, (env.lookupVariable(UpgradeSymbols.SegmentSymbol)).apply(Compound.nil, null, globals))).forceAllSolutions(); (env.lookupVariable(UpgradeSymbols.MapSegmentSymbol)).apply(new ConstantListFlowable(1, env, globals).crossCons((env.lookupVariable(UpgradeSymbols.ClassElementsResultsSymbol)).crossCons(Compound.nil)), null, globals).forceAllSolutions(); return env.lookupVariable(UpgradeSymbols.ResultSymbol); }
        /// <summary>
        /// Checks for exactly one argument and binds it to the element symbol for
        /// DispatchTypeElement.
        /// </summary>
        public Flowable MatchTypeElementArgs(Compound exp, Environment env, Globals globals) { Frame res = PairFrame.nil; if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) { res = res.addBinding(new Binding(UpgradeSymbols.ElementSymbol, (Flowable)exp.car)); return res; } else { return KStream.theEmptyStream; } }
        /// <summary>
        /// Delegates straight to DispatchTypeElement.
        /// </summary>
        public Flowable ProcessTypeElement(Environment env, Globals globals) { return DispatchTypeElement(env, globals); }
        public Flowable DispatchTypeElement(Environment env, Globals globals) { Sexp exp = (env.lookupVariable(UpgradeSymbols.ElementSymbol)).getHead(); Flowable resultStream = null; Frame vframe = PairFrame.nil; if (!((resultStream = MatchStructure(exp, vframe, env, globals)) == KStream.theEmptyStream)) { env = env.adjoin((Frame)resultStream.getHead()); return env.setVariable(UpgradeSymbols.ResultSymbol, (env.lookupVariable(UpgradeSymbols.CreateNewResultStructureSymbol)).apply((env.lookupVariable(UpgradeSymbols.ResultSymbol)).crossCons((env.lookupVariable(UpgradeSymbols.ElementSymbol)).crossCons(Compound.nil)), null, globals)); } else if (!((resultStream = MatchEnum(exp, vframe, env, globals)) == KStream.theEmptyStream)) { env = env.adjoin((Frame)resultStream.getHead()); return env.setVariable(UpgradeSymbols.ResultSymbol, (env.lookupVariable(UpgradeSymbols.CreateNewResultStructureSymbol)).apply((env.lookupVariable(UpgradeSymbols.ResultSymbol)).crossCons((env.lookupVariable(UpgradeSymbols.ElementSymbol)).crossCons(Compound.nil)), null, globals)); } else if (!((resultStream = MatchTypeUpgradeTodo(exp, vframe, env, globals)) == KStream.theEmptyStream)) { env = env.adjoin((Frame)resultStream.getHead()); return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, (env.lookupVariable(UpgradeSymbols.SegmentSymbol)).apply((env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol)).crossAppend((env.lookupVariable(UpgradeSymbols.ElementSymbol)).crossCons(Compound.nil)), null, globals)); } else if (!((resultStream = MatchTypeBlankLine(exp, vframe, env, globals)) == KStream.theEmptyStream)) { env = env.adjoin((Frame)resultStream.getHead()); return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, (env.lookupVariable(UpgradeSymbols.SegmentSymbol)).apply((env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol)).crossAppend((env.lookupVariable(UpgradeSymbols.ElementSymbol)).crossCons(Compound.nil)), null, globals)); } else if (!((resultStream = MatchTypeBlockComment(exp, vframe, env, globals)) == KStream.theEmptyStream)) { env = env.adjoin((Frame)resultStream.getHead()); return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, (env.lookupVariable(UpgradeSymbols.SegmentSymbol)).apply((env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol)).crossAppend((env.lookupVariable(UpgradeSymbols.ElementSymbol)).crossCons(Compound.nil)), null, globals)); } else if (!((resultStream = MatchTypeLineComment(exp, vframe, env, globals)) == KStream.theEmptyStream)) { env = env.adjoin((Frame)resultStream.getHead()); return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, (env.lookupVariable(UpgradeSymbols.SegmentSymbol)).apply((env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol)).crossAppend((env.lookupVariable(UpgradeSymbols.ElementSymbol)).crossCons(Compound.nil)), null, globals)); } else { resultStream = PairFrame.nil; env = env.adjoin((Frame)resultStream.getHead()); return ResetCurrentCodeForType(env, globals); } }
        /// <summary>
        /// Clears the pending code with a fresh empty segment and returns nil, the same as the
        /// variable case.
        /// </summary>
        public Flowable ResetCurrentCodeForType(Environment env, Globals globals) { env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, (env.lookupVariable(UpgradeSymbols.SegmentSymbol)).apply(Compound.nil, null, globals)).forceAllSolutions(); return Compound.nil; }
        /// <summary>
        /// Matches the line-comment functor for type elements and passes on only its arguments.
        /// </summary>
        public Flowable MatchTypeLineComment(Sexp exp, Frame cframe, Environment env, Globals globals) { if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.LineCommentSymbol)) != null) { Compound eargs = ((Compound)(exp)).cdr; return MatchTypeLineCommentArgs(eargs, cframe, env, globals); } else { return KStream.theEmptyStream; } }
        /// <summary>
        /// Accepts any argument list.
        /// </summary>
        public Flowable MatchTypeLineCommentArgs(Compound exp, Frame cframe, Environment env, Globals globals) { return BindTypeLineCommentRest(exp, exp, cframe, env, globals); }
        /// <summary>
        /// Binds the comment's arguments as the rest segment.
        /// </summary>
        public Flowable BindTypeLineCommentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { return cframe = cframe.addBinding(new Binding(UpgradeSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil))); }
        /// <summary>
        /// Matches the block-comment functor.
        /// </summary>
        public Flowable MatchTypeBlockComment(Sexp exp, Frame cframe, Environment env, Globals globals) { if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.BlockCommentSymbol)) != null) { Compound eargs = ((Compound)(exp)).cdr; return MatchTypeBlockCommentArgs(eargs, cframe, env, globals); } else { return KStream.theEmptyStream; } }
        /// <summary>
        /// Accepts any argument list.
        /// </summary>
        public Flowable MatchTypeBlockCommentArgs(Compound exp, Frame cframe, Environment env, Globals globals) { return BindTypeBlockCommentRest(exp, exp, cframe, env, globals); }
        /// <summary>
        /// Binds the block comment's arguments under the rest symbol.
        /// </summary>
        public Flowable BindTypeBlockCommentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { return cframe = cframe.addBinding(new Binding(UpgradeSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil))); }
        /// <summary>
        /// Matches the blank-line functor.
        /// </summary>
        public Flowable MatchTypeBlankLine(Sexp exp, Frame cframe, Environment env, Globals globals) { if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.BlankLineSymbol)) != null) { Compound eargs = ((Compound)(exp)).cdr; return MatchTypeBlankLineArgs(eargs, cframe, env, globals); } else { return KStream.theEmptyStream; } }
        /// <summary>
        /// Accepts any argument list.
        /// </summary>
        public Flowable MatchTypeBlankLineArgs(Compound exp, Frame cframe, Environment env, Globals globals) { return BindTypeBlankLineRest(exp, exp, cframe, env, globals); }
        /// <summary>
        /// Binds the blank line's arguments under the rest symbol.
        /// </summary>
        public Flowable BindTypeBlankLineRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { return cframe = cframe.addBinding(new Binding(UpgradeSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil))); }
        public Flowable MatchTypeUpgradeTodo(Sexp exp, Frame cframe, Environment env, Globals globals) { if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.UpgradeTodoSymbol)) != null) { Compound eargs = ((Compound)(exp)).cdr; return MatchTypeUpgradeTodoArgs(eargs, cframe, env, globals); } else { return KStream.theEmptyStream; } }
        /// <summary>
        /// Accepts any argument list.
        /// </summary>
        public Flowable MatchTypeUpgradeTodoArgs(Compound exp, Frame cframe, Environment env, Globals globals) { return BindTypeUpgradeTodoRest(exp, exp, cframe, env, globals); }
        public Flowable BindTypeUpgradeTodoRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { return cframe = cframe.addBinding(new Binding(UpgradeSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil))); }
        /// <summary>
        /// Entry point for the enum shape. Its arguments follow the same optional-marker scheme as
        /// the variable list.
        /// </summary>
        public Flowable MatchEnum(Sexp exp, Frame cframe, Environment env, Globals globals) { if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.EnumSymbol)) != null) { Compound eargs = ((Compound)(exp)).cdr; return MatchEnumArgs(eargs, cframe, env, globals); } else { return KStream.theEmptyStream; } }
        /// <summary>
        /// Forwards the arguments to the enum segment matcher.
        /// </summary>
        public Flowable MatchEnumArgs(Compound exp, Frame cframe, Environment env, Globals globals) { return MatchEnumSegment(exp, cframe, env, globals); }
        /// <summary>
        /// Uses the same split as MatchVariableListSegment. Continuation 5 carries on past a
        /// matched marker with a TRUE flag, and that route is interleaved with the FALSE route over
        /// the full arguments.
        /// </summary>
        public Flowable MatchEnumSegment(Compound exp, Frame cframe, Environment env, Globals globals) { Flowable carstream; if (!(Compound.nil == exp)) { carstream = MatchEnumAttributeElement(exp.car, cframe, env, globals); if (!(carstream == KStream.theEmptyStream)) { return carstream.flatmap(new GenericInternalFunction(this, 5, new object[] { exp, env, globals })).interleave(MatchEnumTail(new Compound(Globals.FALSE, exp), cframe, env, globals)); } else { return MatchEnumTail(new Compound(Globals.FALSE, exp), cframe, env, globals); } } else { return MatchEnumTail(new Compound(Globals.FALSE, exp), cframe, env, globals); } }
        /// <summary>
        /// Delegates to the enum's marker matcher.
        /// </summary>
        public Flowable MatchEnumAttributeElement(Sexp exp, Frame cframe, Environment env, Globals globals) { return MatchEnumAttributeListMarker(exp, cframe, env, globals); }
        /// <summary>
        /// After the flag, the next element is bound as the enum name with no check of its form.
        /// The element after that must be a visibility, and the remainder goes through continuation
        /// 4 to the rest binder. Example: (FALSE Color (public) a b) binds attribute-list FALSE,
        /// name Color and rest (a b). A flag list with fewer than three entries returns
        /// theEmptyStream.
        /// </summary>
        public Flowable MatchEnumTail(Compound exp, Frame cframe, Environment env, Globals globals) { if (!(exp == Compound.nil)) { cframe = cframe.addBinding(new Binding(UpgradeSymbols.AttributeListSymbol, (Flowable)exp.car)); exp = exp.cdr; } else { return KStream.theEmptyStream; } if (!(exp == Compound.nil)) { cframe = cframe.addBinding(new Binding(UpgradeSymbols.EnumNameSymbol, (Flowable)exp.car)); exp = exp.cdr; } else { return KStream.theEmptyStream; } if (!(exp == Compound.nil)) { return (MatchEnumVisibility(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals })); } else { return KStream.theEmptyStream; } }
        /// <summary>
        /// Called from continuation 4 with the elements that come after the visibility.
        /// </summary>
        public Flowable MatchEnumRest(Compound exp, Frame cframe, Environment env, Globals globals) { return BindEnumRest(exp, exp, cframe, env, globals); }
        /// <summary>
        /// Binds the enum's remaining elements as one segment under the rest symbol.
        /// </summary>
        public Flowable BindEnumRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { return cframe = cframe.addBinding(new Binding(UpgradeSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil))); }
        /// <summary>
        /// Offers two alternatives. The public form is tested now, while the friend form is wrapped
        /// in a promise (label 3) that carries the same frame, so it is evaluated only when the
        /// interleaved stream needs it. Both forms require no arguments, so (public x) matches
        /// neither.
        /// </summary>
        public Flowable MatchEnumVisibility(Sexp exp, Frame cframe, Environment env, Globals globals) { Frame saveframe = cframe; Flowable eval11; eval11 = MatchEnumPublic(exp, cframe, env, globals); return eval11.interleave(new GenericPromise(this, 3, new object[] { exp, saveframe, env, globals })); }
        /// <summary>
        /// Delegates to the friend matcher for the delayed alternative.
        /// </summary>
        public Flowable MatchEnumFriendElement(Sexp exp, Frame cframe, Environment env, Globals globals) { return MatchEnumFriend(exp, cframe, env, globals); }
        /// <summary>
        /// Matches the friend functor.
        /// </summary>
        public Flowable MatchEnumFriend(Sexp exp, Frame cframe, Environment env, Globals globals) { if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.FriendSymbol)) != null) { Compound eargs = ((Compound)(exp)).cdr; return MatchEnumFriendArgs(eargs, cframe, env, globals); } else { return KStream.theEmptyStream; } }
        /// <summary>
        /// A friend form with any argument fails; with none, the frame passes through unchanged.
        /// </summary>
        public Flowable MatchEnumFriendArgs(Compound exp, Frame cframe, Environment env, Globals globals) { if (exp == Compound.nil) { return cframe; } else { return KStream.theEmptyStream; } }
        /// <summary>
        /// Matches the public functor, the alternative that is tested first.
        /// </summary>
        public Flowable MatchEnumPublic(Sexp exp, Frame cframe, Environment env, Globals globals) { if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.PublicSymbol)) != null) { Compound eargs = ((Compound)(exp)).cdr; return MatchEnumPublicArgs(eargs, cframe, env, globals); } else { return KStream.theEmptyStream; } }
        /// <summary>
        /// A public form with any argument fails; with none, the frame passes through unchanged.
        /// </summary>
        public Flowable MatchEnumPublicArgs(Compound exp, Frame cframe, Environment env, Globals globals) { if (exp == Compound.nil) { return cframe; } else { return KStream.theEmptyStream; } }
        /// <summary>
        /// Matches the attribute-list marker at the head of enum arguments.
        /// </summary>
        public Flowable MatchEnumAttributeListMarker(Sexp exp, Frame cframe, Environment env, Globals globals) { if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.AttributeListMarkerSymbol)) != null) { Compound eargs = ((Compound)(exp)).cdr; return MatchEnumAttributeListMarkerArgs(eargs, cframe, env, globals); } else { return KStream.theEmptyStream; } }
        /// <summary>
        /// Places no constraint on the marker's contents.
        /// </summary>
        public Flowable MatchEnumAttributeListMarkerArgs(Compound exp, Frame cframe, Environment env, Globals globals) { return BindEnumAttributeList(exp, exp, cframe, env, globals); }
        /// <summary>
        /// Binds the marker's arguments as one segment under AttrListSymbol.
        /// </summary>
        public Flowable BindEnumAttributeList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { return cframe = cframe.addBinding(new Binding(UpgradeSymbols.AttrListSymbol, new SegmentAtom(exp, Compound.nil))); }
        /// <summary>
        /// Entry point for the structure shape, which DispatchTypeElement tests first.
        /// </summary>
        public Flowable MatchStructure(Sexp exp, Frame cframe, Environment env, Globals globals) { if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.StructureSymbol)) != null) { Compound eargs = ((Compound)(exp)).cdr; return MatchStructureArgs(eargs, cframe, env, globals); } else { return KStream.theEmptyStream; } }
        /// <summary>
        /// Forwards the arguments to the structure segment matcher.
        /// </summary>
        public Flowable MatchStructureArgs(Compound exp, Frame cframe, Environment env, Globals globals) { return MatchStructureSegment(exp, cframe, env, globals); }
        /// <summary>
        /// Uses the same optional-marker split as the other segment matchers, with continuation 2
        /// for the TRUE route.
        /// </summary>
        public Flowable MatchStructureSegment(Compound exp, Frame cframe, Environment env, Globals globals) { Flowable carstream; if (!(Compound.nil == exp)) { carstream = MatchStructureAttributeElement(exp.car, cframe, env, globals); if (!(carstream == KStream.theEmptyStream)) { return carstream.flatmap(new GenericInternalFunction(this, 2, new object[] { exp, env, globals })).interleave(MatchStructureTail(new Compound(Globals.FALSE, exp), cframe, env, globals)); } else { return MatchStructureTail(new Compound(Globals.FALSE, exp), cframe, env, globals); } } else { return MatchStructureTail(new Compound(Globals.FALSE, exp), cframe, env, globals); } }
        /// <summary>
        /// Delegates to the structure's marker matcher.
        /// </summary>
        public Flowable MatchStructureAttributeElement(Sexp exp, Frame cframe, Environment env, Globals globals) { return MatchStructureAttributeListMarker(exp, cframe, env, globals); }
        /// <summary>
        /// Unlike the enum tail, no name element is read: right after the flag the next element
        /// must be a visibility, and continuation 1 binds the rest. Example: (TRUE (friend) f)
        /// fails the public test, then the delayed friend test succeeds, and the frame gets
        /// attribute-list TRUE and rest (f).
        /// </summary>
        public Flowable MatchStructureTail(Compound exp, Frame cframe, Environment env, Globals globals) { if (!(exp == Compound.nil)) { cframe = cframe.addBinding(new Binding(UpgradeSymbols.AttributeListSymbol, (Flowable)exp.car)); exp = exp.cdr; } else { return KStream.theEmptyStream; } if (!(exp == Compound.nil)) { return (MatchStructureVisibility(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals })); } else { return KStream.theEmptyStream; } }
        /// <summary>
        /// Called from continuation 1 with the elements that come after the visibility.
        /// </summary>
        public Flowable MatchStructureRest(Compound exp, Frame cframe, Environment env, Globals globals) { return BindStructureRest(exp, exp, cframe, env, globals); }
        /// <summary>
        /// Binds the structure's remaining elements under the rest symbol.
        /// </summary>
        public Flowable BindStructureRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { return cframe = cframe.addBinding(new Binding(UpgradeSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil))); }
        /// <summary>
        /// Tests public immediately and defers friend through a promise with label 0, carrying the
        /// same frame.
        /// </summary>
        public Flowable MatchStructureVisibility(Sexp exp, Frame cframe, Environment env, Globals globals) { Frame saveframe = cframe; Flowable eval11; eval11 = MatchStructurePublic(exp, cframe, env, globals); return eval11.interleave(new GenericPromise(this, 0, new object[] { exp, saveframe, env, globals })); }
        /// <summary>
        /// Delegates to the friend matcher for the delayed alternative.
        /// </summary>
        public Flowable MatchStructureFriendElement(Sexp exp, Frame cframe, Environment env, Globals globals) { return MatchStructureFriend(exp, cframe, env, globals); }
        /// <summary>
        /// Matches the friend functor.
        /// </summary>
        public Flowable MatchStructureFriend(Sexp exp, Frame cframe, Environment env, Globals globals) { if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.FriendSymbol)) != null) { Compound eargs = ((Compound)(exp)).cdr; return MatchStructureFriendArgs(eargs, cframe, env, globals); } else { return KStream.theEmptyStream; } }
        /// <summary>
        /// A friend form must have no arguments.
        /// </summary>
        public Flowable MatchStructureFriendArgs(Compound exp, Frame cframe, Environment env, Globals globals) { if (exp == Compound.nil) { return cframe; } else { return KStream.theEmptyStream; } }
        /// <summary>
        /// Matches the public functor.
        /// </summary>
        public Flowable MatchStructurePublic(Sexp exp, Frame cframe, Environment env, Globals globals) { if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.PublicSymbol)) != null) { Compound eargs = ((Compound)(exp)).cdr; return MatchStructurePublicArgs(eargs, cframe, env, globals); } else { return KStream.theEmptyStream; } }
        /// <summary>
        /// A public form must have no arguments.
        /// </summary>
        public Flowable MatchStructurePublicArgs(Compound exp, Frame cframe, Environment env, Globals globals) { if (exp == Compound.nil) { return cframe; } else { return KStream.theEmptyStream; } }
        /// <summary>
        /// Matches the attribute-list marker at the head of structure arguments.
        /// </summary>
        public Flowable MatchStructureAttributeListMarker(Sexp exp, Frame cframe, Environment env, Globals globals) { if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.AttributeListMarkerSymbol)) != null) { Compound eargs = ((Compound)(exp)).cdr; return MatchStructureAttributeListMarkerArgs(eargs, cframe, env, globals); } else { return KStream.theEmptyStream; } }
        /// <summary>
        /// Places no constraint on the marker's contents.
        /// </summary>
        public Flowable MatchStructureAttributeListMarkerArgs(Compound exp, Frame cframe, Environment env, Globals globals) { return BindStructureAttributeList(exp, exp, cframe, env, globals); }
        /// <summary>
        /// Binds the marker's arguments as one segment under AttrListSymbol.
        /// </summary>
        public Flowable BindStructureAttributeList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { return cframe = cframe.addBinding(new Binding(UpgradeSymbols.AttrListSymbol, new SegmentAtom(exp, Compound.nil))); }
    }
}
