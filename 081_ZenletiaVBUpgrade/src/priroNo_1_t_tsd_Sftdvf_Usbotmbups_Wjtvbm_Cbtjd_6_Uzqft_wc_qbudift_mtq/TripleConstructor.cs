/*
 * Registers a three-field constructor for the RVbItemdata type. match accepts exactly three
 * arguments and binds them as Object, Index and Value. execbody defines ResTo as a
 * ConstantBuilderClosure, whose body looks up those same three names.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qbudift_mtq {
	[System.SerializableAttribute()]
	public class TripleConstructor : TypeConstructor {
		#region Metodos utilizados del Delayed
		public static Flowable DefineConstructor (SymbolAtom functor, Environment env, Globals globals) {
			return env.defineVariable(functor, new TripleConstructor( env, globals));
		}
		#endregion
		/// <summary>
		/// Only an environment not yet initialized gets ResTo, so repeated runs do not redefine it.
		/// </summary>
		public override void execbody(Environment env, Globals globals) {
			if ((((!(env.IsInitialized())))) != false) {
				env.defineMethod(Symbols.ResTo, new ConstantBuilderClosure( 0, env, globals));
			}
			
		}
		public override Flowable match(Compound exp, Environment env, Globals globals) {
			Frame cframe =  PairFrame.nil;
			// Requires exactly 3 elements; for example, (obj, 2, v) binds Object=obj, Index=2,
			// Value=v. Any other length gives an empty stream.
			if ((((((exp.Length()) == (2 + 1))))) != false) {
				cframe = cframe.addBinding(new Binding(Symbols.Object, ((Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.Index, ((Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.Value, ((Flowable)(exp.car))));
				exp = exp.cdr;
				
				return cframe;
				
			} else {
					
					return KStream.theEmptyStream;
					
				}
			
		}
		/// <summary>
		/// The constructor also binds RVbItemdata to itself in e, so DefineConstructor leaves the
		/// instance under both functor and RVbItemdata.
		/// </summary>
		public TripleConstructor(Environment e, Globals g) : base(Symbols.Vb6ListboxItemdataSet) {
			 env = e;
			 globals = g;
			 type = Symbols.RVbItemdata;
				e.defineVariable(Symbols.RVbItemdata, this);
		}
	}
}
