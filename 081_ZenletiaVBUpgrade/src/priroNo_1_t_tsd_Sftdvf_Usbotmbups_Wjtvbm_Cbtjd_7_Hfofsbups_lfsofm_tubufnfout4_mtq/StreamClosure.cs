/*
 * Implements a family of closures picked by an integer id: apply checks the argument count, binds
 * any argument into a new frame, and evaluates a fixed body made of nested calls to functions
 * looked up in the environment. Ids 1 to 3 take exactly one argument, bound under
 * SymbolNames.z112373, then run ApplyTailStep, ComposeSequenceTwo or ComposeSequenceThree over the
 * closure environment adjoined with that frame. Id 0 takes no arguments and runs
 * ComposeInitialStep. When the count does not fit, apply falls back on its exp parameter instead
 * of evaluating a body.
 */
using System;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout4_mtq {
	[Serializable()]
	public class StreamClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Returns a Frame holding one binding when exp is a one-element list, otherwise the
		/// KStream.theEmptyStream sentinel, which apply treats as an arity mismatch. For example,
		/// args (5) yields a frame binding z112373 to 5, while () or (5 6) yield the sentinel.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The first test rejects the empty list, the second rejects lists with more than one
			// element, so only exactly one argument passes.
			if (((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				// addBinding returns the extended frame, so its result must be reassigned rather
				// than discarded.
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.z112373, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			} else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body for id 3, run in the environment where z112373 holds the argument. It applies
		/// m12448 to a two-element list: the result of z112449 applied to (m12406 of the argument,
		/// m12422 of a constant list), and the result of z112405 called with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComposeSequenceThree(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Each argument list is built by chained crossCons calls ending in Compound.nil. The
			// constant list for m12422 is created on first use and stored in
			// AtomConstants.z112477, so later calls pass the same object.
			return env.lookupVariable(SymbolNames.m12448).apply(env.lookupVariable(SymbolNames.z112449).apply(env.lookupVariable(SymbolNames.m12406).apply(env.lookupVariable(SymbolNames.z112373).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolNames.m12422).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) AtomConstants.z112477 != null ? AtomConstants.z112477 : (AtomConstants.z112477) = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.m12476, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolNames.z112405).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Same check and binding as BindFirstArgument, used for id 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgumentTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.z112373, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			} else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body for id 2: the same shape as ComposeSequenceThree but with the constant list cached
		/// in AtomConstants.z112469, and the m12448 result wrapped as the single argument to
		/// m12396.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComposeSequenceTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(SymbolNames.m12396).apply(env.lookupVariable(SymbolNames.m12448).apply(env.lookupVariable(SymbolNames.z112449).apply(env.lookupVariable(SymbolNames.m12406).apply(env.lookupVariable(SymbolNames.z112373).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolNames.m12422).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) AtomConstants.z112469 != null ? AtomConstants.z112469 : (AtomConstants.z112469) = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.m12468, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolNames.z112405).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Same check and binding as BindFirstArgument, used for id 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgumentThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.z112373, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			} else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body for id 1: applies m12406 to a one-element list holding the bound argument, the same
		/// inner call the two sequence bodies make.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTailStep(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(SymbolNames.m12406).apply(env.lookupVariable(SymbolNames.z112373).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Body for id 0, which binds nothing: applies z101401 to (m12402 of a constant list cached
		/// in AtomConstants.m12404, m12450 called with no arguments).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComposeInitialStep(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(SymbolNames.z112401).apply(env.lookupVariable(SymbolNames.m12402).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) AtomConstants.m12404 != null ? AtomConstants.m12404 : (AtomConstants.m12404) = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.z112403, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolNames.m12450).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Selects which bind and body pair apply uses; only values 0 to 3 have a case.
		/// </summary>
		public int closureid = 0;
		
		
		
		
		/// <summary>
		/// The globals argument is not used here; env goes to the base constructor and is read back
		/// as this.env in apply.
		/// </summary>
		public StreamClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env) {
			closureid = cid;
		}
		/// <summary>
		/// The argument list arrives in args; exp is not evaluated but only consulted when the
		/// argument count does not match the id.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cont = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
			// An id outside 0 to 3 matches no case, leaving frame and cont null, so the fallback
			// below is skipped and null is returned.
			switch (closureid) {
				case 3: {
					frame = BindFirstArgument(args, this.env, globals);
					// The comparison is by reference against the shared sentinel. On success the
					// head of the returned frame is cast to Frame and adjoined to the captured
					// environment before the body runs.
					if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						cont = ComposeSequenceThree(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);
					} 
					break;
				case 2: {
					frame = BindFirstArgumentTwo(args, this.env, globals);
					if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						cont = ComposeSequenceTwo(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);
					} 
					break;
				case 1: {
					frame = BindFirstArgumentThree(args, this.env, globals);
					if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						cont = ApplyTailStep(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);
					} 
					break;
				case 0: {
					// Id 0 accepts only the empty list; an empty PairFrame is still adjoined so
					// the body runs in a fresh scope.
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
						frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						cont = ComposeInitialStep(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);
					} else
						frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					;
					} 
					break;
			}
			// Arity mismatch: if exp is SymbolNames.z112395 the result is the empty stream, a
			// symbol atom is returned as is, and anything else raises OutOfTheLanguageException
			// carrying exp.
			if (frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				if (exp == SymbolNames.z112395) 
					cont = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) 
					cont = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				;
			return cont;
		}
		/// <summary>
		/// Keeps the same closureid but captures the given environment, so the copy runs the same
		/// body over different bindings; globals is passed as null since the constructor ignores
		/// it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new StreamClosure(closureid, env, null);
		}
	}
}
