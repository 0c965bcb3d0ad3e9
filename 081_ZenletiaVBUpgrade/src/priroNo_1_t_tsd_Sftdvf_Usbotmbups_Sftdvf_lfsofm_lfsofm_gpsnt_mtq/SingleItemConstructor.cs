/*
 * Type constructor that accepts a one-element argument list and binds that element to Value. Its
 * execbody defines a CrossOperatorAtom under ResTo when the environment is not yet initialized.
 */
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq {
[System.Serializable]
public class SingleItemConstructor : TypeConstructor {
	public static Flowable RegisterSingleItem (SymbolAtom functor,Environment env,Globals globals)  {
					// Construction happens before defineVariable, so RPropDeclaration is already
					// bound to the instance when functor is bound to it.
					return env.defineVariable(functor, new SingleItemConstructor(env, globals));	}
	public override void execbody (Environment env,Globals globals)  {
	    if (!env.IsInitialized()) {
		env.defineMethod(FormSymbols.ResTo, new CrossOperatorAtom(0, 
			env, globals));		    }
	}
public override Flowable match (Compound exp,Environment env,Globals globals)  {
		    Frame aux = PairFrame.nil;
		    // exp must be non-nil with a nil cdr. For (v) the frame is {Value: v}, and anything
		    // else gives the empty stream.
		    if (exp != Compound.nil && exp.cdr == Compound.nil)
		    {
		    	aux = aux.addBinding(new Binding(FormSymbols.Value, exp.car));
			return aux;
		    }
		    return KStream.theEmptyStream;}
	public SingleItemConstructor(Environment e,Globals g) : base(FormSymbols.FormFldDefaultValue) {
		env = e;
		globals = g;
		type = FormSymbols.RPropDeclaration;
		// The same RPropDeclaration symbol is defined by each constructor class here.
		e.defineVariable(FormSymbols.RPropDeclaration, this);
		}
			}
}
