/*
 * Declares a type constructor whose match accepts any argument list and binds it whole as a
 * SegmentAtom under Parametros. Its execbody installs AppendClosure ids 0 and 1 as the
 * ExpressionType and ResTo methods, and AppendClosure id 1 later consumes the Parametros segment.
 * DefineSegmentOperator binds a new instance to the given functor. The constructor, which passes
 * StringOr to the base, also registers the instance under RStringExpression.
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
public class SegmentConstructor3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor{
	
	public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		// Installs methods only once; an initialized environment keeps its current definitions.
		if(!env.IsInitialized()){
			env.defineMethod(KablokSymbols.ExpressionType,new AppendClosure(0, env, globals));
			env.defineMethod(KablokSymbols.ResTo,new AppendClosure(1, env, globals));
		}
	}
	public static Flowable DefineSegmentOperator(SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	return env.defineVariable(functor,new SegmentConstructor3(env, globals));
	}
	/// <summary>
	/// Always succeeds, including for Compound.nil, since BindSegment never returns the empty
	/// stream.
	/// </summary>
	public override Flowable match(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	Frame frame = PairFrame.nil;
	return BindSegment(exp, exp,frame,env, globals);
	}
	/// <summary>
	/// Only exp and cframe are used; iseg, env and globals are ignored. The assignment to cframe is
	/// local, and the frame with Parametros bound to SegmentAtom(exp, nil) is returned.
	/// </summary>
	public Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		return(cframe=cframe.addBinding(
			new Binding(KablokSymbols.Parametros,new SegmentAtom(exp,Compound.nil))));
	}
	public SegmentConstructor3(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(KablokSymbols.StringOr)
	{
		env=e;
		globals=g;
		type = KablokSymbols.RStringExpression;
		// Each construction defines RStringExpression in e, the same symbol CarConstructor and
		// SegmentTailConstructor2 register under.
		e.defineVariable(KablokSymbols.RStringExpression, this);
	}
}}
