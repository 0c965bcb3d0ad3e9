/*
 * Provides the methods that SegmentTailConstructor2 installs, with closureid choosing between
 * them: id 0 calls the StringKeyword function with no arguments, and id 1 calls the
 * StringLpadResult function on the Parametros segment. Its apply follows the same path as the
 * other closures here: an empty argument list runs the selected case in a scope adjoined to the
 * captured environment. A non-empty list marks a mismatch, which resolves to the empty stream, to
 * exp when it is a symbol, or to an OutOfTheLanguageException.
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
public class AppendTailClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
	
	/// <summary>
	/// Uses crossAppend with Compound.nil as the tail to turn the Parametros value into the
	/// argument list, then applies StringLpadResult to it with a null expression.
	/// </summary>
	public Flowable AppendIterCase(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable(KablokSymbols.StringLpadResult).apply(env.lookupVariable(KablokSymbols.Parametros).crossAppend(Compound.nil),null,globals);
	}
	
	public Flowable EmptyIterCase(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable(KablokSymbols.StringKeyword).apply(Compound.nil,null,globals);
	}
	
	/// <summary>
	/// Set once by the constructor. Values other than 0 and 1 match no case, so apply returns null
	/// for them.
	/// </summary>
	public int closureid = 0;
	public AppendTailClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){
		closureid=cid;
	}
	/// <summary>
	/// Both cases follow the same rule: a nil args value runs the case method, and anything else
	/// sets newenv to the empty stream so the fallback below decides the result.
	/// </summary>
	public override Flowable apply (Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		Flowable ret = null;
		Flowable newenv = null;
		switch(closureid){
			case 1:
			if(args==Compound.nil){
				PairFrame newfram;
				newfram = PairFrame.nil;
				// The empty PairFrame's head is adjoined so the lookup of StringLpadResult and
				// Parametros starts in a new, binding-free scope over env.
				ret = AppendIterCase(env.adjoin(newfram.getHead()), globals);
				}
				else{
				newenv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			case 0:
			if(args==Compound.nil){
				PairFrame newfram;
				newfram = PairFrame.nil;
				ret = EmptyIterCase(env.adjoin(newfram.getHead()), globals);
				}
				else{
				newenv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
		}
		// A CallXOperator exp yields the empty stream, another symbol is echoed back, and any
		// non-symbol, null included, raises OutOfTheLanguageException.
		if(newenv==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
			if(exp==KablokSymbols.CallXOperator){
			ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}else{ if( exp is SymbolAtom){
			ret = exp;
			}else{ throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			}
		}
		return ret;
	}
	
	/// <summary>
	/// Keeps closureid and rebinds only the environment; globals is passed as null because the
	/// constructor discards it.
	/// </summary>
	public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
	{
		return new AppendTailClosure(closureid, env, null);
	}
}
}
