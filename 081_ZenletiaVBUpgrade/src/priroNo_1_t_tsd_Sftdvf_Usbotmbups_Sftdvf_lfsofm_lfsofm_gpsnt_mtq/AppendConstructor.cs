/*
 * Registers a type constructor under FormAt whose type, and the variable it binds, is
 * RPropDeclaration. That is the same symbol PairConstructor3 uses. match accepts lists of two or
 * more elements, binding X and Y to the first two and WidthAndHeight to a segment of the rest.
 * execbody installs AppendClosure as ResTo.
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
	public class AppendConstructor:TypeConstructor {
		public static Flowable DefineConstructor( SymbolAtom functor , Environment env , Globals globals ) {
			return env.defineVariable(functor, new AppendConstructor ( env , globals ));
		}
		public override void execbody( Environment env , Globals globals ) {
			// Skipped when the environment reports itself initialized, so an existing ResTo is not
			// redefined here.
			if (!env.IsInitialized()) {
				env.defineMethod( FormSymbols.ResTo , new AppendClosure(0, env , globals));
			}
		}
		public override Flowable match( Compound exp , Environment env , Globals globals ) {
			Frame _cframe_ = PairFrame.nil;
			if (exp != Compound.nil) {
				_cframe_ = _cframe_.addBinding( new Binding( FormSymbols.X , (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			// Fewer than two elements give the empty stream. For example, (a b c d) binds X = a, Y
			// = b and WidthAndHeight = segment (c d), while (a b) leaves an empty segment.
			if (exp != Compound.nil) {
				_cframe_ = _cframe_.addBinding( new Binding( FormSymbols.Y , (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BuildBindings ( exp , exp , _cframe_ , env , globals );
		}
		public Flowable BuildBindings( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) {
			cframe = cframe.addBinding( new Binding( FormSymbols.WidthAndHeight , new SegmentAtom (exp , Compound.nil) ));
return cframe;
		}
		public AppendConstructor(Environment e,Globals g):base(FormSymbols.FormAt) {
			this.env = e;
			this.globals = g;	
			this.type = FormSymbols.RPropDeclaration;
			// Construction also binds RPropDeclaration to this instance in the given environment.
			e.defineVariable( FormSymbols.RPropDeclaration , this);
		}
	}
}
