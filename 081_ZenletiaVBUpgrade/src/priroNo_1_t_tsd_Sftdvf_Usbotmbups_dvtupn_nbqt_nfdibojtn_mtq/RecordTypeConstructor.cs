/*
 * Defines a type constructor that matches three-item declarations, binding the method name, target
 * type and visibility in that order. Each instance registers itself under
 * CustomMappingDeclarationMapping when it is built. DefineConstructor also binds the given functor
 * to that same instance, so one instance is reachable under two names.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvtupn_nbqt_nfdibojtn_mtq {
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	
	[Serializable()]
	public class RecordTypeConstructor:TypeConstructor {
		public static Flowable DefineConstructor(SymbolAtom functor, Environment env, Globals globals) { return env.defineVariable(functor, new RecordTypeConstructor(env, globals)); }
		public override void execbody(Environment env, Globals globals) {
			if (!env.IsInitialized()) {
			}
		}

		/// <summary>
		/// Only a list of exactly three items matches; any other length gives the empty stream. For
		/// (m t v), NewMethodName is m, NewTargetType is t and NewVisibility is v.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 3) {
				cframe = cframe.addBinding(new Binding(CustomMappingSymbols.NewMethodName, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(CustomMappingSymbols.NewTargetType, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(CustomMappingSymbols.NewVisibility, exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// type is set to the same symbol under which the instance registers itself in e.
		/// </summary>
		public RecordTypeConstructor(Environment e, Globals g):base(CustomMappingSymbols.CustomDeclMappingArrow) {
			env = e;
			globals = g;
			type = CustomMappingSymbols.CustomMappingDeclarationMapping;
			e.defineVariable(CustomMappingSymbols.CustomMappingDeclarationMapping, this);
		}
	}
}
