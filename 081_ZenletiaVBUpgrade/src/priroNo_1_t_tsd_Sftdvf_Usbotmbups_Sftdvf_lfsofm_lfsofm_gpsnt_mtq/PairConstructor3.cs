/*
 * Registers a type constructor under FormProp with type RPropDeclaration and installs PairClosure
 * as its ResTo method. match needs at least one element: the first becomes Property, and the
 * remainder is wrapped as the Values segment that PairClosure later passes through crossAppend.
 */
#pragma warning disable 108
using System;
using Zenletia.VBUpgrade;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq
{
	// constructo i Variable  
	[Serializable()]
	public class PairConstructor3:TypeConstructor {
		public static Flowable DefineConstructor( SymbolAtom functor , Environment env , Globals globals ) {
			return env.defineVariable(functor, new PairConstructor3 ( env , globals ));
		}
		public override void execbody( Environment env , Globals globals ) {
			if (!env.IsInitialized()) {
				env.defineMethod( FormSymbols.ResTo , new PairClosure(0, env , globals));
			}
		}
		public override Flowable match( Compound exp , Environment env , Globals globals ) {
			Frame _cframe_ = PairFrame.nil;
			// An empty list gives the empty stream. (p v1 v2) binds Property = p and Values =
			// segment (v1 v2), and (p) leaves Values an empty segment.
			if (exp != Compound.nil) {
				_cframe_ = _cframe_.addBinding( new Binding( FormSymbols.Property , (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BuildSegment ( exp , exp , _cframe_ , env , globals );
		}
		public Flowable BuildSegment( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) {
			cframe = cframe.addBinding( new Binding( FormSymbols.Values , new SegmentAtom (exp , Compound.nil) ));
return cframe;
		}
		public PairConstructor3(Environment e,Globals g):base(FormSymbols.FormProp) {
			this.env = e;
			this.globals = g;	
			this.type = FormSymbols.RPropDeclaration;
			// Binds RPropDeclaration to this instance, the same symbol that AppendConstructor
			// binds.
			e.defineVariable( FormSymbols.RPropDeclaration , this);
		}
	}
}
