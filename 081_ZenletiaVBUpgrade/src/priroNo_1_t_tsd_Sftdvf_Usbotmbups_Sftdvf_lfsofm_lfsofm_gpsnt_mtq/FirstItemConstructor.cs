/*
 * Type constructor whose match accepts exactly one argument and binds it to Color. Its execbody
 * installs a CrossConsRule, the rule that reads Color, under ResTo.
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
public class FirstItemConstructor : TypeConstructor {
	public static Flowable RegisterFirstItem (SymbolAtom functor,Environment env,Globals globals)  {
					// The constructor runs first and defines RPropDeclaration in env, and the new
					// instance is then bound to functor as well.
					return env.defineVariable(functor, new FirstItemConstructor(env, globals));	}
	public override void execbody (Environment env,Globals globals)  {
	    // The rule is defined only while the environment reports itself uninitialized.
	    if (!env.IsInitialized()) {
		env.defineMethod(FormSymbols.ResTo, new CrossConsRule(0, 
			env, globals));		    }
	}
public override Flowable match (Compound exp,Environment env,Globals globals)  {
		    Frame aux = PairFrame.nil;
		    // For (a) the frame is {Color: a}, while nil or (a b) give the empty stream.
		    if (exp != Compound.nil && exp.cdr == Compound.nil)
		    {
		    	aux = aux.addBinding(new Binding(FormSymbols.Color, exp.car));
			return aux;
		    }
		    return KStream.theEmptyStream;}
	public FirstItemConstructor(Environment e,Globals g) : base(FormSymbols.FormFldDefaultColor) {
		env = e;
		globals = g;
		type = FormSymbols.RPropDeclaration;
		// All four constructor classes here define this same symbol in the environment they are
		// given.
		e.defineVariable(FormSymbols.RPropDeclaration, this);
		}
			}
}
