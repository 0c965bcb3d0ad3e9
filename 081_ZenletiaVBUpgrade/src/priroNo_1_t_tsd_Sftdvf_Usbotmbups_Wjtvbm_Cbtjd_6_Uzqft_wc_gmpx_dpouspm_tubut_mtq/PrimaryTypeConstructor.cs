/*
 * Declares a type whose constructor binds itself under PredefinedStatement and whose body binds
 * GetStr, Lprint and ToRes to PrimaryStreamClosure ids 0, 1 and 2. It matches only the empty
 * compound, so the type carries no fields.
 */
using System;
using Zenletia.Kablok;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq {
[Serializable]
public class PrimaryTypeConstructor : TypeConstructor {
/// <summary>
/// The new instance ends up bound twice, under functor here and under PredefinedStatement by its
/// constructor.
/// </summary>
public static Flowable DefineTypeConstructor(SymbolAtom functor, Environment env, Globals globals) {return env.defineVariable(functor, new PrimaryTypeConstructor(env, globals));}
public override void execbody(Environment env, Globals globals)
{if(!env.IsInitialized()){
 env.defineMethod(VbSymbolAtoms.GetStr, new PrimaryStreamClosure(0, env, globals));
 env.defineMethod(VbSymbolAtoms.Lprint, new PrimaryStreamClosure(1, env, globals));
 env.defineMethod(VbSymbolAtoms.ToRes, new PrimaryStreamClosure(2, env, globals));
}}
public override Flowable match(Compound exp, Environment env, Globals globals)
{Frame frame = PairFrame.nil;
// An empty compound matches with an empty frame, and any other compound yields the empty stream,
// meaning no match.
if(exp == Compound.nil){return frame;}
else{return KStream.theEmptyStream;}}
public PrimaryTypeConstructor(Environment e, Globals g) : base(VbSymbolAtoms.ExitDoMarker)
{env = e;
 globals = g;
 type = VbSymbolAtoms.PredefinedStatement;
 e.defineVariable(VbSymbolAtoms.PredefinedStatement, this);}
}}
