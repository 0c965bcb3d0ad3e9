/*
 * Builds a closure atom that, when applied to an argument list of exactly one element, looks up a
 * function by name and calls it with a fixed one-element list. closureid, set by the constructor
 * and carried over by getcopy, chooses one of four BindTailArgument/ApplyTailOperand pairs inside
 * apply. A successful Bind step yields a frame binding symbol z1220597 to the single argument.
 * apply adjoins that frame to the closure's env before calling the paired Apply step, which reuses
 * an argument list cached in a static UpgradeMarker field. If the argument list has any other
 * shape, apply decides its result from exp: it returns the empty stream, returns the symbol
 * itself, or throws.
 */
namespace Zenletia.VBUpgrade.Closures14 {
	#region Imports
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.exceptions;
	#endregion

	using System;

	/// <summary>
	/// Each instance carries one closureid and the environment given to the ClosureAtom base, which
	/// apply reads as this.env.
	/// </summary>
	[Serializable] public class CdrClosureAtom  :  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom     {
		/// <summary>
		/// Signals success with a Frame and failure with KStream.theEmptyStream, both returned as
		/// Flowable. apply tells them apart by reference before casting.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailArgument3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starting from the empty frame guarantees that a successful result holds only the
			// single binding added below.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame __unique_frame_1221402 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// This simplifies to exp != nil && exp.cdr == nil, which accepts only one-element
			// lists. For example, (p) passes, nil fails immediately, and (p q) fails because its
			// cdr is (q).
			if (!((System.Object)exp == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((System.Object)exp.cdr == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// The single element is bound under z1220597. The Flowable cast throws
				// InvalidCastException if the element is of another type.
				__unique_frame_1221402 = __unique_frame_1221402.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.z1220597, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return __unique_frame_1221402;
			}
			else
			{
				// Returning the shared empty stream tells apply to skip ApplyTailOperand3 and use
				// its exp fallback.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Runs in an environment that apply has already extended with the frame from
		/// BindTailArgument3. It resolves z1220731 there and applies that value to a one-element
		/// list holding UpgradeMarker.ShortcutCtrlShiftF8.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTailOperand3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __unique_f221429 = env.lookupVariable(WellKnownSymbols.z1220731);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound __unique_args221429;
			// The first call builds the list and stores it in the static
			// UpgradeMarker.PendingCompound181. Every later call, from any instance, passes that
			// same Compound until the field is set to null.
			if (UpgradeMarker.PendingCompound181 != null) __unique_args221429 = UpgradeMarker.PendingCompound181; else {			
				__unique_args221429 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeMarker.ShortcutCtrlShiftF8, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				UpgradeMarker.PendingCompound181 = __unique_args221429;			
			}
			// The null second argument means the called function gets no expression, only the
			// cached list.
			return __unique_f221429.apply(__unique_args221429, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Binding step for closureid 2. It returns a frame for a one-element list and the empty
		/// stream for anything else.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailArgument2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame __unique_frame_1221394 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((System.Object)exp == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((System.Object)exp.cdr == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				__unique_frame_1221394 = __unique_frame_1221394.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.z1220597, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return __unique_frame_1221394;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Used for closureid 2. It calls the value under z1220731 with a list holding
		/// UpgradeMarker.ShortcutCtrlShiftF7, cached in the static PendingCompound182.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTailOperand2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __unique_f221421 = env.lookupVariable(WellKnownSymbols.z1220731);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound __unique_args221421;
			if (UpgradeMarker.PendingCompound182 != null) __unique_args221421 = UpgradeMarker.PendingCompound182; else {			
				__unique_args221421 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeMarker.ShortcutCtrlShiftF7, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				UpgradeMarker.PendingCompound182 = __unique_args221421;			
			}
			return __unique_f221421.apply(__unique_args221421, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Binding step for closureid 1. It applies the same one-element test and the same z1220597
		/// binding as the other Bind methods.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailArgument1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame __unique_frame_1221388 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((System.Object)exp == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((System.Object)exp.cdr == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				__unique_frame_1221388 = __unique_frame_1221388.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.z1220597, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return __unique_frame_1221388;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Used for closureid 1. The list holds UpgradeMarker.ShortcutCtrlShiftF6 and is kept in
		/// the static PendingCompound183 after its first construction.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTailOperand1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __unique_f221413 = env.lookupVariable(WellKnownSymbols.z1220731);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound __unique_args221413;
			if (UpgradeMarker.PendingCompound183 != null) __unique_args221413 = UpgradeMarker.PendingCompound183; else {			
				__unique_args221413 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeMarker.ShortcutCtrlShiftF6, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				UpgradeMarker.PendingCompound183 = __unique_args221413;			
			}
			return __unique_f221413.apply(__unique_args221413, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Binding step for closureid 0. It succeeds only when args has exactly one element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailArgument0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame __unique_frame_1221382 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((System.Object)exp == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((System.Object)exp.cdr == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				__unique_frame_1221382 = __unique_frame_1221382.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.z1220597, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return __unique_frame_1221382;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Used for closureid 0. The list holds UpgradeMarker.ShortcutCtrlShiftF5 and is kept in
		/// the static PendingCompound184 after its first construction.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTailOperand0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __unique_f221405 = env.lookupVariable(WellKnownSymbols.z1220731);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound __unique_args221405;
			if (UpgradeMarker.PendingCompound184 != null) __unique_args221405 = UpgradeMarker.PendingCompound184; else {			
				__unique_args221405 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeMarker.ShortcutCtrlShiftF5, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				UpgradeMarker.PendingCompound184 = __unique_args221405;			
			}
			return __unique_f221405.apply(__unique_args221405, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// apply dispatches on this public, writable field, and cases exist only for 0 to 3.
		/// Assigning it later redirects the next apply to another pair.
		/// </summary>
		public int closureid = 0;
		public CdrClosureAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// When args is a one-element list, apply returns the chosen Apply step's result; otherwise
		/// it falls back on exp. For example, with closureid 0 and args (p), BindTailArgument0
		/// binds z1220597 to p, and ApplyTailOperand0 runs in this.env adjoined with that frame.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __unique_ret_val2 = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __unique_binding_result2 = null;
			bool __unique_condition2;

			// Any closureid outside 0 to 3 runs no case, so the binding result stays null. The
			// fallback check below then sees a value that is not the empty stream, and apply
			// returns null.
			switch (this.closureid)
			{
				case 3:
				{
					__unique_binding_result2 = this.BindTailArgument3(args, this.env, globals);
					// The empty stream is a single shared instance, so reference equality is the
					// test for failed binding.
					__unique_condition2 = (System.Object)__unique_binding_result2 == (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!__unique_condition2)
					{
						// The returned frame's head is cast to Frame and adjoined to this.env, and
						// ApplyTailOperand3 resolves z1220731 through that extended environment.
						__unique_ret_val2 = this.ApplyTailOperand3(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) __unique_binding_result2.getHead()), globals);
					}
					break;
				}
				case 2:
				{
					__unique_binding_result2 = this.BindTailArgument2(args, this.env, globals);
					__unique_condition2 = (System.Object)__unique_binding_result2 == (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!__unique_condition2)
					{
						__unique_ret_val2 = this.ApplyTailOperand2(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) __unique_binding_result2.getHead()), globals);
					}
					break;
				}
				case 1:
				{
					__unique_binding_result2 = this.BindTailArgument1(args, this.env, globals);
					__unique_condition2 = (System.Object)__unique_binding_result2 == (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!__unique_condition2)
					{
						__unique_ret_val2 = this.ApplyTailOperand1(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) __unique_binding_result2.getHead()), globals);
					}
					break;
				}
				case 0:
				{
					__unique_binding_result2 = this.BindTailArgument0(args, this.env, globals);
					__unique_condition2 = (System.Object)__unique_binding_result2 == (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!__unique_condition2)
					{
						__unique_ret_val2 = this.ApplyTailOperand0(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) __unique_binding_result2.getHead()), globals);
					}
					break;
				}
			}
			// This check runs after the switch. The fallback runs only when the chosen Bind step
			// returned the empty stream.
			__unique_condition2 = !((System.Object)__unique_binding_result2 == (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (!__unique_condition2)
			{
				// A reference match between exp and the symbol z1220619 makes the result the empty
				// stream.
				__unique_condition2 = !((System.Object)exp == (System.Object)WellKnownSymbols.z1220619);
				if (!__unique_condition2)
				{
					__unique_ret_val2 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// For any other SymbolAtom, exp is returned unchanged as the result.
					__unique_condition2 = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if (!__unique_condition2)
					{
						__unique_ret_val2 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp;
					}
					else
					{
						// Every other exp ends here with OutOfTheLanguageException, including a
						// null exp, since null neither equals z1220619 nor is a SymbolAtom.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			// The result is the Apply result, the empty stream, exp, or null for a closureid
			// without a case.
			return __unique_ret_val2;
		}
		/// <summary>
		/// The copy has the same closureid over the supplied env, so the same pair is dispatched
		/// against the new environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new CdrClosureAtom(this.closureid, env, null);
		}
	}
}
