/*
 * Defines a type constructor that accepts any argument list, binding the whole list as a segment
 * under Parametros, and installs MapClosure2 ids 0, 1 and 2 as the ExpressionType, SqlPrintl and
 * ResTo methods. DefineMapOperator binds a new instance to the given functor. The constructor also
 * registers it under RIntegerExpression and sets that symbol as its type.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using ConstantEnvironment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout2_mtq{
[System.Serializable()] 
public class MapConstructor2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor{
	
	public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		// The three methods are installed only while the environment is uninitialized.
		if(!env.IsInitialized()){
			env.defineMethod(KablokSymbols.ExpressionType,new MapClosure2(0, env, globals));
			env.defineMethod(KablokSymbols.SqlPrintl,new MapClosure2(1, env, globals));
			env.defineMethod(KablokSymbols.ResTo,new MapClosure2(2, env, globals));
		}
	}
	public static Flowable DefineMapOperator(SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	return env.defineVariable(functor,new MapConstructor2(env, globals));
	}
	/// <summary>
	/// Never fails to match: every exp, including Compound.nil, produces a frame.
	/// </summary>
	public override Flowable match(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	Frame frame = PairFrame.nil;
	return BindMap(exp, exp,frame,env, globals);
	}
	/// <summary>
	/// Reads only exp and cframe; iseg, env and globals are unused. Assigning the result to cframe
	/// changes only the local parameter, and the new frame is also the return value. For example,
	/// (a b) yields a frame with Parametros bound to SegmentAtom((a b), nil).
	/// </summary>
	public Flowable BindMap(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		return(cframe=cframe.addBinding(
			new Binding(KablokSymbols.Parametros,new SegmentAtom(exp,Compound.nil))));
	}
	public MapConstructor2(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(KablokSymbols.StringLength)
	{
		env=e;
		globals=g;
		type = KablokSymbols.RIntegerExpression;
		// Defines RIntegerExpression in e as this instance, alongside the functor binding made by
		// DefineMapOperator.
		e.defineVariable(KablokSymbols.RIntegerExpression, this);
	}
}}
