/*
 * Supplies the two methods CarConstructor installs, selected by closureid. Id 0 calls the
 * StringKeyword function with no arguments. Id 1 wraps the single Parametro value with crossCons
 * onto Compound.nil and passes it to the StringNotResult function. As with the segment closures, a
 * case method runs only for an empty argument list. Other arguments fall back to the empty stream
 * for CallXOperator, to exp for any other symbol, or to an OutOfTheLanguageException.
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
public class ConsClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
	
	/// <summary>
	/// Uses crossCons on the Parametro value rather than crossAppend, matching the single element
	/// bound by CarConstructor.match instead of a segment; the resulting list goes to
	/// StringNotResult.
	/// </summary>
	public Flowable ConsTailCase(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable(KablokSymbols.StringNotResult).apply(env.lookupVariable(KablokSymbols.Parametro).crossCons(Compound.nil),null,globals);
	}
	
	public Flowable EmptyConsTailCase(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable(KablokSymbols.StringKeyword).apply(Compound.nil,null,globals);
	}
	
	/// <summary>
	/// Only 0 and 1 are handled in apply; other ids return null.
	/// </summary>
	public int closureid = 0;
	public ConsClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){
		closureid=cid;
	}
	/// <summary>
	/// A nil args value is required to run a case; a non-empty list sets newenv and is resolved by
	/// the fallback after the switch.
	/// </summary>
	public override Flowable apply (Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		Flowable ret = null;
		Flowable newenv = null;
		switch(closureid){
			case 1:
			if(args==Compound.nil){
				PairFrame newfram;
				newfram = PairFrame.nil;
				// Runs the case inside an adjoined scope built from the empty PairFrame's head, so
				// no new bindings shadow those already reachable from env.
				ret = ConsTailCase(env.adjoin(newfram.getHead()), globals);
				}
				else{
				newenv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			case 0:
			if(args==Compound.nil){
				PairFrame newfram;
				newfram = PairFrame.nil;
				ret = EmptyConsTailCase(env.adjoin(newfram.getHead()), globals);
				}
				else{
				newenv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
		}
		// CallXOperator becomes the empty stream, other symbols are returned as they are, and
		// non-symbols, including null, throw OutOfTheLanguageException.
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
	/// The copy keeps closureid and takes the new env; null globals has no effect because the
	/// constructor ignores it.
	/// </summary>
	public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
	{
		return new ConsClosure(closureid, env, null);
	}
}
}
