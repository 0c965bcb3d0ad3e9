/*
 * Matches parsed S-expressions against small fixed shapes and reports the outcome as a stream: a
 * match yields the current frame, and a failure yields the empty stream. Id-form checks accept an
 * expression whose functor is IdSymbol and whose argument list holds exactly one item equal to a
 * VbConstantMappings value (MsComCtlLib, LvwAscending or ListSortOrderConstants). Dot-form checks
 * accept a DotSymbol expression with a non-empty argument list. They match its first argument with
 * an Id-form check, then flatmap that result through a GenericInternalFunction that carries the
 * remaining arguments, env and globals. Single-item list checks unwrap a one-element list and pass
 * its element to an Id-form check. No fields are read or written, so each outcome depends only on
 * the arguments and the static constants.
 */
using System;using System.Text;using System.Collections;using System.Collections.Generic;using System.Threading;namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq {public partial class AmbClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
/// <summary>
/// Tests exp for IdSymbol as functor through WfeHelper. A non-null result is assigned back to exp
/// and cast to Compound, so its cdr is the argument list passed on. Any other expression, including
/// one with a different functor, falls through to the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFirstAlternative (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, RuleSymbols .IdSymbol))!= null))
{
{
return DispatchFirstAlternativeArgs (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp ).cdr, cframe, env, globals);
}}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFirstAlternativeArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// The conditional is false only when exp is non-nil and its cdr is nil, so the test requires an
// argument list of exactly one item. For example, (MsComCtlLib) passes. Nil or a two-item list
// fails before equalp runs, because && short-circuits and exp.car is never read.
if ((((exp== Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound .nil )? true: exp.cdr!= Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound .nil )==false )&& exp.car .equalp (VbConstantMappings .MsComCtlLib ))
{
// The frame itself is returned as the single result, unchanged, so a match adds no bindings.
return cframe;}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Same functor test as DispatchFirstAlternative, but for DotSymbol. A non-Dot expression yields
/// the empty stream without its arguments being examined.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchSecondAlternative (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, RuleSymbols .DotSymbol))!= null))
{
{
return FlatMapSecondAlternative (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp ).cdr, cframe, env, globals);
}}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Requires at least one argument, so an empty argument list yields the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapSecondAlternative (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((exp!= Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound .nil ))
{
{
// Only the first argument is matched here, against the ListSortOrderConstants Id form. The rest of
// the list, env and globals are captured in a continuation with selector 1, and flatmap applies
// that continuation to the results of the first match. If the first argument fails, the empty
// stream is flatmapped and the continuation does no work. For example, with arguments (A B), A is
// checked now and (B) travels in the captured array.
return DispatchThirdAlternative (exp.car , cframe, env, globals).flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,  1, new object[]{exp.cdr, env,  globals}));
}}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Accepts only a list of exactly one element, so nil and lists of two or more give the empty
/// stream. The lone element must be an Id form holding LvwAscending.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchSingleArgument (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound .nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound .nil ))
{
{
return DispatchSingleArgumentForm (exp.car , cframe, env, globals);
}}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Id-form check that passes its argument list to GuardWithSecondSymbol, so it succeeds only for an
/// Id with the single argument LvwAscending.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchSingleArgumentForm (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, RuleSymbols .IdSymbol))!= null))
{
{
return GuardWithSecondSymbol (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp ).cdr, cframe, env, globals);
}}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Same one-item rule as DispatchFirstAlternativeArgs, compared against LvwAscending with equalp.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GuardWithSecondSymbol (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((((exp== Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound .nil )? true: exp.cdr!= Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound .nil )==false )&& exp.car .equalp (VbConstantMappings .LvwAscending ))
{
return cframe;}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Id-form check applied to the first argument of a Dot form by FlatMapSecondAlternative.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchThirdAlternative (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, RuleSymbols .IdSymbol))!= null))
{
{
return GuardWithThirdSymbol (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp ).cdr, cframe, env, globals);
}}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Accepts exactly one argument equal to ListSortOrderConstants under equalp, and returns the frame
/// as is on success.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GuardWithThirdSymbol (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((((exp== Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound .nil )? true: exp.cdr!= Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound .nil )==false )&& exp.car .equalp (VbConstantMappings .ListSortOrderConstants ))
{
return cframe;}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// DotSymbol entry for the second Dot shape, whose first argument must be an Id holding MsComCtlLib
/// rather than ListSortOrderConstants.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFourthAlternative (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, RuleSymbols .DotSymbol))!= null))
{
{
return FlatMapFourthAlternative (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp ).cdr, cframe, env, globals);
}}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapFourthAlternative (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((exp!= Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound .nil ))
{
{
// Mirrors FlatMapSecondAlternative but builds the continuation with selector 0, so the remaining
// arguments go to a different internal function than on the ListSortOrderConstants path.
return DispatchSixthAlternative (exp.car , cframe, env, globals).flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,  0, new object[]{exp.cdr, env,  globals}));
}}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Single-element list check like DispatchSingleArgument. It forwards to DispatchFifthAlternative,
/// whose guard also expects LvwAscending, so both methods give the same outcome for the same input.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchSingleCompound (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound .nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound .nil ))
{
{
return DispatchFifthAlternative (exp.car , cframe, env, globals);
}}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFifthAlternative (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, RuleSymbols .IdSymbol))!= null))
{
{
return GuardWithFourthSymbol (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp ).cdr, cframe, env, globals);
}}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Guard for LvwAscending under the one-item rule; exp.car is read only after the length test
/// passes.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GuardWithFourthSymbol (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((((exp== Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound .nil )? true: exp.cdr!= Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound .nil )==false )&& exp.car .equalp (VbConstantMappings .LvwAscending ))
{
return cframe;}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Id-form check for the first argument of the DotSymbol form in FlatMapFourthAlternative,
/// requiring MsComCtlLib.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchSixthAlternative (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, RuleSymbols .IdSymbol))!= null))
{
{
return GuardWithFifthSymbol (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp ).cdr, cframe, env, globals);
}}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Same test as DispatchFirstAlternativeArgs, so MsComCtlLib is accepted both as a bare Id form and
/// as the lead argument of a Dot form.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GuardWithFifthSymbol (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((((exp== Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound .nil )? true: exp.cdr!= Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound .nil )==false )&& exp.car .equalp (VbConstantMappings .MsComCtlLib ))
{
return cframe;}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Id-form check leading to GuardWithSixthSymbol, so it accepts exactly one LvwAscending argument.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchSeventhAlternative (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, RuleSymbols .IdSymbol))!= null))
{
{
return GuardWithSixthSymbol (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp ).cdr, cframe, env, globals);
}}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Guard for a one-item list equal to LvwAscending. The argument received is the cdr of the Id
/// form, so the functor itself is not compared here.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GuardWithSixthSymbol (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((((exp== Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound .nil )? true: exp.cdr!= Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound .nil )==false )&& exp.car .equalp (VbConstantMappings .LvwAscending ))
{
return cframe;}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}}
