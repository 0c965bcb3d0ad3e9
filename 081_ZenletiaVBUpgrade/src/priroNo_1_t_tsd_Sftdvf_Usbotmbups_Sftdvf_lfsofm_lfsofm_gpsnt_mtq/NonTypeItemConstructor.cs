/*
 * Type constructor whose match accepts one argument only when AMHelper.isType reports it as an
 * RString, binding it to Str. Its execbody installs a CrossConsAppendRule, which reads Str, under
 * ResTo.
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
public class NonTypeItemConstructor : TypeConstructor {
	public static Flowable RegisterNonTypeItem (SymbolAtom functor,Environment env,Globals globals)  {
					return env.defineVariable(functor, new NonTypeItemConstructor(env, globals));	}
	public override void execbody (Environment env,Globals globals)  {
	    // The method is defined only while the environment reports itself uninitialized, so
	    // running execbody on an initialized environment adds nothing.
	    if (!env.IsInitialized()) {
		env.defineMethod(FormSymbols.ResTo, new CrossConsAppendRule(0, 
			env, globals));		    }
	}
public override Flowable match (Compound exp,Environment env,Globals globals)  {
		    Frame aux = PairFrame.nil;
		    if (exp != Compound.nil && exp.cdr == Compound.nil)
		    {
			    // For (s) where s is an RString the frame is {Str: s}. Any other single element,
			    // nil or a longer list yields the empty stream.
			    if(AMHelper.isType(FormSymbols.RString, exp.car, env, globals))
			    {
				    aux = aux.addBinding(new Binding(FormSymbols.Str, exp.car));
			    }
			    else { return KStream.theEmptyStream;}
			return aux;
		    }
		    return KStream.theEmptyStream;}
	public NonTypeItemConstructor(Environment e,Globals g) : base(FormSymbols.FormFldText) {
		env = e;
		globals = g;
		type = FormSymbols.RPropDeclaration;
		// Like the other constructor classes here, it binds RPropDeclaration to itself in the
		// given environment.
		e.defineVariable(FormSymbols.RPropDeclaration, this);
		}
			}
}
