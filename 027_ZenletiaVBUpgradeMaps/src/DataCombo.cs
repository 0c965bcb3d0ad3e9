/*
 * Defines seven callable closures for a Lisp-style runtime, each taking exactly one argument. Each
 * apply calls its binder method, which returns a one-binding frame or the empty stream; the empty
 * stream makes apply throw. On success, the frame is adjoined to the environment captured at
 * construction. The body then looks up procedures there and applies them to lists built with
 * crossCons, or to constant lists cached in static fields. The first closure builds a
 * three-element list from nested calls; the other six share one shape and differ only in the
 * cached constant they pass.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps{
	/// <summary>
	/// Closure whose single argument is bound under xxxx.m12 rather than the xxxx.m54 name used by
	/// the other classes here; its body returns one lookup applied to a three-element list.
	/// </summary>
	[System.Serializable()]
	public class MSDataListLib_DataCombo : ClosureAtom {
		/// <summary>
		/// Keeps env as the captured environment that apply later extends with the argument frame.
		/// </summary>
		public MSDataListLib_DataCombo(Environment env) : base(env) {
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			// Passed to the binder only to fill the parameter; the binder reads neither it nor
			// globals, and it is reassigned after the check.
			Environment env = null;
			Flowable x = z137(args, env, globals);
			// The binder returns the empty stream unless args holds exactly one element, so zero,
			// two or more arguments reach this exception before any evaluation.
			if((x == KStream.theEmptyStream)){
				throw new Exception("Map out the language");
			}
			// The binder's Flowable result is cast back to Frame and joined to the captured
			// environment, so the lookups below can see the new binding along with the captured
			// names.
			env = this.env.adjoin(( (Frame) x.getHead() ));

			// Applies the procedure bound to xxxx.m40 three times to two-element lists and passes
			// the three results as a list to xxxx.z139. The first list is the cached constant
			// (xxxxx.z141 xxxxx.m42). The second and third pair xxxxx.m44 or xxxxx.m48 with the
			// result of calling xxxx.z145 or xxxx.z149 on a cached one-element list. Each cached
			// list is created on first use, because the null checks assign the static field, and
			// is reused afterwards.
			return (Flowable) env.lookupVariable(xxxx.z139).apply((env.lookupVariable(xxxx.m40).apply(((( xxxxx.z143 == null )?(( xxxxx.z143 = new Compound((Sexp) xxxxx.z141, new Compound((Sexp) xxxxx.m42, (Compound) Compound.nil)))):( xxxxx.z143 ))), (Flowable) null, globals))
							.crossCons(((Flowable) env.lookupVariable(xxxx.m40).apply(((Sexp) xxxxx.m44).crossCons(((Flowable) env.lookupVariable(xxxx.z145).apply((( xxxxx.z147 == null )?( xxxxx.z147 = new Compound((Sexp) xxxxx.m46, (Compound) Compound.nil)):( xxxxx.z147 )), (Flowable) null, globals)).crossCons(((Flowable) Compound.nil))), (Flowable) null, globals))
									.crossCons(((Flowable) env.lookupVariable(xxxx.m40).apply(((Sexp) xxxxx.m48).crossCons(((Flowable) env.lookupVariable(xxxx.z149).apply((( xxxxx.m50 == null )?( xxxxx.m50 = new Compound((Sexp) xxxxx.m42, (Compound) Compound.nil)):( xxxxx.m50 )), (Flowable) null, globals)).crossCons(((Flowable) Compound.nil))), (Flowable) null, globals))
											.crossCons(((Flowable) Compound.nil)))), (Flowable) null, globals);
		}		

		public Flowable z137(Compound exp, Environment env, Globals globals) {
			// Starts from the empty pair frame; addBinding's return value is kept because it is
			// the frame that holds the binding.
			Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Worked cases: for nil the conditional yields true and the negation makes it false;
			// for (a) the cdr is nil, the inner value is false and the negation true, so a frame
			// is built; for (a b) the cdr is not nil, so the empty stream is returned.
			if(!((exp == Compound.nil)? true: !(exp.cdr == Compound.nil))) {
			frame = frame.addBinding(new Binding(xxxx.m12, (Flowable) exp.car));
			return frame;}
			else {
			// The empty stream is the failure signal, which apply compares by reference.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		}
	}

	/// <summary>
	/// Closure taking one argument bound under xxxx.m54; its body is the template the remaining
	/// classes share, varying only in the cached constant list.
	/// </summary>
	[System.Serializable()]
	public class MSDataListLib_DataCombo_ListField : ClosureAtom {
		public MSDataListLib_DataCombo_ListField(Environment env) : base(env) {
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment env = null;
			Flowable x = m52(args, env, globals);
			if((x == KStream.theEmptyStream)){
				// Thrown for an empty or multi-element argument list, since the binder then
				// returns the empty stream.
				throw new Exception("Map out the language");
			}
			env = this.env.adjoin(( (Frame) x.getHead() ));

			// Calls xxxx.z135 on the cached list (xxxxx.m56), appends the empty list to its result
			// and passes that to xxxx.z155. The value z155 returns is then applied to a
			// one-element list holding the value of xxxx.m54, which is the argument bound by m52.
			return (Flowable) env.lookupVariable(xxxx.z155).apply((env.lookupVariable(xxxx.z135).apply(((( xxxxx.z157 == null )?(( xxxxx.z157 = new Compound((Sexp) xxxxx.m56, (Compound) Compound.nil))):( xxxxx.z157 ))), (Flowable) null, globals))
							.crossAppend(((Flowable) Compound.nil)), (Flowable) null, globals)
							.apply((env.lookupVariable(xxxx.m54).crossCons(((Flowable) Compound.nil))), (Flowable) null, globals);
		}		

		/// <summary>
		/// Binds the sole argument under xxxx.m54, the name the body later reads back; env and
		/// globals are not used.
		/// </summary>
		public Flowable m52(Compound exp, Environment env, Globals globals) {
			Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!((exp == Compound.nil)? true: !(exp.cdr == Compound.nil))) {
			frame = frame.addBinding(new Binding(xxxx.m54, (Flowable) exp.car));
			return frame;}
			else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		}
	}

	/// <summary>
	/// Same template as ListField, with the cached list built from xxxxx.z161 and stored in
	/// xxxxx.m62.
	/// </summary>
	[System.Serializable()]
	public class MSDataListLib_DataCombo_BoundColumn : ClosureAtom {
		public MSDataListLib_DataCombo_BoundColumn(Environment env) : base(env) {
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment env = null;
			Flowable x = z159(args, env, globals);
			if((x == KStream.theEmptyStream)){
				throw new Exception("Map out the language");
			}
			env = this.env.adjoin(( (Frame) x.getHead() ));

			// For a call with argument v, the chain is: z135 on (z161), then append the empty
			// list, then z155 on that, then the returned value applied to (v).
			return (Flowable) env.lookupVariable(xxxx.z155).apply((env.lookupVariable(xxxx.z135).apply(((( xxxxx.m62 == null )?(( xxxxx.m62 = new Compound((Sexp) xxxxx.z161, (Compound) Compound.nil))):( xxxxx.m62 ))), (Flowable) null, globals))
							.crossAppend(((Flowable) Compound.nil)), (Flowable) null, globals)
							.apply((env.lookupVariable(xxxx.m54).crossCons(((Flowable) Compound.nil))), (Flowable) null, globals);
		}		

		/// <summary>
		/// Same single-argument check as the other binders; any other count yields the empty stream
		/// and makes apply throw.
		/// </summary>
		public Flowable z159(Compound exp, Environment env, Globals globals) {
			Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!((exp == Compound.nil)? true: !(exp.cdr == Compound.nil))) {
			frame = frame.addBinding(new Binding(xxxx.m54, (Flowable) exp.car));
			return frame;}
			else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		}
	}

	/// <summary>
	/// Same template, with the cached constant built from xxxxx.m66 and stored in xxxxx.z167.
	/// </summary>
	[System.Serializable()]
	public class MSDataListLib_DataCombo_BoundText : ClosureAtom {
		public MSDataListLib_DataCombo_BoundText(Environment env) : base(env) {
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment env = null;
			Flowable x = m64(args, env, globals);
			if((x == KStream.theEmptyStream)){
				throw new Exception("Map out the language");
			}
			env = this.env.adjoin(( (Frame) x.getHead() ));

			// The static field is filled on the first call, so later calls pass the same Compound
			// instance to z135.
			return (Flowable) env.lookupVariable(xxxx.z155).apply((env.lookupVariable(xxxx.z135).apply(((( xxxxx.z167 == null )?(( xxxxx.z167 = new Compound((Sexp) xxxxx.m66, (Compound) Compound.nil))):( xxxxx.z167 ))), (Flowable) null, globals))
							.crossAppend(((Flowable) Compound.nil)), (Flowable) null, globals)
							.apply((env.lookupVariable(xxxx.m54).crossCons(((Flowable) Compound.nil))), (Flowable) null, globals);
		}		

		/// <summary>
		/// Binder for this closure; a one-element list yields a frame binding xxxx.m54 to its car.
		/// </summary>
		public Flowable m64(Compound exp, Environment env, Globals globals) {
			Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!((exp == Compound.nil)? true: !(exp.cdr == Compound.nil))) {
			frame = frame.addBinding(new Binding(xxxx.m54, (Flowable) exp.car));
			return frame;}
			else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		}
	}

	/// <summary>
	/// Same template, with the cached constant built from xxxxx.z171 and stored in xxxxx.m72.
	/// </summary>
	[System.Serializable()]
	public class MSDataListLib_DataCombo_TabIndex : ClosureAtom {
		public MSDataListLib_DataCombo_TabIndex(Environment env) : base(env) {
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment env = null;
			Flowable x = z169(args, env, globals);
			if((x == KStream.theEmptyStream)){
				throw new Exception("Map out the language");
			}
			env = this.env.adjoin(( (Frame) x.getHead() ));

			// The argument reaches z155's result only through the lookup of xxxx.m54, so that name
			// must match the binder's.
			return (Flowable) env.lookupVariable(xxxx.z155).apply((env.lookupVariable(xxxx.z135).apply(((( xxxxx.m72 == null )?(( xxxxx.m72 = new Compound((Sexp) xxxxx.z171, (Compound) Compound.nil))):( xxxxx.m72 ))), (Flowable) null, globals))
							.crossAppend(((Flowable) Compound.nil)), (Flowable) null, globals)
							.apply((env.lookupVariable(xxxx.m54).crossCons(((Flowable) Compound.nil))), (Flowable) null, globals);
		}		

		public Flowable z169(Compound exp, Environment env, Globals globals) {
			Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!((exp == Compound.nil)? true: !(exp.cdr == Compound.nil))) {
			// Binds the car; nothing after the first element is read, because the check above
			// already required the list to end there.
			frame = frame.addBinding(new Binding(xxxx.m54, (Flowable) exp.car));
			return frame;}
			else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		}
	}

	/// <summary>
	/// Same template, with the cached constant built from xxxxx.m76 and stored in xxxxx.z177.
	/// </summary>
	[System.Serializable()]
	public class MSDataListLib_DataCombo_Enabled : ClosureAtom {
		public MSDataListLib_DataCombo_Enabled(Environment env) : base(env) {
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment env = null;
			Flowable x = m74(args, env, globals);
			if((x == KStream.theEmptyStream)){
				throw new Exception("Map out the language");
			}
			env = this.env.adjoin(( (Frame) x.getHead() ));

			// Evaluates in the same order as the other template bodies: the z135 call and the
			// append happen before the z155 lookup result is applied.
			return (Flowable) env.lookupVariable(xxxx.z155).apply((env.lookupVariable(xxxx.z135).apply(((( xxxxx.z177 == null )?(( xxxxx.z177 = new Compound((Sexp) xxxxx.m76, (Compound) Compound.nil))):( xxxxx.z177 ))), (Flowable) null, globals))
							.crossAppend(((Flowable) Compound.nil)), (Flowable) null, globals)
							.apply((env.lookupVariable(xxxx.m54).crossCons(((Flowable) Compound.nil))), (Flowable) null, globals);
		}		

		/// <summary>
		/// Returns a frame only when args has exactly one element, otherwise the empty stream.
		/// </summary>
		public Flowable m74(Compound exp, Environment env, Globals globals) {
			Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!((exp == Compound.nil)? true: !(exp.cdr == Compound.nil))) {
			frame = frame.addBinding(new Binding(xxxx.m54, (Flowable) exp.car));
			return frame;}
			else {
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		}
	}

	/// <summary>
	/// Same template, with the cached constant built from xxxxx.z181 and stored in xxxxx.m82.
	/// </summary>
	[System.Serializable()]
	public class MSDataListLib_DataCombo_Text : ClosureAtom {
		public MSDataListLib_DataCombo_Text(Environment env) : base(env) {
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment env = null;
			Flowable x = z179(args, env, globals);
			if((x == KStream.theEmptyStream)){
				throw new Exception("Map out the language");
			}
			env = this.env.adjoin(( (Frame) x.getHead() ));

			// The result is whatever applying z155's returned value yields, cast to Flowable
			// without any further check.
			return (Flowable) env.lookupVariable(xxxx.z155).apply((env.lookupVariable(xxxx.z135).apply(((( xxxxx.m82 == null )?(( xxxxx.m82 = new Compound((Sexp) xxxxx.z181, (Compound) Compound.nil))):( xxxxx.m82 ))), (Flowable) null, globals))
							.crossAppend(((Flowable) Compound.nil)), (Flowable) null, globals)
							.apply((env.lookupVariable(xxxx.m54).crossCons(((Flowable) Compound.nil))), (Flowable) null, globals);
		}		

		public Flowable z179(Compound exp, Environment env, Globals globals) {
			Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!((exp == Compound.nil)? true: !(exp.cdr == Compound.nil))) {
			frame = frame.addBinding(new Binding(xxxx.m54, (Flowable) exp.car));
			return frame;}
			else {
			// Reached for nil or for lists of two or more elements.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		}
	}
}
