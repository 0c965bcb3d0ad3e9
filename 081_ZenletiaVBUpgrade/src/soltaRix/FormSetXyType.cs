/*
 * Defines the statement form FormSetXy, which matches an argument list of exactly three elements.
 * The elements are bound in order to Window, X and Y, and any other length returns the empty
 * stream instead of a frame. The constructor records RStatement as its type and binds itself under
 * that symbol. execbody installs a FormSetXyClosure as ResTo only while the environment is not
 * initialized.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.soltaRix {
	[System.Serializable()]
	public class FormSetXyType : TypeConstructor {
		public override void execbody(Environment env, Globals globals) {
			if ((env.IsInitialized() == false)) {
				env.defineMethod(SymbolCatalog.ResTo, (Flowable) new FormSetXyClosure(0, env, globals));
			}
		}
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals) {
			return env.defineVariable(functor, (Flowable) new FormSetXyType(env, globals));
		}
		public FormSetXyType(Environment e, Globals g): base(SymbolCatalog.FormSetXy) {
			this.env = e;
			this.globals = g;
			this.type = SymbolCatalog.RStatement;
			e.defineVariable(SymbolCatalog.RStatement, (Flowable) this);
		}
		public override Flowable match(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			// Example: (w 10 20) binds Window=w, X=10 and Y=20. Both (w 10) and (w 10 20 30) fail
			// this length check.
			if ((exp.Length() == 3)) {
				frame = frame.addBinding(new Binding(SymbolCatalog.Window, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.X, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.Y, exp.car));
				exp = exp.cdr;
				return frame;
			} else {
				return KStream.theEmptyStream;
			}
		}
	} //end of class FormSetXyType
} //end of namespace Zenletia.VBUpgrade.soltaRix
