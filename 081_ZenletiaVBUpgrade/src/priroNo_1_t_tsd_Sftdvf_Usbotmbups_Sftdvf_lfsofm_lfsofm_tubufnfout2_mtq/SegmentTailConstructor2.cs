/*
 * Declares a type constructor that accepts any argument list, storing all of it as a SegmentAtom
 * bound to Parametros. Its execbody installs AppendTailClosure ids 0 and 1 under ExpressionType
 * and ResTo, and id 1 reads that segment through StringLpadResult. DefineSegmentTailOperator binds
 * a new instance to the supplied functor. The constructor, which passes StringLpad to its base,
 * also registers the instance as RStringExpression and uses that symbol as its type.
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
public class SegmentTailConstructor2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor{
	
	public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		// The guard keeps methods from being defined again in an environment that is already
		// initialized.
		if(!env.IsInitialized()){
			env.defineMethod(KablokSymbols.ExpressionType,new AppendTailClosure(0, env, globals));
			env.defineMethod(KablokSymbols.ResTo,new AppendTailClosure(1, env, globals));
		}
	}
	public static Flowable DefineSegmentTailOperator(SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	return env.defineVariable(functor,new SegmentTailConstructor2(env, globals));
	}
	/// <summary>
	/// There is no failing branch here: every exp, empty or not, yields a frame with a Parametros
	/// binding.
	/// </summary>
	public override Flowable match(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	Frame frame = PairFrame.nil;
	return BindSegmentTail(exp, exp,frame,env, globals);
	}
	/// <summary>
	/// Ignores iseg, env and globals. For example, exp (x y z) becomes a frame with Parametros
	/// bound to SegmentAtom((x y z), nil); assigning to cframe affects only this call's parameter.
	/// </summary>
	public Flowable BindSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		return(cframe=cframe.addBinding(
			new Binding(KablokSymbols.Parametros,new SegmentAtom(exp,Compound.nil))));
	}
	public SegmentTailConstructor2(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(KablokSymbols.StringLpad)
	{
		env=e;
		globals=g;
		type = KablokSymbols.RStringExpression;
		// Besides the functor bound by DefineSegmentTailOperator, each instance is also defined
		// under RStringExpression in e.
		e.defineVariable(KablokSymbols.RStringExpression, this);
	}
}}
