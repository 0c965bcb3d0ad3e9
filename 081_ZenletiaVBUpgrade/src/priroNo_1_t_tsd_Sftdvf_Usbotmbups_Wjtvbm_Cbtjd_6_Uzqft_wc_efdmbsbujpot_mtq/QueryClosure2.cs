/*
 * Builds a sub-declaration result for the migration evaluator. Execute first derives a sub name
 * and takes the first element of the type segment. It may then convert a user type to an
 * interface, and it binds Result to a VbSubDeclKey node before restoring the default sub name. The
 * sub name comes from a small pattern matcher over the characters of Name; its alternatives and
 * continuations are deferred through GenericPromise and GenericInternalFunction objects that come
 * back into call with numeric labels. Each step in Execute is forced with forceAllSolutions, so
 * its variable updates are done before the next step reads them.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq {
/// <summary>
/// A closure atom whose apply runs Execute when closureid is 0 and no arguments are given; env is
/// the environment captured through ClosureAtom.
/// </summary>
[System.Serializable]
public class QueryClosure2 : ClosureAtom {
public Flowable Execute(Environment env, Globals globals) {
((env.lookupVariable(MigrationSymbols.IsPropOriginally).getHead() == Globals.FALSE) ? (Flowable)env.setVariable(MigrationSymbols.CurrentSubName, env.lookupVariable(MigrationSymbols.Name)) : BindAndRun(env, globals)).forceAllSolutions();
((Sexp)env.defineVariable(MigrationSymbols.TheType, (Sexp)env.lookupVariable(MigrationSymbols.EmptySegment).apply(env.lookupVariable(MigrationSymbols.Type).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(MigrationSymbols.SegmentFirst).apply(env.lookupVariable(MigrationSymbols.Type).crossCons(Compound.nil), null, globals) : env.lookupVariable(MigrationSymbols.AmpVoid).apply(Compound.nil, null, globals))).forceAllSolutions();
(HasSolution(env,globals).getHead() != Globals.FALSE ? MUtils.the_sexecuting(MigrationSymbols.ChangeToInterface, env.lookupVariable(MigrationSymbols.TheType)).apply(VbUpgradeAtoms.CachedCompound16!=null?VbUpgradeAtoms.CachedCompound16:(VbUpgradeAtoms.CachedCompound16 = new Compound(Globals.TRUE, Compound.nil)), null, globals) : Globals.TRUE).forceAllSolutions();
((Sexp)env.defineVariable(MigrationSymbols.Result, env.lookupVariable(MigrationSymbols.VbSubDeclKey).apply(env.lookupVariable(MigrationSymbols.ArrowRes).apply(env.lookupVariable(MigrationSymbols.Modifiers).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.ArrowRes).apply(env.lookupVariable(MigrationSymbols.TheType).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.RenamesToName).crossCons(env.lookupVariable(MigrationSymbols.ArrowRes).apply(env.lookupVariable(MigrationSymbols.Args).crossCons(Compound.nil), null, globals).crossCons((((env.lookupVariable(MigrationSymbols.IsConvertingCurrentClassWithComVisibleFeature).apply(Compound.nil, null, globals).getHead() == Globals.FALSE ? (Flowable)Globals.FALSE : env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.Type).crossCons(env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.AmpObject).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)).getHead() != Globals.FALSE ? env.lookupVariable(MigrationSymbols.AttributeListKey).apply(env.lookupVariable(MigrationSymbols.AttributeKey).apply(env.lookupVariable(MigrationSymbols.FuncallKey).apply(env.lookupVariable(MigrationSymbols.IdKey).apply((VbUpgradeAtoms.CachedCompound15!=null?VbUpgradeAtoms.CachedCompound15:(VbUpgradeAtoms.CachedCompound15 = new Compound(VbUpgradeAtoms.ReturnMarshalAsName, Compound.nil))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.IdKey).apply((VbUpgradeAtoms.CachedCompound14!=null?VbUpgradeAtoms.CachedCompound14:(VbUpgradeAtoms.CachedCompound14 = new Compound(VbUpgradeAtoms.IDispatchMarshalType, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals) : (Flowable)Compound.nil)).crossAppend(env.lookupVariable(MigrationSymbols.Segment).apply(Compound.nil, null, globals).crossCons(Compound.nil)))))), null, globals))).forceAllSolutions();
// CurrentSubName is reset once Result is built, so the name set at the start is used only by the
// steps above.
env.setVariable(MigrationSymbols.CurrentSubName, env.lookupVariable(MigrationSymbols.DefaultSubName)).forceAllSolutions();
return env.lookupVariable(MigrationSymbols.Result);
}

public Flowable HasSolution(Environment env, Globals globals) {
// Only the first element of TheType is tested.
Sexp a = (Sexp)env.lookupVariable(MigrationSymbols.TheType).getHead();
Flowable b = null;
Frame c = PairFrame.nil;
// An empty stream means no match; any returned frame counts as success.
b = (Flowable)MatchTypeFrame(a, PairFrame.nil, env, globals);
if (!(b == KStream.theEmptyStream)) {
return Globals.TRUE;
} else {
b = (Flowable)PairFrame.nil;
return Globals.FALSE;
}
}

public Flowable MatchTypeFrame(Sexp expr, Frame cframe, Environment env, Globals globals) {
if(!AMHelper.isType(MigrationSymbols.VbUserType,expr,env,globals))
return KStream.theEmptyStream;
return cframe;
}

public Flowable BindAndRun(Environment env, Globals globals) {
// A name that is not a string fails MatchExpression and falls through to the unchanged-name
// branch.
Sexp a = (Sexp)env.lookupVariable(MigrationSymbols.Name).getHead();
Flowable b = null;
Frame c = PairFrame.nil;
b = (Flowable)MatchExpression(a, c, env, globals);
if (!(b == KStream.theEmptyStream)) {
// Only the first solution frame is used; it supplies the Rest binding read below. Example: a
// seven-character name whose first three characters match yields a CurrentSubName built from its
// last four characters.
env = env.adjoin((Frame)b.getHead());
return (Flowable)env.setVariable(MigrationSymbols.CurrentSubName, env.lookupVariable(MigrationSymbols.String).apply(env.lookupVariable(MigrationSymbols.Rest).crossAppend(Compound.nil), null, globals));
} else {
// With no match, an empty frame is adjoined and the name is copied as is.
b = (Flowable)PairFrame.nil;
env = env.adjoin((Frame)b.getHead());
return (Flowable)env.setVariable(MigrationSymbols.CurrentSubName, env.lookupVariable(MigrationSymbols.Name));
}
}

public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
if (exp is StringAtom) {
// The string is matched as a list with one atom per character.
return MatchExpressionList(((StringAtom)exp).toCharList(), cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}

public Flowable MatchExpressionList(Compound exp, Frame cframe, Environment env, Globals globals) {
if (exp != Compound.nil) {
// The first character is matched, and for each frame it yields, label 2 in call continues with the
// remaining characters through MatchPrefix.
return MatchHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new Object[]{exp.cdr, env, globals}));
}
else
{
// An empty name has no solution.
return KStream.theEmptyStream;
}
}

public Flowable MatchPrefix(Compound exp, Frame cframe, Environment env, Globals globals) {
// The second and third characters must equal LetterE and then LetterT; a list that runs out first
// fails.
if (!(exp == Compound.nil) && exp.car.equalp(VbUpgradeAtoms.LetterE))
{
exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
if (!(exp == Compound.nil) && exp.car.equalp(VbUpgradeAtoms.LetterT))
{
exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
// Whatever characters remain, possibly none, become the Rest segment.
return AddSegmentBinding(exp, exp, cframe, env, globals);
}

public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
// iseg is not read; the frame returned by addBinding, holding Rest, is the single result.
return cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
}

public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
Frame a = cframe;
Flowable b = null;
b = (Flowable)MatchFirstKeyword(exp, cframe, env, globals);
// The first character may be LetterG or, through the deferred labels 1 and 0, LetterL or LetterS;
// interleave merges these alternatives into one stream.
return b.interleave(new GenericPromise(this, 1, new Object[]{exp, a, env, globals}));
} 

public Flowable MatchSecondKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
if (!exp.equalp(VbUpgradeAtoms.LetterS))
{
return KStream.theEmptyStream;
}
return cframe;
}

public Flowable MatchThirdKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
if (!exp.equalp(VbUpgradeAtoms.LetterL))
{
return KStream.theEmptyStream;
}
return cframe;
}

public Flowable MatchFirstKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
if (!exp.equalp(VbUpgradeAtoms.LetterG))
{
return KStream.theEmptyStream;
}
return cframe;
}

/// <summary>
/// Labels 1 and 0 read a state of character, frame, environment and globals; label 2 reads the
/// remaining characters, environment and globals, and takes the frame from arg.
/// </summary>
public override Flowable call(int label, Object[] state, Sexp arg) {
Flowable a = null;
switch(label) {
	case 2:
a = MatchPrefix((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);break;
	case 1:
a = ((Flowable)MatchThirdKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave(new GenericPromise(this, 0, new Object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));break;
	case 0:
a = MatchSecondKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);break;
	}
return a;
}
/// <summary>
/// Selects which body apply runs; only 0 has one.
/// </summary>
public int closureid = 0;
public QueryClosure2(int cid, Environment env, Globals globals) : base(env) {
closureid = cid;
}
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Flowable a = null;
Flowable b = null;
switch(closureid) {
	case 0:
// The closure takes no arguments, so Execute runs in a fresh empty frame over the captured env.
if (args == Compound.nil) {
b = (Flowable)PairFrame.nil;
a = Execute(env.adjoin((Frame)b.getHead()), globals);
} else {
b = (Flowable)KStream.theEmptyStream;
}
break;
	}
// On an argument mismatch, the Callxoperator marker gives an empty stream, a non-symbol exp is
// returned as the fallback, and any other symbol raises OutOfTheLanguageException.
if (!(b != KStream.theEmptyStream)) {
if (!(exp != MigrationSymbols.Callxoperator)) {
a = (Flowable)KStream.theEmptyStream;
} else {
if (!(exp is SymbolAtom)) {
a = (Flowable)exp;
} else {
throw new OutOfTheLanguageException(exp);
}
}
}
return a;
}
public override ClosureAtom getcopy(Environment env) {
// Copies keep closureid but bind to the given environment; the constructor does not use globals.
return new QueryClosure2(closureid, env, null);
}
}
}
