/*
 * Defines the statement form FormSetIjValue and how its argument list is matched. match walks the
 * list one element at a time and binds the first four elements to Grid, I, J and Value. It then
 * binds whatever remains, possibly nothing, to FormAttrib through match_segment. A list with fewer
 * than four elements returns the empty stream instead of a frame. execbody installs a
 * FormSetIjValueClosure as the ResTo method, but only while the environment reports that it is not
 * yet initialized.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.soltaRix {
	[System.Serializable()]
	public class FormSetIjValueType : TypeConstructor {
		public override void execbody(Environment env, Globals globals) {
			if ((env.IsInitialized() == false)) {
				env.defineMethod(SymbolCatalog.ResTo, (Flowable) new FormSetIjValueClosure(0, env, globals));
			}
		}
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals) {
			return env.defineVariable(functor, (Flowable) new FormSetIjValueType(env, globals));
		}
		/// <summary>
		/// Records RStatement as this constructor's type and binds the constructor itself under
		/// RStatement in e. Define also binds it under the functor it is given.
		/// </summary>
		public FormSetIjValueType(Environment e, Globals g): base(SymbolCatalog.FormSetIjValue) {
			this.env = e;
			this.globals = g;
			this.type = SymbolCatalog.RStatement;
			e.defineVariable(SymbolCatalog.RStatement, (Flowable) this);
		}
		public override Flowable match(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			bool __boolean_expr1 = false;
			__boolean_expr1 = (exp == Compound.nil);
			if (__boolean_expr1 == false) {
				frame = frame.addBinding(new Binding(SymbolCatalog.Grid, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			__boolean_expr1 = (exp == Compound.nil);
			if (__boolean_expr1 == false) {
				frame = frame.addBinding(new Binding(SymbolCatalog.I, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			__boolean_expr1 = (exp == Compound.nil);
			if (__boolean_expr1 == false) {
				frame = frame.addBinding(new Binding(SymbolCatalog.J, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			__boolean_expr1 = (exp == Compound.nil);
			if (__boolean_expr1 == false) {
				frame = frame.addBinding(new Binding(SymbolCatalog.Value, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			// Example: (g 1 2 v a b) binds Grid=g, I=1, J=2, Value=v and FormAttrib to a segment
			// over (a b). (g 1 2 v) binds FormAttrib to a segment built from Compound.nil.
			return this.match_segment(exp, exp, frame, env, globals);
		}
		public Flowable match_segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.FormAttrib, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
	} //end of class FormSetIjValueType
} //end of namespace Zenletia.VBUpgrade.soltaRix
