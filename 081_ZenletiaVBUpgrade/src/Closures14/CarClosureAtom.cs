/*
 * Implements a closure atom whose apply accepts an argument list of exactly one element and, when
 * it gets one, calls a function found by name in its environment with a fixed one-element list.
 * The integer closureid is set at construction and kept by getcopy, and it picks one of four
 * BindHeadArgument/ApplyHeadOperand pairs. Each Bind method checks the shape of the arguments and,
 * on success, returns a frame that binds symbol z1220597 to the single element. apply adjoins that
 * frame to the closure's env and passes the extended environment to the matching Apply method.
 * When binding fails, apply derives its result from the exp parameter instead.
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
	/// Behaviour is fixed per instance by closureid. The environment reaches the ClosureAtom base
	/// through the constructor and is read back as this.env in apply.
	/// </summary>
	[Serializable] public class CarClosureAtom  :  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom     {
		/// <summary>
		/// Returns a Frame on success and KStream.theEmptyStream on failure, both typed as
		/// Flowable, so a caller must compare against the empty stream by reference before treating
		/// the result as a frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadArgument3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame starts empty, so the one binding added below is the only binding in a
			// successful result.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame __unique_frame_1221428 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The double negation reduces to exp != nil && exp.cdr == nil, meaning a list of
			// exactly one element. For example, (x) passes, nil fails on the first test, and (x y)
			// fails because its cdr is the non-nil list (y).
			if (!((System.Object)exp == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((System.Object)exp.cdr == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// Binds z1220597 to the lone element. The cast throws InvalidCastException if that
				// element is not a Flowable.
				__unique_frame_1221428 = __unique_frame_1221428.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.z1220597, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return __unique_frame_1221428;
			}
			else
			{
				// This empty stream is the failure signal. apply tests for it, skips
				// ApplyHeadOperand3 and runs its fallback.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// env is expected to already contain the frame from BindHeadArgument3. The method resolves
		/// z1220731 in it, applies that value to a one-element list holding
		/// UpgradeMarker.ShortcutShiftF11, and returns whatever that call yields.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyHeadOperand3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __unique_f221455 = env.lookupVariable(WellKnownSymbols.z1220731);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound __unique_args221455;
			// The list is built on the first call and stored in the static
			// UpgradeMarker.PendingCompound177. Later calls from any instance therefore pass the
			// same Compound object, and if the field is reset to null the next call builds a fresh
			// one.
			if (UpgradeMarker.PendingCompound177 != null) __unique_args221455 = UpgradeMarker.PendingCompound177; else {			
				__unique_args221455 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeMarker.ShortcutShiftF11, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				UpgradeMarker.PendingCompound177 = __unique_args221455;			
			}
			// exp is passed as null, so the called function receives only the argument list.
			return __unique_f221455.apply(__unique_args221455, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// This is the binding step for closureid 2, with the same one-element test and the same
		/// z1220597 binding as the other Bind methods.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadArgument2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame __unique_frame_1221420 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((System.Object)exp == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((System.Object)exp.cdr == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				__unique_frame_1221420 = __unique_frame_1221420.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.z1220597, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return __unique_frame_1221420;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Used for closureid 2. It applies the value under z1220731 to a one-element list holding
		/// UpgradeMarker.ShortcutShiftF1, cached in the static PendingCompound178.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyHeadOperand2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __unique_f221447 = env.lookupVariable(WellKnownSymbols.z1220731);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound __unique_args221447;
			if (UpgradeMarker.PendingCompound178 != null) __unique_args221447 = UpgradeMarker.PendingCompound178; else {			
				__unique_args221447 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeMarker.ShortcutShiftF1, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				UpgradeMarker.PendingCompound178 = __unique_args221447;			
			}
			return __unique_f221447.apply(__unique_args221447, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// This is the binding step for closureid 1. It returns a frame for a one-element list and
		/// the empty stream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadArgument1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame __unique_frame_1221414 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((System.Object)exp == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((System.Object)exp.cdr == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				__unique_frame_1221414 = __unique_frame_1221414.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.z1220597, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return __unique_frame_1221414;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Used for closureid 1. The argument list holds UpgradeMarker.ShortcutShiftDel and is
		/// cached in the static PendingCompound179 after the first call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyHeadOperand1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __unique_f221439 = env.lookupVariable(WellKnownSymbols.z1220731);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound __unique_args221439;
			if (UpgradeMarker.PendingCompound179 != null) __unique_args221439 = UpgradeMarker.PendingCompound179; else {			
				__unique_args221439 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeMarker.ShortcutShiftDel, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				UpgradeMarker.PendingCompound179 = __unique_args221439;			
			}
			return __unique_f221439.apply(__unique_args221439, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// This is the binding step for closureid 0. It succeeds only for a one-element list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadArgument0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame __unique_frame_1221408 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((System.Object)exp == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((System.Object)exp.cdr == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				__unique_frame_1221408 = __unique_frame_1221408.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.z1220597, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return __unique_frame_1221408;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Used for closureid 0. The argument list holds UpgradeMarker.ShortcutCtrlShiftF9 and is
		/// cached in the static PendingCompound180 after the first call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyHeadOperand0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __unique_f221431 = env.lookupVariable(WellKnownSymbols.z1220731);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound __unique_args221431;
			if (UpgradeMarker.PendingCompound180 != null) __unique_args221431 = UpgradeMarker.PendingCompound180; else {			
				__unique_args221431 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeMarker.ShortcutCtrlShiftF9, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				UpgradeMarker.PendingCompound180 = __unique_args221431;			
			}
			return __unique_f221431.apply(__unique_args221431, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Selects the Bind/Apply pair in apply, and only the values 0 to 3 have a case. The field
		/// is public and mutable, so changing it after construction changes which pair the next
		/// apply uses.
		/// </summary>
		public int closureid = 0;
		public CarClosureAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Returns the Apply method's result when args is a one-element list and otherwise falls
		/// back on exp. For example, with closureid 2 and args (a), BindHeadArgument2 returns a
		/// frame binding z1220597 to a, and ApplyHeadOperand2 then runs in this.env adjoined with
		/// that frame.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __unique_ret_val1 = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __unique_binding_result1 = null;
			bool __unique_condition1;

			// A closureid outside 0 to 3 matches no case and leaves the binding result null.
			// Because null is not the empty stream, the fallback below is skipped and apply
			// returns null.
			switch (this.closureid)
			{
				case 3:
				{
					__unique_binding_result1 = this.BindHeadArgument3(args, this.env, globals);
					// A reference comparison is enough here because failure is signalled by
					// returning the shared theEmptyStream instance itself.
					__unique_condition1 = (System.Object)__unique_binding_result1 == (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!__unique_condition1)
					{
						// The head of the returned value is cast to Frame and adjoined to
						// this.env. The resulting environment is what ApplyHeadOperand3 searches
						// for z1220731.
						__unique_ret_val1 = this.ApplyHeadOperand3(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) __unique_binding_result1.getHead()), globals);
					}
					break;
				}
				case 2:
				{
					__unique_binding_result1 = this.BindHeadArgument2(args, this.env, globals);
					__unique_condition1 = (System.Object)__unique_binding_result1 == (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!__unique_condition1)
					{
						__unique_ret_val1 = this.ApplyHeadOperand2(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) __unique_binding_result1.getHead()), globals);
					}
					break;
				}
				case 1:
				{
					__unique_binding_result1 = this.BindHeadArgument1(args, this.env, globals);
					__unique_condition1 = (System.Object)__unique_binding_result1 == (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!__unique_condition1)
					{
						__unique_ret_val1 = this.ApplyHeadOperand1(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) __unique_binding_result1.getHead()), globals);
					}
					break;
				}
				case 0:
				{
					__unique_binding_result1 = this.BindHeadArgument0(args, this.env, globals);
					__unique_condition1 = (System.Object)__unique_binding_result1 == (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!__unique_condition1)
					{
						__unique_ret_val1 = this.ApplyHeadOperand0(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) __unique_binding_result1.getHead()), globals);
					}
					break;
				}
			}
			// This runs after whichever case ran. It is true here only when binding failed, since
			// each case sets the result only on success.
			__unique_condition1 = !((System.Object)__unique_binding_result1 == (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (!__unique_condition1)
			{
				// exp is compared by reference with the symbol z1220619, and a match yields the
				// empty stream.
				__unique_condition1 = !((System.Object)exp == (System.Object)WellKnownSymbols.z1220619);
				if (!__unique_condition1)
				{
					__unique_ret_val1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Any other SymbolAtom becomes the result itself.
					__unique_condition1 = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if (!__unique_condition1)
					{
						__unique_ret_val1 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp;
					}
					else
					{
						// Every remaining exp raises this exception, including a non-symbol value
						// and a null exp, because null is neither z1220619 nor a SymbolAtom.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			// Holds the Apply result, the empty stream, exp itself, or null when closureid had no
			// case.
			return __unique_ret_val1;
		}
		/// <summary>
		/// The copy keeps closureid but uses the given env, so the same Bind/Apply pair runs
		/// against the new environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new CarClosureAtom(this.closureid, env, null);
		}
	}
}
