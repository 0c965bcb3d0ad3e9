/*
 * Three ClosureAtom subclasses translate uses of a masked-edit control into map expressions. Each
 * apply checks that exactly one argument was given and binds it in a new frame. It then adjoins
 * that frame to the closure's captured environment and looks up helper functions by symbol in the
 * result. It builds their argument lists with crossCons and returns what the last helper call
 * returns. MsMask_MaskedBox combines three EPair results through Extend. The other two classes
 * build a segment and pass it to a helper function, then apply the function that helper returns to
 * the bound argument.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps {
	[Serializable]
	public class MsMask_MaskedBox: ClosureAtom {
		/// <summary> 
		///		.ctor
		///</summary>
		public MsMask_MaskedBox(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {
		}
		/// <summary>
		/// Builds three pairs and passes them to Extend: the ActiveX-to-intrinsic pair with the
		/// MaskedTextBox type name, the INHERITANCE pair with TypeType of the extender name, and
		/// the TYPEMAPS pair with ConstructorKeyword applied to the type name.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			// The local env is still null at this point, and the binder does not use it. The
			// binder returns either a frame or the shared empty-stream object, which the next line
			// compares by reference.
			Flowable i_0 = BindMaskedBoxArgument(args, env, globals);
			if (i_0 == KStream.theEmptyStream) {
				throw new Exception("Map out the language");
			}
			// Later lookups go through this extended environment, so they see the new argument
			// binding along with everything the closure captured.
			env = this.env.adjoin((Frame) i_0.getHead());
			Flowable declareadd = env.lookupVariable(SymbolCatalog.Extend);
			Flowable declareaddarg1 = env.lookupVariable(
					SymbolCatalog.EPair);
			// Built on the first call and stored in a static field. Later calls pass the same list
			// object to EPair.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound declareaddarg2 = ((MappingSymbols.MappingCache31 != null) ? MappingSymbols.MappingCache31 : MappingSymbols.MappingCache31 = new Compound(MappingSymbols.ActiveXToIntrinsicKey,new Compound(MappingSymbols.MaskedTextBoxTypeName, Compound.nil)));
			Flowable declareaddarg3 = declareaddarg1.apply(declareaddarg2, null, 
					globals);
			Flowable declareset = env.lookupVariable(SymbolCatalog.EPair);
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp declaresetarg1 = MappingSymbols.InheritanceKey;
			Flowable declaresetarg2 = env.lookupVariable(SymbolCatalog.TypeType);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound declaresetarg3 = ((MappingSymbols.MappingCache30 != null) ? MappingSymbols.MappingCache30 : MappingSymbols.MappingCache30 = new Compound(MappingSymbols.VbControlExtenderIntrinsicKey, Compound.nil));
			Flowable declaresetarg4 = declaresetarg2.apply(declaresetarg3, null, globals);
			// Makes the two-element list (INHERITANCE typeResult), which ends in Compound.nil.
			Compound declaresetarg5 = declaresetarg1.crossCons(declaresetarg4.crossCons(Compound.nil));
			Flowable declaresetarg6 = declareset.apply(declaresetarg5, null, globals);
			Flowable declareadd1 = env.lookupVariable(SymbolCatalog.EPair);
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp declareadd1arg2 = MappingSymbols.TypeMapsKey;
			Flowable declareadd1arg3 = env.lookupVariable(SymbolCatalog.ConstructorKeyword);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound declareadd1arg4 = ((MappingSymbols.MappingCache29 != null) ? MappingSymbols.MappingCache29 : MappingSymbols.MappingCache29 = new Compound(MappingSymbols.MaskedTextBoxTypeName,Compound.nil));
			Flowable declareadd1arg5 = declareadd1arg3.apply(declareadd1arg4, null, globals);
			Compound declareadd1arg6 = declareadd1arg2.crossCons(declareadd1arg5.crossCons(Compound.nil));
			Flowable declareadd1arg7 = declareadd1.apply(declareadd1arg6, null, globals);
			// The order sets Extend's argument order: active-x pair, inheritance pair, then
			// type-maps pair.
			Compound declareadd1arg8 = declareaddarg3.crossCons(declaresetarg6.crossCons(declareadd1arg7.crossCons(Compound.nil)));
			return declareadd.apply(declareadd1arg8, null, globals);
		}
		/// <summary>
		/// Accepts only a one-element list. For (a), x is bound to a. For () or (a b), it returns
		/// the empty stream, and apply then throws.
		/// </summary>
		public Flowable BindMaskedBoxArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {Frame frame1 = PairFrame.nil; if (!( ((exp == Compound.nil) || (exp.cdr != Compound.nil)))) { frame1 = frame1.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable) exp.car)); return frame1; }
 else { return KStream.theEmptyStream; }
		}
	}
	[Serializable]
	public class MsMask_MaskedBox_AboutBox: ClosureAtom {
		/// <summary> 
		///		.ctor
		///</summary>
		public MsMask_MaskedBox_AboutBox(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {
		}
		/// <summary>
		/// Applies Segment to the AboutBox key and passes the result to the not-upgraded logging
		/// helper. It then applies the function that helper returns to a one-element list holding
		/// the bound argument e.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			Flowable i_0 = BindAboutBoxArgument(args, env, globals);
			if (i_0 == KStream.theEmptyStream) {
				throw new Exception("Map out the language");
			}
			env = this.env.adjoin((Frame) i_0.getHead());
			Flowable invokeunforms = env.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc);
			Flowable invokeunformsarg1 = env.lookupVariable(SymbolCatalog.Segment);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound invokeunformsarg2 = ((MappingSymbols.MappingCache28 != null) ? MappingSymbols.MappingCache28 : MappingSymbols.MappingCache28 = new Compound(MappingSymbols.AboutBoxKey, Compound.nil));
			Flowable invokeunformsarg3 = invokeunformsarg1.apply(invokeunformsarg2, null, globals);
			// Appends nil to turn the segment result into the Compound argument list that apply
			// needs.
			Compound invokeunformsarg5 = invokeunformsarg3.crossAppend(Compound.nil);
			Flowable invokeunformsarg6 = invokeunforms.apply(invokeunformsarg5, null, globals);
			return invokeunformsarg6.apply(env.lookupVariable(SymbolCatalog.ESymbol).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Uses the same one-argument check as the masked-box binder, but binds the symbol ESymbol
		/// instead of x.
		/// </summary>
		public Flowable BindAboutBoxArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {Frame frame1 = PairFrame.nil; if (!( ((exp == Compound.nil) || (exp.cdr != Compound.nil)))) { frame1 = frame1.addBinding(new Binding(SymbolCatalog.ESymbol, (Flowable) exp.car)); return frame1; }
 else { return KStream.theEmptyStream; }
		}
	}
	[Serializable]
	public class MSMask_MaskEdBox_Mask: ClosureAtom {
		/// <summary> 
		///		.ctor
		///</summary>
		public MSMask_MaskEdBox_Mask(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {
		}
		/// <summary>
		/// Builds a segment from the Mask key and the value StringType returns, then passes it to
		/// StandardFieldOptions. The function that call returns is then applied to the bound
		/// argument e.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			Flowable i_0 = BindMaskEdBoxArgument(args, env, globals);
			if (i_0 == KStream.theEmptyStream) {
				throw new Exception("Map out the language");
			}
			env = this.env.adjoin((Frame) i_0.getHead());
			Flowable invokeunforms = env.lookupVariable(SymbolCatalog.StandardFieldOptions);
			Flowable invokeunformsarg1 = env.lookupVariable(SymbolCatalog.Segment);
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp invokeunformsarg2 = MappingSymbols.MaskKey;
			Flowable invokeunformsarg3 = env.lookupVariable(SymbolCatalog.StringType);
			// StringType is called with an empty argument list, and its result becomes the second
			// element of the segment list.
			Flowable invokeunformsarg4 = invokeunformsarg3.apply(Compound.nil, null, globals);
			Compound invokeunformsarg5 = invokeunformsarg2.crossCons(invokeunformsarg4.crossCons(Compound.nil));
			Flowable invokeunformsarg6 = invokeunformsarg1.apply(invokeunformsarg5, null, globals);
			Compound invokeunformsarg7 = invokeunformsarg6.crossAppend(Compound.nil);
			Flowable invokeunformsarg8 = invokeunforms.apply(invokeunformsarg7, null, globals);
			return invokeunformsarg8.apply(env.lookupVariable(SymbolCatalog.ESymbol).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// An argument list with any count other than one gives the empty stream. For example, (m1
		/// m2) is rejected, while (m1) binds e to m1.
		/// </summary>
		public Flowable BindMaskEdBoxArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {Frame frame1 = PairFrame.nil; if (!( ((exp == Compound.nil) || (exp.cdr != Compound.nil)))) { frame1 = frame1.addBinding(new Binding(SymbolCatalog.ESymbol, (Flowable) exp.car)); return frame1; }
 else { return KStream.theEmptyStream; }
		}
	}
}
