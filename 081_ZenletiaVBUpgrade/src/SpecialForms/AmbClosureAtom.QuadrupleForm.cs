/*
 * Binds the four arguments of a parameter-list form into a frame and threads frames through a
 * chain of forms, returning results as Flowable streams where the empty stream means failure.
 * Evaluate accepts an AmpCall expression and passes its argument list to EvaluateSequence.
 * EvaluateSequence skips the first argument, binds the second through EvaluateBindingForm, and
 * flat-maps each resulting frame into the rest of the arguments. EvaluateChain walks a list of
 * forms with PassFrame, continuing in place while each step yields a single frame and deferring to
 * a flat-map once a step yields more than one. FinishChain turns the position where the walk
 * stopped into a frame or the empty stream.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.symbols;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.SpecialForms {
	public partial class AmbClosureAtom : ClosureAtom {
		/// <summary>
		/// When the functor check fails the result is the empty stream; otherwise exp is replaced
		/// by the checked expression and its argument list (cdr) is evaluated.
		/// </summary>
		public Flowable Evaluate(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)) != null) {
				return EvaluateSequence(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// For arguments (x (AmpParamList a b c d) y), x is skipped, the second element is bound,
		/// and (y) goes to the continuation; fewer than two arguments give the empty stream.
		/// </summary>
		public Flowable EvaluateSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil) {
				Flowable front0 = EvaluateBindingForm(exp.car, cframe, env, globals);
				// The continuation carries the remaining forms, env and globals but not the frame;
				// each frame produced by front0 reaches it through flatmap.
				return front0.flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateFrom(Compound exp, Frame cframe, Environment env, Globals globals) {
			return EvaluateChain(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// iseg is never read here but is passed into the continuation together with the forms that
		/// are still unprocessed.
		/// </summary>
		public Flowable EvaluateChain(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable tmpflw;
			Frame localframe = cframe;
			while (exp != Compound.nil) {
				// An empty result stops the walk while exp is still non-nil, so FinishChain
				// returns the empty stream.
				if ((tmpflw = PassFrame(exp.car, localframe, env, globals)) != KStream.theEmptyStream) {
					exp = exp.cdr;
					// A single frame is unwrapped and the loop goes on; with several frames the
					// remaining forms are handed to continuation 0, one flat-map branch per frame.
					if (tmpflw.isSingletonStream()) {
						localframe = (Frame) tmpflw.getHead();
					} else {
						return tmpflw.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
					}
				} else {
					return FinishChain(exp, cframe, env, globals);
				}
			}
			return FinishChain(exp, cframe, env, globals);
		}
		/// <summary>
		/// Ignores exp and returns the frame unchanged, since a Frame is itself usable as a
		/// Flowable.
		/// </summary>
		public Flowable PassFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		/// <summary>
		/// A nil list means every form was consumed, so the frame is the successful result;
		/// anything left over means failure.
		/// </summary>
		public Flowable FinishChain(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateBindingForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null) {
				return BindQuadruple(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs exactly four elements: (a b c d) binds Expression=a, Format=b, FirstDayOfWeek=c,
		/// FirstWeekOfYear=d; a list of three or five gives the empty stream.
		/// </summary>
		public Flowable BindQuadruple(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 4) {
				// addBinding's result is reassigned, so each binding builds on the frame from the
				// line before; an element that is not a Flowable makes the cast throw
				// InvalidCastException.
				cframe=cframe.addBinding(new Binding(SymbolCatalog.Expression, (Flowable) exp.car));
				exp = exp.cdr;
				cframe=cframe.addBinding(new Binding(SymbolCatalog.Format, (Flowable) exp.car));
				exp = exp.cdr;
				cframe=cframe.addBinding(new Binding(SymbolCatalog.FirstDayOfWeek, (Flowable) exp.car));
				exp = exp.cdr;
				cframe=cframe.addBinding(new Binding(SymbolCatalog.FirstWeekOfYear, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateQuadrupleForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null) {
				return BindQuadrupleForm(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the same four symbols in the same order as BindQuadruple, with the same
		/// four-element rule.
		/// </summary>
		public Flowable BindQuadrupleForm(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 4) {
				cframe=cframe.addBinding(new Binding(SymbolCatalog.Expression, (Flowable) exp.car));
				exp = exp.cdr;
				cframe=cframe.addBinding(new Binding(SymbolCatalog.Format, (Flowable) exp.car));
				exp = exp.cdr;
				cframe=cframe.addBinding(new Binding(SymbolCatalog.FirstDayOfWeek, (Flowable) exp.car));
				exp = exp.cdr;
				cframe=cframe.addBinding(new Binding(SymbolCatalog.FirstWeekOfYear, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
	}
}
