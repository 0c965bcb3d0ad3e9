/*
 * Implements a family of pattern-matching rules over s-expressions that rewrite array creation,
 * initialization, length and lower-bound calls into new expressions, all in one ClosureAtom
 * subclass whose closureid picks the rule. apply runs the chosen Match…Params method to turn the
 * argument list into a Frame of bindings, or theEmptyStream on mismatch. It then runs the paired
 * Eval… method in the closure's environment adjoined with that frame. Matching of the dimension
 * and initializer segments is lazy: steps hand GenericInternalFunction or GenericPromise objects,
 * each tagged with an integer label, to the stream library, which later calls back into call,
 * whose switch maps each label to the next step. Eval methods define intermediate variables in the
 * adjoined environment and read them back, so their statements must run in the order written.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq {
	/// <summary>
	/// A closure whose behaviour is fixed by closureid at construction. The class is also its own
	/// continuation target: every promise and internal function it creates passes this as the
	/// DelayedCallInterface, together with a label that call reads. EvalCreateInstanceArray builds
	/// further instances with ids 4 and 5 to map the length and lower-bound rules over a dimension
	/// list.
	/// </summary>
	[Serializable]
	public class RuleClosure2:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Rule 3's matcher accepts only an argument list of exactly three elements and binds them,
		/// in order, to SymbolInconsistentArrayQ, SymbolTheType and SymbolDimensions. Any other
		/// length yields theEmptyStream, which apply treats as no match. The Frame itself is
		/// returned as the Flowable so that apply can take its head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCreateInstanceArrayParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The code keeps the frame returned by each addBinding call and hands on that last
			// one, so the result carries every binding made here.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 3) {
				// Each step binds the current car and then advances exp by one cdr, so the three
				// bindings take the first, second and third arguments.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolInconsistentArrayQ, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolTheType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolDimensions, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Rule 3's body defines four variables in the adjoined environment in a fixed order,
		/// because each later one reads earlier ones. SymbolArrayType comes first, then
		/// SymbolLengths and SymbolLowerBounds (both read SymbolArrayType), then
		/// SymbolCreateInstance (reads both lists). Each definition is forced with
		/// forceAllSolutions before the next statement looks it up.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalCreateInstanceArray(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// SymbolArrayType is the value under SymbolArrayKeyword applied to a two-element list:
			// the value under SymbolDimensionsKeyword applied to no arguments, and the value under
			// SymbolIntegerKeyword applied to no arguments.
			env.defineVariable(SymbolCatalog.SymbolArrayType, env.lookupVariable(SymbolCatalog.SymbolArrayKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolDimensionsKeyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolIntegerKeyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
			// A new RuleClosure2 with id 4 is passed together with SymbolDimensions to the value
			// under SymbolMapSegment. crossAppend onto nil splices the mapped list, which goes to
			// SymbolCurly, and that single expression is paired with SymbolArrayType as the
			// arguments of SymbolNewKeyword. Closure 4, applied to one argument, applies
			// SymbolGetLength to it.
			env.defineVariable(SymbolCatalog.SymbolLengths, env.lookupVariable(SymbolCatalog.SymbolNewKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolArrayType).crossCons(env.lookupVariable(SymbolCatalog.SymbolCurly).apply(env.lookupVariable(SymbolCatalog.SymbolMapSegment).apply(new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq.RuleClosure2(4, env, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolDimensions).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
			// Same construction as SymbolLengths, but with closure id 5, whose rule applies
			// SymbolGetLowerBound to its single argument.
			env.defineVariable(SymbolCatalog.SymbolLowerBounds, env.lookupVariable(SymbolCatalog.SymbolNewKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolArrayType).crossCons(env.lookupVariable(SymbolCatalog.SymbolCurly).apply(env.lookupVariable(SymbolCatalog.SymbolMapSegment).apply(new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq.RuleClosure2(5, env, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolDimensions).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
			// SymbolCreateInstance is a SymbolFuncallKeyword expression. Its callee is
			// SymbolIdKeyword applied to the one-element compound holding CreateArrayInstanceAtom;
			// its arguments are a type expression, SymbolLengths and SymbolLowerBounds. The type
			// expression calls TypeofAtom on SymbolTheType when SymbolGenerateCsharp's head is
			// anything but Globals.FALSE, and GetTypeAtom otherwise. The AtomLiterals compound
			// slots are filled on first use and reused by every later call.
			env.defineVariable(SymbolCatalog.SymbolCreateInstance, env.lookupVariable(SymbolCatalog.SymbolFuncallKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolIdKeyword).apply(AtomLiterals.CompoundSlot08 ?? (AtomLiterals.CompoundSlot08 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomLiterals.CreateArrayInstanceAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((env.lookupVariable(SymbolCatalog.SymbolGenerateCsharp).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolCatalog.SymbolFuncallKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolIdKeyword).apply(AtomLiterals.CompoundSlot06 ?? (AtomLiterals.CompoundSlot06 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomLiterals.TypeofAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolTheType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals) : env.lookupVariable(SymbolCatalog.SymbolFuncallKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolIdKeyword).apply(AtomLiterals.CompoundSlot07 ?? (AtomLiterals.CompoundSlot07 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomLiterals.GetTypeAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolTheType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).crossCons(env.lookupVariable(SymbolCatalog.SymbolLengths).crossCons(env.lookupVariable(SymbolCatalog.SymbolLowerBounds).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
			// Only when SymbolGenerateCsharp is not FALSE and SymbolInconsistentArrayQ is FALSE is
			// SymbolCreateInstance wrapped in a SymbolCastKeyword call. The cast's target is
			// SymbolArrayKeyword over SymbolDimensionsKeyword of the spliced SymbolDimensions
			// list, plus SymbolTheType. In every other combination the uncast SymbolCreateInstance
			// is returned.
			return env.lookupVariable(SymbolCatalog.SymbolGenerateCsharp).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE && env.lookupVariable(SymbolCatalog.SymbolInconsistentArrayQ).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolCatalog.SymbolCastKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolCreateInstance).crossCons(env.lookupVariable(SymbolCatalog.SymbolArrayKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolDimensionsKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolDimensions).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolTheType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals) : env.lookupVariable(SymbolCatalog.SymbolCreateInstance);
		}


		/// <summary>
		/// Rule 5's matcher succeeds only for an argument list with exactly one element, which it
		/// binds to SymbolX.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLowerBoundParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The negated test reads "not empty and no second element", i.e. a length of exactly
			// one; the same idiom recurs through this class wherever an element must be the last.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Rule 5's body applies the value under SymbolGetLowerBound to a one-element list holding
		/// SymbolX and returns that stream unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalLowerBound(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(SymbolCatalog.SymbolGetLowerBound).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}


		/// <summary>
		/// Rule 4's matcher has the same shape as MatchLowerBoundParams: one argument, bound to
		/// SymbolX.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLengthParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Rule 4's body applies the value under SymbolGetLength to the single bound SymbolX.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalLength(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(SymbolCatalog.SymbolGetLength).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}


		/// <summary>
		/// Rule 2's matcher needs exactly three arguments, the first equalp to Globals.TRUE. The
		/// TRUE flag itself is not bound; only the second and third arguments are, as SymbolTheType
		/// and SymbolDimensions. A different first argument, or any other length, gives
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConsistentArrayParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 3) {
				if (exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)) {
					// Skip the already-checked TRUE flag before binding.
					exp = exp.cdr;
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolTheType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolDimensions, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
					return cframe;
				} else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Rule 2's body forwards the list (TRUE, SymbolTheType, SymbolDimensions) to the value
		/// under SymbolGenerateCsCreateInstanceArray, restoring the flag the matcher checked but
		/// did not bind.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalConsistentArray(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(SymbolCatalog.SymbolGenerateCsCreateInstanceArray).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE.crossCons(env.lookupVariable(SymbolCatalog.SymbolTheType).crossCons(env.lookupVariable(SymbolCatalog.SymbolDimensions).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}


		/// <summary>
		/// Rule 1's matcher binds the first two arguments to SymbolInconsistentArrayQ and
		/// SymbolTheType, and the third argument must be the last one. That third element goes to
		/// MatchDimensionsSegment, which may yield several frames rather than one. Fewer or more
		/// than three arguments give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDimensionsArrayParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolInconsistentArrayQ, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolTheType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				// The frame built so far is passed into the segment matcher, so every frame it
				// produces also carries the two earlier bindings.
				return MatchDimensionsSegment(exp.car, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Matches the dimension argument as a segment. For each frame the inner match yields, the
		/// label 5 callback (BindDimensions) adds SymbolDimensions bound to the whole original
		/// argument. If the argument is not a segment, or no element inside it fits,
		/// SymbolDimensions is never bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDimensionsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			result = MatchDimensionsSegmentAtom(exp, cframe, env, globals);
			return result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 5, new object[]{exp, env, globals}));
		}


		/// <summary>
		/// Label 5 target: binds SymbolDimensions to exp, the untouched segment argument, on the
		/// frame produced by the inner match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDimensions(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolDimensions, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}


		/// <summary>
		/// Only a SegmentAtom can match; its segmentValue compound is scanned by MatchDims. Any
		/// other kind of argument fails with theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDimensionsSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
				return MatchDims(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp)).segmentValue(), cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Starts a scan with both the current position and the segment start at the head of the
		/// list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDims(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return MatchDimsFrom(exp, exp, cframe, env, globals);
		}


		/// <summary>
		/// Searches the list for an element that MatchDimsElement accepts, splitting the list into
		/// SymbolDims1 (elements before it), that element's bindings, and SymbolDims2 (elements
		/// after it). The first matching position is returned at once, interleaved with a label 4
		/// GenericPromise that resumes the search one element further on, so later split points
		/// arrive lazily as further solutions. Example: for [a, e, b] where only e matches, a
		/// fails, SymbolDims1 is stretched over a, e matches with SymbolDims2 = [b], and the
		/// promise then scans [b] and finds nothing more.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDimsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// cframeaux keeps the frame without SymbolDims1, so the resumed search binds its own
			// SymbolDims1 instead of stacking a second binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframeaux = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// endIndex is a new SegmentAtom for each call, running from iseg up to the current
			// position, and it is mutated in place as the scan advances. This does not disturb
			// earlier solutions: no frame holding it is returned until a match occurs, and after a
			// match the resumed search builds its own.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom endIndex = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolDims1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) endIndex));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// A result other than theEmptyStream means this element matched; the frame passed
				// in already has SymbolDims1 ending just before the element.
				if ((result = MatchDimsElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					// The label 4 state is (exp, iseg, cframeaux, env, globals); call advances exp
					// by one cdr before resuming.
					return result.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 4, new object[]{exp, iseg, cframeaux, env, globals}));
				}
				exp = exp.cdr;
				// Extend SymbolDims1 to cover the element just rejected.
				endIndex.setEnd((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp);
			}
			// Reached only with exp at nil, where MatchDimsElement returns theEmptyStream, so a
			// list with no matching element ends with no solutions.
			return MatchDimsElement(exp, cframe, env, globals);
		}


		/// <summary>
		/// Matches the car against the VbPlusTo pattern. For each resulting frame, the label 3
		/// callback binds the remaining elements (exp.cdr) as SymbolDims2. An empty list yields
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDimsElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return MatchVbPlusTo(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 3, new object[]{exp.cdr, env, globals}));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Label 3 target; passes exp in both list positions of BindRestDims.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestDims(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindRestDims(exp, exp, cframe, env, globals);
		}


		/// <summary>
		/// Binds SymbolDims2 to a SegmentAtom from exp to nil, covering every element after the
		/// matched one; when the matched element was last, the segment starts at nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestDims(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolDims2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}


		/// <summary>
		/// Accepts only an expression for which WfeHelper.wfeFunctorCheckExpression returns
		/// non-null for SymbolVbPlusTo. The returned value is then treated as a Compound whose cdr
		/// is the argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbPlusTo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolVbPlusTo)) != null) {
				return MatchVbPlusToArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbPlusToArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Requires exactly two arguments. The element is rejected whenever MatchZeroOrOne on
			// the first argument returns something other than theEmptyStream; otherwise the second
			// argument is bound to SymbolEnd. The first argument is never bound.
			if (exp.Length() == 2) {
				if (MatchZeroOrOne(exp.car, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else {
					// Skip the first argument and bind the second.
					exp = exp.cdr;
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolEnd, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
					return cframe;
				}
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Tries MatchZero now and MatchOne later through a label 2 GenericPromise, interleaving
		/// the two outcomes. cframeaux holds the unchanged input frame for the deferred branch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchZeroOrOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframeaux = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			result = MatchZero(exp, cframe, env, globals);
			return result.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 2, new object[]{exp, cframeaux, env, globals}));
		}


		/// <summary>
		/// Returns the input frame unchanged when exp is equalp to OneAtom, otherwise
		/// theEmptyStream; nothing is bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!exp.equalp(AtomLiterals.OneAtom)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else
			return cframe;
		}


		/// <summary>
		/// The same check against ZeroAtom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchZero(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!exp.equalp(AtomLiterals.ZeroAtom)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else
			return cframe;
		}


		/// <summary>
		/// Rule 1's body, also reached through label 6. It passes (SymbolInconsistentArrayQ,
		/// SymbolTheType, SymbolDimensions) to the value under SymbolGenerateCsCreateInstanceArray;
		/// SymbolDimensions here is the whole segment argument bound by BindDimensions.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalDimensionsArray(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(SymbolCatalog.SymbolGenerateCsCreateInstanceArray).apply(env.lookupVariable(SymbolCatalog.SymbolInconsistentArrayQ).crossCons(env.lookupVariable(SymbolCatalog.SymbolTheType).crossCons(env.lookupVariable(SymbolCatalog.SymbolDimensions).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}


		/// <summary>
		/// Rule 0's matcher needs exactly three arguments. The first goes to
		/// SymbolInconsistentArrayQ. The second must pass AMHelper.isType for
		/// SymbolArrayInnertypesNeedInitialize and is bound as SymbolInnerType. The third must be a
		/// one-element segment that passes the number check. Each failed condition returns
		/// theEmptyStream before any later argument is looked at.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInitializeArrayParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolInconsistentArrayQ, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.SymbolArrayInnertypesNeedInitialize, exp.car, env, globals)) {
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolInnerType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				} else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				// Advance past the inner type only after it has passed the type test.
				exp = exp.cdr;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The third argument must be the last one.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return MatchSingleSegmentAtom(exp.car, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// A non-segment third argument fails; a SegmentAtom is unpacked to its list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
				return MatchSingleSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp)).segmentValue(), cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// The segment must hold exactly one element, which is bound to SymbolD and then checked
		/// with CheckNumberCondition. Example: a segment [x] binds SymbolD = x, while a segment [x,
		/// y] or an empty one fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return CheckNumberCondition(BindD(exp.car, cframe, env, globals), env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Filters a match by evaluating EvalNumberCondition in the environment extended with the
		/// matched frame. A match that is already theEmptyStream, or a condition that yields
		/// theEmptyStream, fails. A single-valued condition keeps the original frame unless that
		/// value is Globals.FALSE. A condition with several values is flatmapped through label 0,
		/// which keeps the frame for each non-FALSE value and drops the FALSE ones.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNumberCondition(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				// Casting to Frame relies on a non-empty matchresult being the Frame that BindD
				// returns.
				result = EvalNumberCondition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
				if (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else {
					if (result.isSingletonStream()) {
						if (result != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
							result = matchresult;
						} else {
							result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					} else {
						result = result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 0, new object[]{matchresult}));
					}
				}
				return result;
			}
		}


		/// <summary>
		/// Applies the value under SymbolNumberQ to the bound SymbolD.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalNumberCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(SymbolCatalog.SymbolNumberQ).apply(env.lookupVariable(SymbolCatalog.SymbolD).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}


		/// <summary>
		/// Binds SymbolD to the single segment element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindD(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolD, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}


		/// <summary>
		/// Rule 0's body. SymbolD is first overwritten in place (setVariable, not defineVariable)
		/// with SymbolAddOneForCsharp applied to it, so every later read in this method sees the
		/// adjusted value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalInitializeArray(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			env.setVariable(SymbolCatalog.SymbolD, env.lookupVariable(SymbolCatalog.SymbolAddOneForCsharp).apply(env.lookupVariable(SymbolCatalog.SymbolD).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
			// When the adjusted SymbolD is greater than ZeroAtom and less than NineAtom, and
			// SymbolIsAStructQ of SymbolInnerType is FALSE, this builds a SymbolNewKeyword
			// expression. Its array type is SymbolDimensionsKeyword over an empty range plus
			// SymbolInnerType, and its SymbolCurly initializer is the spliced list
			// SymbolGetXElemsInSeg makes from SymbolD and the inner type's default value.
			// Otherwise it calls the SymbolScFunCallGenericId helper in SymbolHelpers with
			// ArraysHelperAtom, InitializeArrayAtom, the inner type, SymbolD, and the spliced
			// SymbolGenerateRedimOptionalParamsForFixedLengthStrings results. The && chain
			// short-circuits.
			return env.lookupVariable(SymbolCatalog.SymbolGreaterThan).apply(env.lookupVariable(SymbolCatalog.SymbolD).crossCons(AtomLiterals.ZeroAtom.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE && env.lookupVariable(SymbolCatalog.SymbolLessThan).apply(env.lookupVariable(SymbolCatalog.SymbolD).crossCons(AtomLiterals.NineAtom.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE && env.lookupVariable(SymbolCatalog.SymbolIsAStructQ).apply(env.lookupVariable(SymbolCatalog.SymbolInnerType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolCatalog.SymbolNewKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolArrayKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolDimensionsKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolEmptyRangeKeyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolInnerType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolCurly).apply(env.lookupVariable(SymbolCatalog.SymbolGetXElemsInSeg).apply(env.lookupVariable(SymbolCatalog.SymbolD).crossCons(env.lookupVariable(SymbolCatalog.SymbolGetDefaultValue).apply(env.lookupVariable(SymbolCatalog.SymbolInnerType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals) : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.SymbolScFunCallGenericId, env.lookupVariable(SymbolCatalog.SymbolHelpers)).apply(AtomLiterals.ArraysHelperAtom.crossCons(AtomLiterals.InitializeArrayAtom.crossCons(env.lookupVariable(SymbolCatalog.SymbolInnerType).crossCons(env.lookupVariable(SymbolCatalog.SymbolD).crossCons(env.lookupVariable(SymbolCatalog.SymbolGenerateRedimOptionalParamsForFixedLengthStrings).apply(env.lookupVariable(SymbolCatalog.SymbolInnerType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}


		/// <summary>
		/// Continuation dispatcher that the stream library calls with the label and state array
		/// stored in a GenericInternalFunction or GenericPromise created by this object. Labels 2
		/// and 4 come from promises and read everything from state. Labels 0, 1, 3, 5 and 6 come
		/// from flatmap and take arg as the current stream value or frame.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label) {
				case 6: {
					// Label 6 handles rule 1 under SymbolCallXOperator: arg's head is a matched
					// frame, adjoined to the closure's env and evaluated. The adjoined environment
					// passes through the static InternalFunction.addjoinresult field, which all
					// callers share, and is read on the very next line.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result = EvalDimensionsArray(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				}
				break;
				// Label 5: arg is the frame from the segment match; state holds (segment argument,
				// env, globals).
				case 5: {
					result = BindDimensions((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				}
				break;
				// Label 4 resumes the dimension scan one element after the last match, from the
				// frame that lacks SymbolDims1.
				case 4: {
					result = MatchDimsFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				}
				break;
				// Label 3: arg is the frame from MatchVbPlusTo, and state[0] is the list after the
				// matched element.
				case 3: {
					result = MatchRestDims((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				}
				break;
				// Label 2 runs the deferred MatchOne branch of MatchZeroOrOne.
				case 2: {
					result = MatchOne((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				}
				break;
				// Label 1 runs the deferred rule 0 body for each frame, in the same way as label
				// 6.
				case 1: {
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result = EvalInitializeArray(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				}
				break;
				// Label 0: arg is one value of the number condition, and state[0] is the frame
				// kept when that value is not FALSE.
				case 0: {
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					} else {
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				break;
			}
			return result;
		}

		/// <summary>
		/// Selects the Match/Eval pair that apply runs: 0 InitializeArray, 1 DimensionsArray, 2
		/// ConsistentArray, 3 CreateInstanceArray, 4 Length, 5 LowerBound.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored; only env reaches the base ClosureAtom, whose env field apply and
		/// call read.
		/// </summary>
		public RuleClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env) {
			closureid = cid;
		}
		/// <summary>
		/// Entry point when the closure is applied to args, with exp compared against
		/// SymbolCallXOperator. Under that marker, rules 0 and 1 produce a lazy result for every
		/// matching frame, and a failed match yields theEmptyStream. Without it, only the first
		/// frame is evaluated, and a failed match returns exp itself when it is a SymbolAtom and
		/// throws OutOfTheLanguageException otherwise.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			switch (closureid) {
				// Rules 2 to 5 always evaluate only matchresult's head, the single frame their
				// matchers return, whatever exp is.
				case 5: {
					matchresult = MatchLowerBoundParams(args, env, globals);
					if (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						result = EvalLowerBound(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()), globals);
					}
				}
				break;
				case 4: {
					matchresult = MatchLengthParams(args, env, globals);
					if (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						result = EvalLength(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()), globals);
					}
				}
				break;
				case 3: {
					matchresult = MatchCreateInstanceArrayParams(args, env, globals);
					if (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						result = EvalCreateInstanceArray(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()), globals);
					}
				}
				break;
				case 2: {
					matchresult = MatchConsistentArrayParams(args, env, globals);
					if (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						result = EvalConsistentArray(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()), globals);
					}
				}
				break;
				case 1: {
					matchresult = MatchDimensionsArrayParams(args, env, globals);
					if (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						// Under SymbolCallXOperator, every frame of the possibly multi-solution
						// segment match is evaluated through label 6; otherwise only the first
						// split found is used.
						if (exp != SymbolCatalog.SymbolCallXOperator) {
							result = EvalDimensionsArray(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()), globals);
						} else {
							result = matchresult.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 6, new object[]{globals}));
						}
					}
				}
				break;
				case 0: {
					matchresult = MatchInitializeArrayParams(args, env, globals);
					if (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						if (exp != SymbolCatalog.SymbolCallXOperator) {
							result = EvalInitializeArray(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()), globals);
						} else {
							// Deferred per-frame evaluation through label 1.
							result = matchresult.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 1, new object[]{globals}));
						}
					}
				}
				break;
			}
			// Fallback used only when the chosen matcher returned theEmptyStream.
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				if (exp == SymbolCatalog.SymbolCallXOperator) {
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else {
					// Without the marker, a bare symbol is passed back unchanged; any other
					// expression is outside what these rules accept.
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
						result = exp;
					} else {
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Rebinds the same rule to another environment by building a new instance with the same
		/// closureid; the constructor does not keep globals, so null is passed.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq.RuleClosure2(closureid, env, null);
		}
	}
}
