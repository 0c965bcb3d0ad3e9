/*
 * Two closure types each pick one of four branches by their closureid and apply a procedure from
 * the environment to a fixed constant. apply first checks that the call received exactly one
 * argument. If it did, it binds that argument in a new frame, adjoins the frame to the closure's
 * environment and looks up the procedure there. It then applies the procedure to a one-element
 * list holding a constant from VbConstantMappings. Each list is built on first use and kept in a
 * static VbConstantMappings slot, so all instances and copies share it. If the argument count is
 * wrong, the exp argument decides the result.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade;

namespace Zenletia.VBUpgrade.ClosureAtoms {
	
	/// <summary>
	/// Maps closureid 3, 2, 1 and 0 to VbVariantDoubleType, VbVariantDateType,
	/// NetScrollBarsVertical and NetScrollBarsNone, which are the constants handed to the looked-up
	/// procedure.
	/// </summary>
	[System.Serializable]
	public class FirstBindingClosure: ClosureAtom {
		
		/// <summary>
		/// Accepts only a one-element argument list: (x) yields a frame binding ArgumentSymbol to
		/// x, while () or (x y) yields KStream.theEmptyStream. apply uses that stream as a no-match
		/// sentinel.
		/// </summary>
		public Flowable BindFrame3(Compound exp, Environment env, Globals globals) {
			Frame binds = PairFrame.nil;
			
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
				binds = binds.addBinding(new Binding(SymbolNames.ArgumentSymbol, (Flowable) exp.car));
				return binds;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The bound argument is not read here; only ProcedureSymbol is looked up, in the
		/// environment apply built with the new frame in front.
		/// </summary>
		public Flowable ApplyCached3(Environment env, Globals globals) {
			Flowable proc = env.lookupVariable(SymbolNames.ProcedureSymbol);
			
			// The first call builds the list and stores it in the static slot, and later calls
			// from any instance reuse that same object.
			Compound compexp = VbConstantMappings.ReservedCompound083;
			if (compexp == null) {
				compexp = new Compound((Sexp) VbConstantMappings.VbVariantDoubleType, (Compound) Compound.nil);
				VbConstantMappings.ReservedCompound083 = compexp;
			}
			// The procedure gets a null exp, so its own no-match handling, if reached, sees null
			// rather than a symbol.
			return proc.apply(compexp, (Flowable) null, globals);
		}
		/// <summary>
		/// Same one-argument check as BindFrame3, feeding ApplyCached2.
		/// </summary>
		public Flowable BindFrame2(Compound exp, Environment env, Globals globals) {
			Frame binds = PairFrame.nil;
			
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
				binds = binds.addBinding(new Binding(SymbolNames.ArgumentSymbol, (Flowable) exp.car));
				return binds;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same as ApplyCached3 but passes the VbVariantDateType constant, cached in
		/// ReservedCompound084.
		/// </summary>
		public Flowable ApplyCached2(Environment env, Globals globals) {
			Flowable proc = env.lookupVariable(SymbolNames.ProcedureSymbol);
			
			Compound compexp = VbConstantMappings.ReservedCompound084;
			if (compexp == null) {
				compexp = new Compound((Sexp) VbConstantMappings.VbVariantDateType, (Compound) Compound.nil);
				VbConstantMappings.ReservedCompound084 = compexp;
			}
			return proc.apply(compexp, (Flowable) null, globals);
		}
		/// <summary>
		/// Same one-argument check, feeding ApplyCached1.
		/// </summary>
		public Flowable BindFrame1(Compound exp, Environment env, Globals globals) {
			Frame binds = PairFrame.nil;
			
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
				binds = binds.addBinding(new Binding(SymbolNames.ArgumentSymbol, (Flowable) exp.car));
				return binds;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes NetScrollBarsVertical, cached in ReservedCompound047.
		/// </summary>
		public Flowable ApplyCached1(Environment env, Globals globals) {
			Flowable proc = env.lookupVariable(SymbolNames.ProcedureSymbol);
			
			Compound compexp = VbConstantMappings.ReservedCompound047;
			if (compexp == null) {
				compexp = new Compound((Sexp) VbConstantMappings.NetScrollBarsVertical, (Compound) Compound.nil);
				VbConstantMappings.ReservedCompound047 = compexp;
			}
			return proc.apply(compexp, (Flowable) null, globals);
		}
		/// <summary>
		/// Same one-argument check, feeding ApplyCached0.
		/// </summary>
		public Flowable BindFrame0(Compound exp, Environment env, Globals globals) {
			Frame binds = PairFrame.nil;
			
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
				binds = binds.addBinding(new Binding(SymbolNames.ArgumentSymbol, (Flowable) exp.car));
				return binds;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes NetScrollBarsNone, cached in ReservedCompound048.
		/// </summary>
		public Flowable ApplyCached0(Environment env, Globals globals) {
			Flowable proc = env.lookupVariable(SymbolNames.ProcedureSymbol);
			
			Compound compexp = VbConstantMappings.ReservedCompound048;
			if (compexp == null) {
				compexp = new Compound((Sexp) VbConstantMappings.NetScrollBarsNone, (Compound) Compound.nil);
				VbConstantMappings.ReservedCompound048 = compexp;
			}
			return proc.apply(compexp, (Flowable) null, globals);
		}
		/// <summary>
		/// Only 0 to 3 have a branch in apply; any other value matches no case.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored or read.
		/// </summary>
		public FirstBindingClosure(int cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}

		/// <summary>
		/// The exp parameter is not evaluated; it is only used as a fallback when the argument list
		/// does not have exactly one element.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable val = null;

			Flowable efval0 = null;

			#pragma warning disable 162
			// With an unmatched closureid, efval0 stays null, which is not the sentinel, so apply
			// returns null without checking exp.
			switch (closureid) {
			case 3:
				efval0 = BindFrame3(args, env, globals);


				// The check is a reference comparison against the single shared empty-stream
				// instance.
				if (efval0!=KStream.theEmptyStream) { {
					val = ApplyCached3(env.adjoin((Frame) efval0.getHead()), globals);
				} }



				break;
			case 2:
				efval0 = BindFrame2(args, env, globals);


				if (efval0!=KStream.theEmptyStream) { {
					val = ApplyCached2(env.adjoin((Frame) efval0.getHead()), globals);
				} }



				break;
			case 1:
				efval0 = BindFrame1(args, env, globals);


				if (efval0!=KStream.theEmptyStream) { {
					val = ApplyCached1(env.adjoin((Frame) efval0.getHead()), globals);
				} }



				break;
			case 0:
				efval0 = BindFrame0(args, env, globals);


				if (efval0!=KStream.theEmptyStream) { {
					val = ApplyCached0(env.adjoin((Frame) efval0.getHead()), globals);
				} }


				break;
			}
			#pragma warning restore 162

			

			// Reached only when binding failed, for example when apply is called with two
			// arguments.
			if (efval0==KStream.theEmptyStream) {
			
			// FailSymbol turns the mismatch into an empty result stream.
			if (exp == SymbolNames.FailSymbol) {
				val = KStream.theEmptyStream;
			} else if (exp is SymbolAtom) {
				// Any other symbol is passed back unchanged as the result.
				val = exp;
			} else {
				// A non-symbol exp, including null, falls to this branch and raises
				// OutOfTheLanguageException.
				throw new OutOfTheLanguageException(exp);
			}
			}
			return val;
	}

		/// <summary>
		/// The copy keeps the branch choice but closes over the given environment; passing null for
		/// globals is harmless because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env){
			return new FirstBindingClosure(closureid, env, null);
		}
	}
	
	/// <summary>
	/// Same dispatch as FirstBindingClosure, with ids 3 to 0 mapped to NetScrollBarsHorizontal,
	/// NetScrollBarsBoth, NetDragScroll and NetDragNone, cached in ReservedCompound049 to 052.
	/// </summary>
	[System.Serializable]
	public class AltBindingClosure: ClosureAtom {
		
		/// <summary>
		/// Returns a frame for exactly one argument and the empty-stream sentinel otherwise.
		/// </summary>
		public Flowable AltBindFrame3(Compound exp, Environment env, Globals globals) {
			Frame binds = PairFrame.nil;
			
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
				binds = binds.addBinding(new Binding(SymbolNames.ArgumentSymbol, (Flowable) exp.car));
				return binds;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Looks up ProcedureSymbol and applies it to a cached one-element list holding
		/// NetScrollBarsHorizontal.
		/// </summary>
		public Flowable AltApplyCached3(Environment env, Globals globals) {
			Flowable proc = env.lookupVariable(SymbolNames.ProcedureSymbol);
			
			Compound compexp = VbConstantMappings.ReservedCompound049;
			if (compexp == null) {
				compexp = new Compound((Sexp) VbConstantMappings.NetScrollBarsHorizontal, (Compound) Compound.nil);
				VbConstantMappings.ReservedCompound049 = compexp;
			}
			return proc.apply(compexp, (Flowable) null, globals);
		}
		public Flowable AltBindFrame2(Compound exp, Environment env, Globals globals) {
			Frame binds = PairFrame.nil;
			
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
				binds = binds.addBinding(new Binding(SymbolNames.ArgumentSymbol, (Flowable) exp.car));
				return binds;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Uses the NetScrollBarsBoth constant.
		/// </summary>
		public Flowable AltApplyCached2(Environment env, Globals globals) {
			Flowable proc = env.lookupVariable(SymbolNames.ProcedureSymbol);
			
			Compound compexp = VbConstantMappings.ReservedCompound050;
			if (compexp == null) {
				compexp = new Compound((Sexp) VbConstantMappings.NetScrollBarsBoth, (Compound) Compound.nil);
				VbConstantMappings.ReservedCompound050 = compexp;
			}
			return proc.apply(compexp, (Flowable) null, globals);
		}
		public Flowable AltBindFrame1(Compound exp, Environment env, Globals globals) {
			Frame binds = PairFrame.nil;
			
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
				binds = binds.addBinding(new Binding(SymbolNames.ArgumentSymbol, (Flowable) exp.car));
				return binds;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Uses the NetDragScroll constant.
		/// </summary>
		public Flowable AltApplyCached1(Environment env, Globals globals) {
			Flowable proc = env.lookupVariable(SymbolNames.ProcedureSymbol);
			
			Compound compexp = VbConstantMappings.ReservedCompound051;
			if (compexp == null) {
				compexp = new Compound((Sexp) VbConstantMappings.NetDragScroll, (Compound) Compound.nil);
				VbConstantMappings.ReservedCompound051 = compexp;
			}
			return proc.apply(compexp, (Flowable) null, globals);
		}
		public Flowable AltBindFrame0(Compound exp, Environment env, Globals globals) {
			Frame binds = PairFrame.nil;
			
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
				binds = binds.addBinding(new Binding(SymbolNames.ArgumentSymbol, (Flowable) exp.car));
				return binds;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Uses the NetDragNone constant.
		/// </summary>
		public Flowable AltApplyCached0(Environment env, Globals globals) {
			Flowable proc = env.lookupVariable(SymbolNames.ProcedureSymbol);
			
			Compound compexp = VbConstantMappings.ReservedCompound052;
			if (compexp == null) {
				compexp = new Compound((Sexp) VbConstantMappings.NetDragNone, (Compound) Compound.nil);
				VbConstantMappings.ReservedCompound052 = compexp;
			}
			return proc.apply(compexp, (Flowable) null, globals);
		}
		public int closureid = 0;
		public AltBindingClosure(int cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}

		/// <summary>
		/// Follows the same control flow as FirstBindingClosure.apply, including the null result
		/// for ids outside 0 to 3.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable val = null;

			Flowable efval0 = null;

			#pragma warning disable 162
			switch (closureid) {
			case 3:
				efval0 = AltBindFrame3(args, env, globals);


				if (efval0!=KStream.theEmptyStream) { {
					val = AltApplyCached3(env.adjoin((Frame) efval0.getHead()), globals);
				} }



				break;
			case 2:
				efval0 = AltBindFrame2(args, env, globals);


				if (efval0!=KStream.theEmptyStream) { {
					val = AltApplyCached2(env.adjoin((Frame) efval0.getHead()), globals);
				} }



				break;
			case 1:
				efval0 = AltBindFrame1(args, env, globals);


				if (efval0!=KStream.theEmptyStream) { {
					val = AltApplyCached1(env.adjoin((Frame) efval0.getHead()), globals);
				} }



				break;
			case 0:
				efval0 = AltBindFrame0(args, env, globals);


				if (efval0!=KStream.theEmptyStream) { {
					val = AltApplyCached0(env.adjoin((Frame) efval0.getHead()), globals);
				} }


				break;
			}
			#pragma warning restore 162

			

			// Handles FailSymbol, other symbols and non-symbols the same way as the first class.
			if (efval0==KStream.theEmptyStream) {
			
			if (exp == SymbolNames.FailSymbol) {
				val = KStream.theEmptyStream;
			} else if (exp is SymbolAtom) {
				val = exp;
			} else {
				throw new OutOfTheLanguageException(exp);
			}
			}
			return val;
	}

		/// <summary>
		/// Keeps the closureid and rebinds the copy to the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env){
			return new AltBindingClosure(closureid, env, null);
		}
	}
}
