/*
 * Implements the two methods that SegmentConstructor3 installs, picking the behavior by closureid:
 * id 0 applies the StringKeyword value to an empty list, and id 1 applies the StringOrResult value
 * to the Parametros binding placed into a list. A case method runs only when apply receives an
 * empty argument list. Any other arguments go to a fallback that returns the empty stream for
 * CallXOperator, returns exp itself when it is a symbol, and throws otherwise. getcopy rebinds the
 * same id to another environment.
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
public class AppendClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
	
	/// <summary>
	/// Builds the argument list by calling crossAppend on the Parametros value with Compound.nil as
	/// the tail, then passes that list to the StringOrResult function with a null expression and
	/// the caller's globals.
	/// </summary>
	public Flowable AppendTailCase(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable(KablokSymbols.StringOrResult).apply(env.lookupVariable(KablokSymbols.Parametros).crossAppend(Compound.nil),null,globals);
	}
	
	/// <summary>
	/// Calls the StringKeyword function with no arguments; nothing from the match frame is read
	/// here.
	/// </summary>
	public Flowable EmptyTailCase(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable(KablokSymbols.StringKeyword).apply(Compound.nil,null,globals);
	}
	
	/// <summary>
	/// Chooses the case in apply. Only 0 and 1 are handled; any other id leaves both locals null,
	/// so apply returns null without throwing.
	/// </summary>
	public int closureid = 0;
	public AppendClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){
		closureid=cid;
	}
	/// <summary>
	/// An args value of Compound.nil is the only way to reach a case method. For example, id 1 with
	/// nil returns AppendTailCase's result, while id 1 with a non-empty list sets newenv and ends
	/// in the fallback below.
	/// </summary>
	public override Flowable apply (Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		Flowable ret = null;
		Flowable newenv = null;
		switch(closureid){
			case 1:
			if(args==Compound.nil){
				PairFrame newfram;
				newfram = PairFrame.nil;
				// Adjoining the head of the empty PairFrame gives the case method a new scope over
				// the captured env that adds no bindings of its own.
				ret = AppendTailCase(env.adjoin(newfram.getHead()), globals);
				}
				else{
				newenv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			case 0:
			if(args==Compound.nil){
				PairFrame newfram;
				newfram = PairFrame.nil;
				ret = EmptyTailCase(env.adjoin(newfram.getHead()), globals);
				}
				else{
				newenv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
		}
		// Mismatch fallback. When exp is the CallXOperator symbol, the empty stream is returned;
		// any other SymbolAtom is returned unchanged; anything else, including a null exp, throws
		// OutOfTheLanguageException.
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
	/// Passes null for globals, which the constructor does not store, so the copy differs from this
	/// closure only in its environment.
	/// </summary>
	public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
	{
		return new AppendClosure(closureid, env, null);
	}
}
}
