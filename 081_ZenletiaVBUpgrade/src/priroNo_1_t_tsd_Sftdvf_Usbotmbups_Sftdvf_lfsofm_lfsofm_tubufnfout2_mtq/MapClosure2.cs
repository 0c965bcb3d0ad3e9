/*
 * Implements the three methods MapConstructor2 installs, indexed by closureid. Id 0 calls the
 * IntegerType function with no arguments. Id 1 builds a Concat call from two ArgSlots values
 * around the result of ToStringArrow. Id 2 applies StringLengthResult to the Parametros segment.
 * Every case runs only when apply gets an empty argument list. A non-empty list resolves to the
 * empty stream for CallXOperator, to exp for any other symbol, and to OutOfTheLanguageException
 * otherwise.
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
public class MapClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
	
	/// <summary>
	/// Places the Parametros value into a list with crossAppend onto Compound.nil and applies
	/// StringLengthResult to it.
	/// </summary>
	public Flowable AppendMapCase(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable(KablokSymbols.StringLengthResult).apply(env.lookupVariable(KablokSymbols.Parametros).crossAppend(Compound.nil),null,globals);
	}
	
	/// <summary>
	/// Evaluates from the inside out. The Parametros value is consed onto nil and passed to
	/// ToStringArrow. ArgSlots.z126803, consed onto nil, is appended after that result.
	/// ArgSlots.m27002 is consed in front. The three-part list is then applied to Concat.
	/// </summary>
	public Flowable ConsMapCase(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable(KablokSymbols.Concat).apply(((Sexp)ArgSlots.m27002).crossCons(env.lookupVariable(KablokSymbols.ToStringArrow).apply(env.lookupVariable(KablokSymbols.Parametros).crossCons(Compound.nil),null,globals).crossAppend(((Sexp)ArgSlots.z126803).crossCons(Compound.nil))),null,globals);
	}
	
	/// <summary>
	/// Calls the IntegerType function with an empty argument list.
	/// </summary>
	public Flowable EmptyMapCase(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable(KablokSymbols.IntegerType).apply(Compound.nil,null,globals);
	}
	
	/// <summary>
	/// Selects among three cases, 0 to 2; any other value makes apply return null.
	/// </summary>
	public int closureid = 0;
	public MapClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){
		closureid=cid;
	}
	/// <summary>
	/// For any id, a nil args value runs the matching case method; a non-empty list only sets
	/// newenv, leaving the result to the fallback after the switch.
	/// </summary>
	public override Flowable apply (Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		Flowable ret = null;
		Flowable newenv = null;
		switch(closureid){
			case 2:
			if(args==Compound.nil){
				PairFrame newfram;
				newfram = PairFrame.nil;
				// Each case adjoins the empty PairFrame's head to env, so the case method sees a
				// fresh scope with no added bindings.
				ret = AppendMapCase(env.adjoin(newfram.getHead()), globals);
				}
				else{
				newenv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			case 1:
			if(args==Compound.nil){
				PairFrame newfram;
				newfram = PairFrame.nil;
				ret = ConsMapCase(env.adjoin(newfram.getHead()), globals);
				}
				else{
				newenv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			case 0:
			if(args==Compound.nil){
				PairFrame newfram;
				newfram = PairFrame.nil;
				ret = EmptyMapCase(env.adjoin(newfram.getHead()), globals);
				}
				else{
				newenv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
		}
		// CallXOperator maps to the empty stream and any other SymbolAtom to itself; everything
		// else, null included, throws OutOfTheLanguageException.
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
	/// Reuses closureid with the new env; the null globals argument is not stored by the
	/// constructor.
	/// </summary>
	public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
	{
		return new MapClosure2(closureid, env, null);
	}
}
}
