/*
 * Tests whether an expression is one specific VB or COM control type name and reports success as a
 * stream of frames. Each plain matcher compares the expression with one atom from
 * VbUpgradeNameAtoms and yields either the incoming frame unchanged or the empty stream, so it
 * adds no bindings. The two Path matchers run one plain matcher eagerly and merge its result with
 * a deferred alternative that GenericPromise builds from the same arguments.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.VBUpgrade.Closures26;
using Zenletia.VBUpgrade;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.VBUpgrade.Closures26{
public partial class MatchClosure2:ClosureAtom {
/// <summary>
/// A failed match returns the empty stream rather than null, so callers can merge or chain results
/// without null checks.
/// </summary>
public Flowable MatchMsComCtlButton(Sexp exp,Frame cframe,Environment env,Globals globals){if(!exp.equalp(VbUpgradeNameAtoms.MsComCtlButtonTypeName)){return KStream.theEmptyStream;}return cframe;}
/// <summary>
/// The incoming frame is kept in savedFrame so the deferred branch starts from the same bindings as
/// the eager match. Interleave then merges results from both branches, and the promised branch is
/// only built when the merged stream is forced.
/// </summary>
public Flowable MatchMsComCtlStatusBarPath(Sexp exp,Frame cframe,Environment env,Globals globals){Frame savedFrame = cframe;Flowable matched = null;matched = MatchMsComCtlStatusBar(exp,cframe,env,globals);return matched.interleave((Forzable)new GenericPromise(this,5,new object[]{exp,savedFrame,env,globals}));}
public Flowable MatchM4ToolBar(Sexp exp,Frame cframe,Environment env,Globals globals){if(!exp.equalp(VbUpgradeNameAtoms.M4ToolBarTypeName)){return KStream.theEmptyStream;}return cframe;}
public Flowable MatchComCtlToolBar(Sexp exp,Frame cframe,Environment env,Globals globals){if(!exp.equalp(VbUpgradeNameAtoms.ComCtlToolBarTypeName)){return KStream.theEmptyStream;}return cframe;}
public Flowable MatchMsComCtlToolBar(Sexp exp,Frame cframe,Environment env,Globals globals){if(!exp.equalp(VbUpgradeNameAtoms.MsComCtlToolBarTypeName)){return KStream.theEmptyStream;}return cframe;}
public Flowable MatchComCtlStatusBar(Sexp exp,Frame cframe,Environment env,Globals globals){if(!exp.equalp(VbUpgradeNameAtoms.ComCtlStatusBarTypeName)){return KStream.theEmptyStream;}return cframe;}
public Flowable MatchMsComCtlStatusBar(Sexp exp,Frame cframe,Environment env,Globals globals){if(!exp.equalp(VbUpgradeNameAtoms.MsComCtlStatusBarTypeName)){return KStream.theEmptyStream;}return cframe;}
/// <summary>
/// Same shape as the status-bar path, but MatchVbForm is the eager branch and the promise gets a
/// different selector.
/// </summary>
public Flowable MatchVbFormPath(Sexp exp,Frame cframe,Environment env,Globals globals){Frame savedFrame = cframe;Flowable matched = null;matched = MatchVbForm(exp,cframe,env,globals);return matched.interleave((Forzable)new GenericPromise(this,1,new object[]{exp,savedFrame,env,globals}));}
public Flowable MatchVbUserControl(Sexp exp,Frame cframe,Environment env,Globals globals){if(!exp.equalp(VbUpgradeNameAtoms.VbUserControlName)){return KStream.theEmptyStream;}return cframe;}
public Flowable MatchVbMdiForm(Sexp exp,Frame cframe,Environment env,Globals globals){if(!exp.equalp(VbUpgradeNameAtoms.VbMdiFormTypeName)){return KStream.theEmptyStream;}return cframe;}
public Flowable MatchVbForm(Sexp exp,Frame cframe,Environment env,Globals globals){if(!exp.equalp(VbUpgradeNameAtoms.VbFormName)){return KStream.theEmptyStream;}return cframe;}
}}
