/*
 * Implements a closure that runs one of four bodies chosen by closureid. apply hands the argument
 * list to the matching BuildFrame method, which accepts exactly one argument and binds it to
 * SymbolCatalog.X. The captured environment, extended with that frame, goes to the matching Apply
 * method. Each body calls whatever SymbolCatalog.ColonId names there with a one-element list
 * holding a VbNameMappings text value, which is built once and cached in a static VbNameMappings
 * field. When the arguments do not fit, apply falls back on its exp parameter.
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
	public class StreamHeadClosure : ClosureAtom
	{
		/// <summary>
		/// Returns a Frame on success or KStream.theEmptyStream as the rejection marker, and apply
		/// tells the two apart by reference. For (a) the cdr is nil and X is bound to a; for () or
		/// (a b) the test fails.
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
		/// env is the closure's environment plus the X frame. The result of calling ColonId, with
		/// null passed as its exp, becomes apply's result.
		/// </summary>
		public Flowable Apply3(Environment env, Globals globals) {
			Flowable procedure = env.lookupVariable(SymbolCatalog.ColonId);
			Compound args;
			// The list is built on the first call and stored in PendingCompound52, so every later
			// call, from any instance, passes that same Compound.
			if(VbNameMappings.PendingCompound52 != null)
				args = VbNameMappings.PendingCompound52;
			else {
				args = new Compound(VbNameMappings.FileAttributeArchiveText, Compound.nil);
				VbNameMappings.PendingCompound52 = args;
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
		/// Works as Apply3 does, with FileAttributeDirectoryText cached in PendingCompound53.
		/// </summary>
		public Flowable Apply2(Environment env, Globals globals) {
			Flowable procedure = env.lookupVariable(SymbolCatalog.ColonId);
			Compound args;
			if(VbNameMappings.PendingCompound53 != null)
				args = VbNameMappings.PendingCompound53;
			else {
				args = new Compound(VbNameMappings.FileAttributeDirectoryText, Compound.nil);
				VbNameMappings.PendingCompound53 = args;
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
		/// Works as Apply3 does, with FileAttributeSystemText cached in PendingCompound55.
		/// </summary>
		public Flowable Apply1(Environment env, Globals globals) {
			Flowable procedure = env.lookupVariable(SymbolCatalog.ColonId);
			Compound args;
			if(VbNameMappings.PendingCompound55 != null)
				args = VbNameMappings.PendingCompound55;
			else {
				args = new Compound(VbNameMappings.FileAttributeSystemText, Compound.nil);
				VbNameMappings.PendingCompound55 = args;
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
		/// Works as Apply3 does, with FileAttributeHiddenText cached in PendingCompound56.
		/// </summary>
		public Flowable Apply0(Environment env, Globals globals) {
			Flowable procedure = env.lookupVariable(SymbolCatalog.ColonId);
			Compound args;
			if(VbNameMappings.PendingCompound56 != null)
				args = VbNameMappings.PendingCompound56;
			else {
				args = new Compound(VbNameMappings.FileAttributeHiddenText, Compound.nil);
				VbNameMappings.PendingCompound56 = args;
			}
			return procedure.apply(args, null, globals);
		} //Apply0
		public int closureid = 0;
		/// <summary>
		/// Only the environment (passed to the base) and the id are kept; globals is not stored.
		/// </summary>
		public StreamHeadClosure(int cid, Environment env, Globals globals):base(env) {
			this.closureid = cid;
		} //ctor
		/// <summary>
		/// An id outside 0 to 3 matches no case, so args_evaluated stays null, the fallback below
		/// is skipped and apply returns null.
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
			// Reached only when the builder rejected the arguments. If exp is CallxOperator the
			// result is the empty stream, any other SymbolAtom is returned as it is, and anything
			// else, null included, raises OutOfTheLanguageException.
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
		/// The constructor ignores globals, so the copy differs from this closure only in its
		/// environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new StreamHeadClosure(this.closureid, env, null);
		}
	}
}
