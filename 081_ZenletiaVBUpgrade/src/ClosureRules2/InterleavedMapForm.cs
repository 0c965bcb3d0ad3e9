/*
 * Matches a nested s-expression pattern and yields a stream of binding frames, one for each way
 * the input fits. smatch starts from an empty frame and requires a RubyObject form whose first
 * argument is a one-argument TypeType form. It then binds ShapeControlName and splits the rest
 * into ShapeControlProps1, a VbProp form and ShapeControlProps2. Failure is the empty stream, and
 * steps chain through flatmap and interleave. Continuations carry their arguments in object arrays
 * and come back through call by integer label.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using compounds = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using streams = Zenletia.Kablok.Runtime.evaluator.streams;
using parser = Zenletia.Kablok.Runtime.parser;
namespace Zenletia.VBUpgrade.ClosureRules2 {
	[System.Serializable()]
	public class InterleavedMapForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {
		/// <summary>
		/// Descends only into a form headed by RubyObjectSymbol; the helper's non-null result is
		/// cast to a compound whose cdr is the argument list.
		/// </summary>
		public Flowable MatchRubyObject(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.RubyObjectSymbol)) != null) {
				return this.MatchRubyObjectArgs(((compounds.Compound) (exp)).cdr, cframe, env, globals);
			} else {
				return streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchRubyObjectArgs(compounds.Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == parser.sexpressions.compounds.Compound.nil)) {
				// Each frame from the TypeType check goes to label 4 in call, which continues with
				// MatchShapeControlName on the remaining arguments.
				return this.MatchTypeType(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
			} else {
				return streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchShapeControlName(compounds.Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == parser.sexpressions.compounds.Compound.nil)) {
				// The element after the TypeType form is bound without any test, so a list that
				// ends at that form fails here.
				cframe = cframe.addBinding(new Binding(SymbolRegistry.ShapeControlNameSymbol, (Flowable) exp.car)); exp = exp.cdr;
			} else {
				return streams.KStream.theEmptyStream;
			}
			return this.MatchShapeControlProps1Segment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries every split of exp into a leading segment bound to ShapeControlProps1 and a tail
		/// that starts with a VbProp form. The segment starts empty and grows through setEnd on the
		/// SegmentAtom already bound in cframe. On the first success, a promise (label 3) that
		/// restarts from savedFrame one element later is interleaved with the results. Example: for
		/// (a P b), where P is a VbProp form, the split at a fails and the split at P gives
		/// Props1=(a), Props2=(b). The resumed search at (b) then fails.
		/// </summary>
		public Flowable MatchShapeControlProps1Segment(compounds.Compound exp, compounds.Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame savedFrame = cframe; Flowable rest = null;
			parser.sexpressions.atoms.SegmentAtom seg = new parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.ShapeControlProps1Symbol, (Flowable) seg));
			while (!(exp == parser.sexpressions.compounds.Compound.nil)) {
				if (!((rest = this.MatchPropertyList(exp, cframe, env, globals)) == streams.KStream.theEmptyStream)) {
					return rest.interleave(new GenericPromise(this, 3, new object[]{exp, iseg, savedFrame, env, globals}));
				}
				exp = exp.cdr; seg.setEnd(exp);
			}
			// Reached only after every split failed, so exp is nil and this yields the empty
			// stream.
			return this.MatchPropertyList(exp, cframe, env, globals);
		}
		public Flowable MatchPropertyList(compounds.Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == parser.sexpressions.compounds.Compound.nil)) {
				// For each VbProp match, label 2 binds everything after it as ShapeControlProps2.
				return this.MatchVbProp(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
			} else {
				return streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchShapeControlProps2(compounds.Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindShapeControlProps2(exp, exp, cframe, env, globals);
		}
		public Flowable BindShapeControlProps2(compounds.Compound exp, compounds.Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Takes the whole remaining list as one segment ending at nil, so it never fails, even
			// on an empty list.
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.ShapeControlProps2Symbol, (Flowable) new parser.sexpressions.atoms.SegmentAtom(exp, (compounds.Compound) parser.sexpressions.compounds.Compound.nil)));
		}
		public Flowable MatchVbProp(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbPropSymbol)) != null) {
				return this.MatchVbPropArgs(((compounds.Compound) (exp)).cdr, cframe, env, globals);
			} else {
				return streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchVbPropArgs(compounds.Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The first argument must equal m256552, so an empty list or any other value fails
			// before the property name is tried.
			if (!(exp == parser.sexpressions.compounds.Compound.nil || !(exp.car.equalp(CachedConstants.m256552)))) { exp = exp.cdr; } else {
				return streams.KStream.theEmptyStream;
			}
			if (!(exp == parser.sexpressions.compounds.Compound.nil)) {
				return this.MatchPropertyName(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
			} else {
				return streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchFlags(compounds.Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindFlags(exp, exp, cframe, env, globals);
		}
		public Flowable BindFlags(compounds.Compound exp, compounds.Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.FlagsSymbol, (Flowable) new parser.sexpressions.atoms.SegmentAtom(exp, (compounds.Compound) parser.sexpressions.compounds.Compound.nil)));
		}
		public Flowable MatchPropertyName(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame savedFrame = cframe; Flowable rest = null;
			rest = this.MatchPrimaryPropertyName(exp, cframe, env, globals);
			// The alternative name (label 0) is evaluated only when the interleaved stream asks
			// for it, and it starts from the same frame as the primary name.
			return rest.interleave(new GenericPromise(this, 0, new object[]{exp, savedFrame, env, globals}));
		}
		public Flowable MatchAlternativePropertyName(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Compares without binding, so a match returns the frame unchanged.
			if (!(exp.equalp(CachedConstants.z1256139))) {
				return streams.KStream.theEmptyStream;
			}
			else return cframe;
		}
		public Flowable MatchPrimaryPropertyName(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp.equalp(CachedConstants.z1256129))) {
				return streams.KStream.theEmptyStream;
			}
			else return cframe;
		}
		public Flowable MatchTypeType(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.TypeTypeSymbol)) != null) {
				return this.MatchTypeTypeArgs(((compounds.Compound) (exp)).cdr, cframe, env, globals);
			} else {
				return streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchTypeTypeArgs(compounds.Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Accepts exactly one argument equal to m256552; no arguments, extra arguments or
			// another value fail.
			if (!(exp == parser.sexpressions.compounds.Compound.nil || exp.cdr != parser.sexpressions.compounds.Compound.nil || !(exp.car.equalp(CachedConstants.m256552)))) {
				return cframe;
			} else {
				return streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// For labels 4, 2 and 1, arg is the frame from the preceding match; labels 3 and 0 use the
		/// saved frame. Label 3 passes state[0].cdr so the retried segment includes the element
		/// that just matched. Unknown labels return null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			switch(label) {
				case 4:
					return this.MatchShapeControlName((compounds.Compound) (state[0]), (Frame) (object) (arg), (Environment) (state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals) (state[2]));
				case 3:
					return this.MatchShapeControlProps1Segment(((compounds.Compound) (state[0])).cdr, (compounds.Compound) (state[1]), (Frame) (state[2]), (Environment) (state[3]), (Zenletia.Kablok.Runtime.evaluator.Globals) (state[4]));
				case 2:
					return this.MatchShapeControlProps2((compounds.Compound) (state[0]), (Frame) (object) (arg), (Environment) (state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals) (state[2]));
				case 1:
					return this.MatchFlags((compounds.Compound) (state[0]), (Frame) (object) (arg), (Environment) (state[1]), (Zenletia.Kablok.Runtime.evaluator.Globals) (state[2]));
				case 0:
					return this.MatchAlternativePropertyName((Sexp) (state[0]), (Frame) (state[1]), (Environment) (state[2]), (Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]));		}
			return null;
		}
		public InterleavedMapForm(Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) :  base()
		{
			// env must be set first, because defineVariable registers this instance there under
			// the symbol also stored as its type.
			this.env = e;
			this.globals = g;
			this.type = SymbolRegistry.OvalShapeElementTypeSymbol;
			this.env.defineVariable(SymbolRegistry.OvalShapeElementTypeSymbol, this);

		}
		public override Flowable smatch(Sexp exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable res = null;
			// Starting from an empty frame means every binding in the results comes from this
			// pattern.
			Frame frame = PairFrame.nil;
			res = this.MatchRubyObject(exp, frame, env, globals);
			return res;
		}
	}
}
