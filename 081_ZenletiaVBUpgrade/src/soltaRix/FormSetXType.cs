/*
 * Defines the statement form FormSetX, which matches an argument list of exactly two elements. The
 * first is bound to Window and the second to X. Any other length returns the empty stream rather
 * than a frame. The constructor binds itself under RStatement, and execbody installs a
 * FormSetXClosure as the ResTo method only while the environment is not initialized.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.soltaRix {
	[System.Serializable()]
	public class FormSetXType : TypeConstructor {
		public override void execbody(Environment env, Globals globals) {
			if ((env.IsInitialized() == false)) {
				env.defineMethod(SymbolCatalog.ResTo, (Flowable) new FormSetXClosure(0, env, globals));
			}
		}
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals) {
			return env.defineVariable(functor, (Flowable) new FormSetXType(env, globals));
		}
		public FormSetXType(Environment e, Globals g): base(SymbolCatalog.FormSetX) {
			this.env = e;
			this.globals = g;
			this.type = SymbolCatalog.RStatement;
			e.defineVariable(SymbolCatalog.RStatement, (Flowable) this);
		}
		public override Flowable match(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			// Example: (w 10) binds Window=w and X=10. Both (w) and (w 10 20) fail this length
			// check and produce no bindings.
			if ((exp.Length() == 2)) {
				frame = frame.addBinding(new Binding(SymbolCatalog.Window, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.X, exp.car));
				exp = exp.cdr;
				return frame;
			} else {
				return KStream.theEmptyStream;
			}
		}
	} //end of class FormSetXType
} //end of namespace Zenletia.VBUpgrade.soltaRix
