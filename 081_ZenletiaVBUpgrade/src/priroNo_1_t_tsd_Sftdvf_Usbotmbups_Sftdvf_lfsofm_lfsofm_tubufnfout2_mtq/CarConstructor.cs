/*
 * Declares a type constructor that accepts exactly one argument, binds it to Parametro, and
 * installs ConsClosure ids 0 and 1 as the ExpressionType and ResTo methods of its environment.
 * DefineCarOperator builds the constructor and binds it to the given functor. The constructor
 * itself also registers the instance under RStringExpression.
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
public class CarConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor{
	
	public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		// Methods are installed only while the environment is uninitialized; an initialized env
		// keeps whatever methods it already has.
		if(!env.IsInitialized()){
			env.defineMethod(KablokSymbols.ExpressionType,new ConsClosure(0, env, globals));
			env.defineMethod(KablokSymbols.ResTo,new ConsClosure(1, env, globals));
		}
	}
	/// <summary>
	/// Binds functor to a new instance; building that instance also defines RStringExpression in
	/// the same env.
	/// </summary>
	public static Flowable DefineCarOperator(SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	return env.defineVariable(functor,new CarConstructor(env, globals));
	}
	public override Flowable match(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	Frame frame = PairFrame.nil;
		// Matches only a one-element list. For example, (a) binds Parametro to a, while nil or (a
		// b) returns the empty stream.
		if(!((exp==Compound.nil) || (exp.cdr!=Compound.nil)))
		{
		frame = frame.addBinding(new Binding(KablokSymbols.Parametro, exp.car));
		return frame;
		} 
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	public CarConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(KablokSymbols.StringNot)
	{
		env=e;
		globals=g;
		// RStringExpression is also the type symbol used by SegmentConstructor3 and
		// SegmentTailConstructor2.
		type = KablokSymbols.RStringExpression;
		e.defineVariable(KablokSymbols.RStringExpression, this);
	}
}}
