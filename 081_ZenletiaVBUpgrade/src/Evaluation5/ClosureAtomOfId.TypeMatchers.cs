using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq.MigrationSymbols;
namespace Zenletia.VBUpgrade.Evaluation5{public partial class ClosureAtomOfId : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
/// <summary>
/// Runs its test only when the earlier disjuncts gave FALSE: it calls the StringCiEqual function
/// with the list (ObjectTypeCompleteName value, MsComctlTabStripName), then pipes the result
/// through internal function 39 and then through internal function 40. The symbolicP check comes
/// first, so a result that is not yet a constant raises an exception instead of being taken as
/// true. Example: arg TRUE is returned as is with no lookup, while arg FALSE triggers the
/// comparison.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OrIsMsComctlTabStrip(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){{bool RDBEN = ! arg.symbolicP();if (! RDBEN) {throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");}}{bool RDBEN = ! (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);if (! RDBEN) {return env.lookupVariable(MigrationSymbols.StringCiEqual).apply(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SExpressionAtoms.MsComctlTabStripName)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 39, new object[]{env, globals})).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 40, new object[]{env, globals}));}else {return (arg);}}}
/// <summary>
/// Same shape as OrIsMsComctlTabStrip, but it compares against ComctlTabStripName and continues
/// through internal function 38 alone, a single flatmap instead of two.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OrIsComctlTabStrip(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){{bool RDBEN = ! arg.symbolicP();if (! RDBEN) {throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");}}{bool RDBEN = ! (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);if (! RDBEN) {return env.lookupVariable(MigrationSymbols.StringCiEqual).apply(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SExpressionAtoms.ComctlTabStripName)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 38, new object[]{env, globals}));}else {return (arg);}}}
/// <summary>
/// When the incoming result is FALSE, compares the ObjectTypeCompleteName value with
/// M4TabStripComponentName and continues through internal function 37. Any other constant result
/// short-circuits and is returned unchanged.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OrIsM4TabStrip(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){{bool RDBEN = ! arg.symbolicP();if (! RDBEN) {throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");}}{bool RDBEN = ! (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);if (! RDBEN) {return env.lookupVariable(MigrationSymbols.StringCiEqual).apply(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SExpressionAtoms.M4TabStripComponentName)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 37, new object[]{env, globals}));}else {return (arg);}}}
/// <summary>
/// Terminal disjunct that runs no further test. After the symbolic check, the output equals the
/// input for every constant: FALSE gives FALSE and any other value passes through. A symbolic input
/// still raises UnknownErrorException here.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OrFalse1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){{bool RDBEN = ! arg.symbolicP();if (! RDBEN) {throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");}}{bool RDBEN = ! (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);if (! RDBEN) {return (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);}else {return (arg);}}}
/// <summary>
/// Applies the same rule as OrFalse1: FALSE stays FALSE, other constants are returned as they are,
/// and symbolic input throws.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OrFalse2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){{bool RDBEN = ! arg.symbolicP();if (! RDBEN) {throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");}}{bool RDBEN = ! (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);if (! RDBEN) {return (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);}else {return (arg);}}}
/// <summary>
/// Reads the current ObjectType value, takes its head, and tries to match it as a TypeAmpersand
/// form with one argument. A non-empty match result yields Globals.TRUE and the empty stream yields
/// Globals.FALSE, so only the shape of ObjectType decides the answer. Example: a TypeAmpersand form
/// with one argument gives TRUE; a bare symbol, or a TypeAmpersand form with two arguments, gives
/// FALSE.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsObjectTypeAmpersand(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){{Zenletia.Kablok.Runtime.parser.sexpressions.Sexp binding = env.lookupVariable(MigrationSymbols.ObjectType).getHead();Zenletia.Kablok.Runtime.evaluator.streams.Flowable defsDone = null;Zenletia.Kablok.Runtime.evaluator.environments.Frame scratchFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;if (! ((defsDone = MatchTypeAmpersand2(binding,scratchFrame,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;}}{return (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);}}
/// <summary>
/// A null result from wfeFunctorCheckExpression against the TypeAmpersand functor means no match
/// and gives the empty stream. A non-null result is cast to Compound, and only its cdr, the
/// argument list after the functor, is matched further with cframe unchanged.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeAmpersand2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){{exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(MigrationSymbols.TypeAmpersand));if ((exp) != null) {return MatchTypeAmpersandArgs2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}}{return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);}}
/// <summary>
/// Succeeds only for a one-element argument list: nil fails, and so does any list whose cdr is not
/// nil. On success, the single element is bound to X in a frame extended from cframe, and that
/// frame is returned as the one success value. Example: list (T) binds X to T; lists (T U) and ()
/// return the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeAmpersandArgs2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){{bool RDBEN = ! ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (! (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));if (RDBEN) {cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.X,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));return (cframe);}}{return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);}}
/// <summary>
/// When the earlier result is FALSE, it first checks whether ObjectType has the TypeAmpersand
/// shape. If so, it calls IsNetClassWithoutNameProp on the ObjectTypeCompleteName value and inverts
/// the head of that result; if not, the test is FALSE and the call is skipped. The outcome then
/// flows into internal function 35. Example: for a TypeAmpersand type, a TRUE check gives FALSE and
/// a FALSE check gives TRUE.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OrIsTypeAmpersandWithNameProp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){{bool RDBEN = ! arg.symbolicP();if (! RDBEN) {throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");}}{bool RDBEN = ! (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);if (! RDBEN) {Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFlow0; if (HasObjectTypeAmpersand(env,globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {Zenletia.Kablok.Runtime.evaluator.streams.Flowable body = env.lookupVariable(MigrationSymbols.IsNetClassWithoutNameProp).apply(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);tmpFlow0 = ((body.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE );} else {tmpFlow0 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;}return tmpFlow0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 35, new object[]{env, globals}));}else {return (arg);}}}
/// <summary>
/// Performs the same TypeAmpersand shape test as IsObjectTypeAmpersand, through its own matcher
/// pair. OrIsTypeAmpersandWithNameProp reads its head as the guard before it calls
/// IsNetClassWithoutNameProp.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasObjectTypeAmpersand(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){{Zenletia.Kablok.Runtime.parser.sexpressions.Sexp binding = env.lookupVariable(MigrationSymbols.ObjectType).getHead();Zenletia.Kablok.Runtime.evaluator.streams.Flowable defsDone = null;Zenletia.Kablok.Runtime.evaluator.environments.Frame scratchFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;if (! ((defsDone = MatchObjectTypeAmpersand(binding,scratchFrame,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;}}{return (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);}}
/// <summary>
/// Functor check for HasObjectTypeAmpersand. A null from wfeFunctorCheckExpression means failure;
/// otherwise the argument list after TypeAmpersand is passed to MatchObjectTypeAmpersandArgs.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchObjectTypeAmpersand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){{exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(MigrationSymbols.TypeAmpersand));if ((exp) != null) {return MatchObjectTypeAmpersandArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}}{return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);}}
/// <summary>
/// Accepts exactly one argument, binds it to X and returns the extended frame. Zero arguments, or
/// more than one, give the empty stream, which HasObjectTypeAmpersand reports as FALSE.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchObjectTypeAmpersandArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){{bool RDBEN = ! ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (! (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));if (RDBEN) {cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.X,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));return (cframe);}}{return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);}}
/// <summary>
/// Same pass-through rule as OrFalse1: FALSE stays FALSE, other constants are returned, and
/// symbolic input throws.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OrFalse3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){{bool RDBEN = ! arg.symbolicP();if (! RDBEN) {throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");}}{bool RDBEN = ! (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);if (! RDBEN) {return (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);}else {return (arg);}}}
/// <summary>
/// On a FALSE input, and whatever the local names suggest, nameSym holds the IsEqual function,
/// frame holds the ObjectType value and vars holds the TypeAmpersand function. TypeAmpersand is
/// applied to the cached one-element list (MdiFormName) to build a wrapped type, and IsEqual
/// compares ObjectType with it. The list is created on the first call and stored in
/// SExpressionAtoms.CachedCompound43, so later calls reuse that same Compound. The comparison
/// result continues into internal function 33.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OrIsMdiFormType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){{bool RDBEN = ! arg.symbolicP();if (! RDBEN) {throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");}}{bool RDBEN = ! (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);if (! RDBEN) {Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFlow8; {Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFlow10; {Zenletia.Kablok.Runtime.evaluator.streams.Flowable nameSym = env.lookupVariable(MigrationSymbols.IsEqual);Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = env.lookupVariable(MigrationSymbols.ObjectType);Zenletia.Kablok.Runtime.evaluator.streams.Flowable vars = env.lookupVariable(MigrationSymbols.TypeAmpersand);Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tmpStatic16750; if (SExpressionAtoms.CachedCompound43 != null) tmpStatic16750 = SExpressionAtoms.CachedCompound43; else {Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tmpStatic18944 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SExpressionAtoms.MdiFormName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);SExpressionAtoms.CachedCompound43 = tmpStatic18944;tmpStatic16750=tmpStatic18944;}tmpFlow10 = nameSym.apply(frame.crossCons(vars.apply(tmpStatic16750,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);}tmpFlow8 = tmpFlow10;}return tmpFlow8.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 33, new object[]{env, globals}));}else {return (arg);}}}
/// <summary>
/// Ends its chain like OrFalse1: it returns FALSE for FALSE and the input otherwise, after
/// rejecting symbolic input.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OrFalse4(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){{bool RDBEN = ! arg.symbolicP();if (! RDBEN) {throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");}}{bool RDBEN = ! (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);if (! RDBEN) {return (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);}else {return (arg);}}}
/// <summary>
/// Builds the value to match by applying IdAmpersand to the Name value and then ResultArrow to
/// that, and matches its head against an IdKeyword form with one argument. On success, the
/// environment is extended with the match frame so the RenName binding becomes visible. The result
/// is AssignOp applied to two items: a DotKeyword term of (ThisKeyword with no arguments, IdKeyword
/// applied to the cached list (NameName)), and the RenName value. A failed match returns
/// Compound.nil instead of a term. The (NameName) list is created once and kept in
/// SExpressionAtoms.CachedCompound44.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildNameAssignment2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){{Zenletia.Kablok.Runtime.parser.sexpressions.Sexp binding = env.lookupVariable(MigrationSymbols.ResultArrow).apply(env.lookupVariable(MigrationSymbols.IdAmpersand).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead();Zenletia.Kablok.Runtime.evaluator.streams.Flowable defsDone = null;Zenletia.Kablok.Runtime.evaluator.environments.Frame scratchFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;if (! ((defsDone = MatchIdKeyword2(binding,scratchFrame,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)defsDone.getHead());Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tmpStatic16751; if (SExpressionAtoms.CachedCompound44 != null) tmpStatic16751 = SExpressionAtoms.CachedCompound44; else {Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound tmpStatic18945 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SExpressionAtoms.NameName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);SExpressionAtoms.CachedCompound44 = tmpStatic18945;tmpStatic16751=tmpStatic18945;}return env.lookupVariable(MigrationSymbols.AssignOp).apply(env.lookupVariable(MigrationSymbols.DotKeyword).apply(env.lookupVariable(MigrationSymbols.ThisKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(MigrationSymbols.IdKeyword).apply(tmpStatic16751,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(MigrationSymbols.RenName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);}}{return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;}}
/// <summary>
/// A null from the IdKeyword functor check means no match. Otherwise only the argument list after
/// IdKeyword is passed on, with cframe unchanged.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdKeyword2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){{exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(MigrationSymbols.IdKeyword));if ((exp) != null) {return MatchIdKeywordArgs2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}}{return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);}}
/// <summary>
/// Exactly one argument, bound to RenName. BuildNameAssignment2 later reads RenName from the
/// environment extended with this frame, so the binding name must stay in step with that lookup.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdKeywordArgs2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){{bool RDBEN = ! ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (! (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));if (RDBEN) {cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.RenName,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));return (cframe);}}{return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);}}
/// <summary>
/// Gets the complete name of the ObjectType value by running GetCompleteName against the
/// SymbolTable value through MUtils.the_sexecuting, then matches that name against the tab and
/// value-item alternatives. A non-empty result from any alternative gives TRUE; if all of them
/// fail, the result is FALSE.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsTabOrValueItemType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){{Zenletia.Kablok.Runtime.parser.sexpressions.Sexp binding = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.GetCompleteName,env.lookupVariable(MigrationSymbols.SymbolTable)).apply(env.lookupVariable(MigrationSymbols.ObjectType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead();Zenletia.Kablok.Runtime.evaluator.streams.Flowable defsDone = null;Zenletia.Kablok.Runtime.evaluator.environments.Frame scratchFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;if (! ((defsDone = MatchTabOrValueItem(binding,scratchFrame,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;}}{return (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);}}
/// <summary>
/// Starts with MatchTabOrValueItemFirst and joins its results with the remaining alternatives
/// through interleave. The remaining alternatives are passed as promise 32 instead of being
/// evaluated here. The promise receives exp and inputCframe, the frame as it was on entry, so the
/// deferred alternatives start from the caller's frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTabOrValueItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){{Zenletia.Kablok.Runtime.evaluator.environments.Frame inputCframe = cframe;Zenletia.Kablok.Runtime.evaluator.streams.Flowable sideFlow = null;sideFlow = MatchTabOrValueItemFirst(exp,cframe,env,globals);return sideFlow.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 32, new object[]{exp, inputCframe, env, globals}));}}
/// <summary>
/// Literal test: when exp is equalp to ComctlTabName, the incoming frame is returned unchanged as
/// the success value, with no bindings added. Any other expression gives the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchComctlTab(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){{bool RDBEN = ! exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SExpressionAtoms.ComctlTabName));if (RDBEN) {return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);}else {return (cframe);}}}
/// <summary>
/// Same literal test against MsComctlTabName: a match returns cframe as it is, and a mismatch gives
/// the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMsComctlTab(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){{bool RDBEN = ! exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SExpressionAtoms.MsComctlTabName));if (RDBEN) {return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);}else {return (cframe);}}}
/// <summary>
/// Succeeds with cframe only when exp is equalp to TrueDBGrid50ValueItemName. Example: with exp
/// equal to that name the result is the frame itself, a non-empty success; with ComctlTabName it is
/// the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrueDBGrid50ValueItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){{bool RDBEN = ! exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SExpressionAtoms.TrueDBGrid50ValueItemName));if (RDBEN) {return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);}else {return (cframe);}}}
/// <summary>
/// Literal test against TrueDBGrid60ValueItemName, returning cframe unchanged on a match and the
/// empty stream otherwise.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrueDBGrid60ValueItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){{bool RDBEN = ! exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SExpressionAtoms.TrueDBGrid60ValueItemName));if (RDBEN) {return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);}else {return (cframe);}}}
/// <summary>
/// Literal test against TrueDBGrid70ValueItemName; like the other literal tests, it adds no binding
/// to the frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrueDBGrid70ValueItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){{bool RDBEN = ! exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SExpressionAtoms.TrueDBGrid70ValueItemName));if (RDBEN) {return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);}else {return (cframe);}}}
/// <summary>
/// Literal test against TrueDBGrid80ValueItemName, succeeding with the unchanged frame only on
/// equalp equality.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrueDBGrid80ValueItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){{bool RDBEN = ! exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SExpressionAtoms.TrueDBGrid80ValueItemName));if (RDBEN) {return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);}else {return (cframe);}}}
/// <summary>
/// Literal test against TrueOleDBGrid80ValueItemName. As with the other literal tests, a mismatch
/// returns KStream.theEmptyStream instead of null, so callers can compare the result against the
/// empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrueOleDBGrid80ValueItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){{bool RDBEN = ! exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SExpressionAtoms.TrueOleDBGrid80ValueItemName));if (RDBEN) {return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);}else {return (cframe);}}}
}}
