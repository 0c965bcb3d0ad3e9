/*
 * Type constructor for two-argument forms. match binds the first element to FormTableKeyword and
 * the second to Column, and execbody installs a TwoItemCrossConsRule, which reads both symbols,
 * under ResTo.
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
public class PairConstructor : TypeConstructor {
	public static Flowable RegisterPair (SymbolAtom functor,Environment env,Globals globals)  {
					// Construction defines RPropDeclaration before functor is bound to the same
					// instance.
					return env.defineVariable(functor, new PairConstructor(env, globals));	}
	public override void execbody (Environment env,Globals globals)  {
	    if (!env.IsInitialized()) {
		env.defineMethod(FormSymbols.ResTo, new TwoItemCrossConsRule(0, 
			env, globals));		    }
	}
public override Flowable match (Compound exp,Environment env,Globals globals)  {
		    Frame aux = PairFrame.nil;
		    // Length must be exactly 2. For (t c) the frame is {FormTableKeyword: t, Column: c},
		    // while (t) or (t c d) yields the empty stream.
		    if(exp.Length() == 2)
		    {
		    	aux = aux.addBinding(new Binding(FormSymbols.FormTableKeyword, exp.car));
		    	exp = exp.cdr;
		    	aux = aux.addBinding(new Binding(FormSymbols.Column, exp.car));
		    	exp = exp.cdr;
			    		return aux;
			    }
		    return KStream.theEmptyStream;}
	public PairConstructor(Environment e,Globals g) : base(FormSymbols.FormFldDbSource) {
		env = e;
		globals = g;
		type = FormSymbols.RPropDeclaration;
		// The base constructor received FormFldDbSource; this line also binds RPropDeclaration to
		// the instance in e, as the other constructors here do.
		e.defineVariable(FormSymbols.RPropDeclaration, this);
		}
			}
}
