/*
 * Implements a four-way closure: closureid picks which BuildFrame and Apply pair handles a call.
 * The BuildFrame step accepts only a one-element argument list and binds that element to
 * SymbolCatalog.X in a fresh frame. apply adjoins the frame to the captured environment and runs
 * the body in it. Each body calls the procedure bound to SymbolCatalog.ColonId with a single
 * VbNameMappings text value, whose list is lazily built and kept in a static VbNameMappings field.
 * A rejected argument list makes apply return the empty stream or exp, or throw, depending on exp.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq {
	[Serializable()]
	public class StreamTailClosure : ClosureAtom
	{
		/// <summary>
		/// On a match the Frame itself is returned; otherwise KStream.theEmptyStream signals
		/// rejection. For example, (x) binds X to x, while () and (x y) are rejected.
		/// </summary>
		public Flowable BuildFrame3(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if ((exp != Compound.nil && exp.cdr == Compound.nil)) {
				frame = frame.addBinding(new Binding(SymbolCatalog.X, (Flowable) exp.car));
				return frame;
			} else {
				return KStream.theEmptyStream;
			}
		} //BuildFrame3
		/// <summary>
		/// Runs in the closure's environment extended by the X frame. The value of applying
		/// ColonId, with a null exp, is passed straight back through apply.
		/// </summary>
		public Flowable Apply3(Environment env, Globals globals) {
			Flowable procedure = env.lookupVariable(SymbolCatalog.ColonId);
			Compound args;
			// The first call creates the list and stores it in PendingCompound57; after that,
			// every instance reuses that one Compound.
			if(VbNameMappings.PendingCompound57 != null)
				args = VbNameMappings.PendingCompound57;
			else {
				args = new Compound(VbNameMappings.FileAttributeReadOnlyText, Compound.nil);
				VbNameMappings.PendingCompound57 = args;
			}
			return procedure.apply(args, null, globals);
		} //Apply3
		public Flowable BuildFrame2(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if ((exp != Compound.nil && exp.cdr == Compound.nil)) {
				frame = frame.addBinding(new Binding(SymbolCatalog.X, (Flowable) exp.car));
				return frame;
			} else {
				return KStream.theEmptyStream;
			}
		} //BuildFrame2
		/// <summary>
		/// Works as Apply3 does, but passes FileAttributeNormalText, cached in PendingCompound58.
		/// </summary>
		public Flowable Apply2(Environment env, Globals globals) {
			Flowable procedure = env.lookupVariable(SymbolCatalog.ColonId);
			Compound args;
			if(VbNameMappings.PendingCompound58 != null)
				args = VbNameMappings.PendingCompound58;
			else {
				args = new Compound(VbNameMappings.FileAttributeNormalText, Compound.nil);
				VbNameMappings.PendingCompound58 = args;
			}
			return procedure.apply(args, null, globals);
		} //Apply2
		public Flowable BuildFrame1(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if ((exp != Compound.nil && exp.cdr == Compound.nil)) {
				frame = frame.addBinding(new Binding(SymbolCatalog.X, (Flowable) exp.car));
				return frame;
			} else {
				return KStream.theEmptyStream;
			}
		} //BuildFrame1
		/// <summary>
		/// Works as Apply3 does, but passes ProcessWindowMinimizedText, cached in
		/// PendingCompound60.
		/// </summary>
		public Flowable Apply1(Environment env, Globals globals) {
			Flowable procedure = env.lookupVariable(SymbolCatalog.ColonId);
			Compound args;
			if(VbNameMappings.PendingCompound60 != null)
				args = VbNameMappings.PendingCompound60;
			else {
				args = new Compound(VbNameMappings.ProcessWindowMinimizedText, Compound.nil);
				VbNameMappings.PendingCompound60 = args;
			}
			return procedure.apply(args, null, globals);
		} //Apply1
		public Flowable BuildFrame0(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if ((exp != Compound.nil && exp.cdr == Compound.nil)) {
				frame = frame.addBinding(new Binding(SymbolCatalog.X, (Flowable) exp.car));
				return frame;
			} else {
				return KStream.theEmptyStream;
			}
		} //BuildFrame0
		/// <summary>
		/// Works as Apply3 does, but passes ProcessWindowNormalText, cached in PendingCompound61.
		/// </summary>
		public Flowable Apply0(Environment env, Globals globals) {
			Flowable procedure = env.lookupVariable(SymbolCatalog.ColonId);
			Compound args;
			if(VbNameMappings.PendingCompound61 != null)
				args = VbNameMappings.PendingCompound61;
			else {
				args = new Compound(VbNameMappings.ProcessWindowNormalText, Compound.nil);
				VbNameMappings.PendingCompound61 = args;
			}
			return procedure.apply(args, null, globals);
		} //Apply0
		public int closureid = 0;
		/// <summary>
		/// globals is discarded; the base class receives env, and cid is stored as closureid.
		/// </summary>
		public StreamTailClosure(int cid, Environment env, Globals globals):base(env) {
			this.closureid = cid;
		} //ctor
		/// <summary>
		/// If closureid is not 0 to 3, no case runs, args_evaluated remains null and null is
		/// returned without reaching the fallback.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable ret = null, args_evaluated = null;
			switch (this.closureid) {
				case 3: args_evaluated = BuildFrame3(args, this.env, globals);
					if (args_evaluated != KStream.theEmptyStream) { ret = Apply3(this.env.adjoin((Frame) args_evaluated.getHead()), globals); }
					break;
				case 2: args_evaluated = BuildFrame2(args, this.env, globals);
					if (args_evaluated != KStream.theEmptyStream) { ret = Apply2(this.env.adjoin((Frame) args_evaluated.getHead()), globals); }
					break;
				case 1: args_evaluated = BuildFrame1(args, this.env, globals);
					if (args_evaluated != KStream.theEmptyStream) { ret = Apply1(this.env.adjoin((Frame) args_evaluated.getHead()), globals); }
					break;
				case 0: args_evaluated = BuildFrame0(args, this.env, globals);
					if (args_evaluated != KStream.theEmptyStream) { ret = Apply0(this.env.adjoin((Frame) args_evaluated.getHead()), globals); }
					break;
			}
			// Taken only after a rejected argument list. If exp is CallxOperator the result is the
			// empty stream; a SymbolAtom is returned unchanged; any other exp, including null,
			// throws OutOfTheLanguageException.
			if (args_evaluated == KStream.theEmptyStream){
				if (exp == SymbolCatalog.CallxOperator) {
					ret = KStream.theEmptyStream;
				} else {
					if (exp is SymbolAtom) {
						ret = exp;
					} else {
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return ret;
		}
		/// <summary>
		/// Keeps closureid and swaps in the given environment; passing null for globals is harmless
		/// because the constructor does not use it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new StreamTailClosure(this.closureid, env, null);
		}
	}
}
