/*
 * Declares a type that binds itself under PredefinedStatement on construction, uses ExitForMarker
 * as its functor, and on execbody binds GetStr, Lprint and ToRes to SecondaryStreamClosure ids 0,
 * 1 and 2. Matching accepts only the empty compound.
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
public class SecondaryTypeConstructor : TypeConstructor {
/// <summary>
/// Besides this binding under functor, the constructor also binds the instance under
/// PredefinedStatement.
/// </summary>
public static Flowable DefineTypeConstructor(SymbolAtom functor, Environment env, Globals globals) {return env.defineVariable(functor, new SecondaryTypeConstructor(env, globals));}
public override void execbody(Environment env, Globals globals)
{if(!env.IsInitialized()){
 env.defineMethod(VbSymbolAtoms.GetStr, new SecondaryStreamClosure(0, env, globals));
 env.defineMethod(VbSymbolAtoms.Lprint, new SecondaryStreamClosure(1, env, globals));
 env.defineMethod(VbSymbolAtoms.ToRes, new SecondaryStreamClosure(2, env, globals));
}}
public override Flowable match(Compound exp, Environment env, Globals globals)
{Frame frame = PairFrame.nil;
// The empty compound gives an empty frame, and every other compound gives the empty stream for
// failure.
if(exp == Compound.nil){return frame;}
else{return KStream.theEmptyStream;}}
public SecondaryTypeConstructor(Environment e, Globals g) : base(VbSymbolAtoms.ExitForMarker)
{env = e;
 globals = g;
 type = VbSymbolAtoms.PredefinedStatement;
 e.defineVariable(VbSymbolAtoms.PredefinedStatement, this);}
}}
