/*
 * Dispatches on a numeric id like CarBindingClosure, with four one-argument procedures whose
 * bodies all apply the environment's constructor variable to a cached one-element list naming a
 * type atom. apply checks the argument count through the id's binder, adjoins the frame binding X,
 * then runs the body; on a wrong count it falls back on exp. Ids 3 and 1 use the list built from
 * SystemDrawingImageName, id 2 uses SystemDrawingColorName and id 0 SystemDrawingIconName. The
 * lists sit in static TypeNameAtoms fields that CarBindingClosure also uses.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.Closures10 {
	[System.Serializable()]
	public class CarBindingClosureVariant: ClosureAtom {
		/// <summary>
		/// Selects the case in apply. A value outside 0 to 3 makes apply return null without
		/// checking the arguments.
		/// </summary>
		public System.Int32 closureid = 0;
		public CarBindingClosureVariant (System.Int32 cid, Environment env, Globals globals): base (env) {
			this.closureid = cid;
		}
		
		
		/// <summary>
		/// For a one-element args list, returns the body's result. Otherwise it returns the empty
		/// stream for the call-X operator symbol, exp itself for any other symbol, or throws
		/// OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply (Compound args, Flowable exp, Globals globals) {
			Flowable returnValue = null;
			Flowable bindings = null;
			switch (this.closureid) {
				case 3: 
					bindings = this.BindFirstArgumentVariant(args, this.env, globals);
					if (!(bindings == KStream.theEmptyStream)) {
						// The new frame holds only X, so the constructor lookup in the body has to
						// resolve through the captured environment beneath it.
						returnValue = this.ApplyCachedListVariant(this.env.adjoin((Frame) bindings.getHead()), globals);
					}
					break;
				case 2: 
					bindings = this.BindFirstArgumentVariantCopy(args, this.env, globals);
					if (!(bindings == KStream.theEmptyStream)) {
						returnValue = this.ApplyCachedListVariantAlt(this.env.adjoin((Frame) bindings.getHead()), globals);
					}
					break;
				case 1: 
					bindings = this.BindFirstArgumentVariantAlt(args, this.env, globals);
					if (!(bindings == KStream.theEmptyStream)) {
						returnValue = this.ApplyCachedListVariantAlt2(this.env.adjoin((Frame) bindings.getHead()), globals);
					}
					break;
				case 0: 
					bindings = this.BindFirstArgumentVariantAlt2(args, this.env, globals);
					if (!(bindings == KStream.theEmptyStream)) {
						returnValue = this.ApplyCachedListVariantAlt3(this.env.adjoin((Frame) bindings.getHead()), globals);
					}
					break;
			}
			// The else binds to the inner if, so the checks on exp run only when bindings is the
			// empty stream.
			if (bindings == KStream.theEmptyStream) if (exp == SymbolRegistry.CallXOperatorSymbol) {
					returnValue = KStream.theEmptyStream;
				}
				else {
					if (exp is SymbolAtom) {
						returnValue = exp;
					}
					else {
						// Example: args (a b) with exp a compound that is not a symbol ends here.
						throw new OutOfTheLanguageException(exp);
					}
				}
			return returnValue;
		}
		
		
		/// <summary>
		/// globals is dropped because the constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy (Environment env) {
			return new CarBindingClosureVariant(this.closureid, env, null);
		}
		
		
		public Flowable BindFirstArgumentVariant (Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			// The || short-circuits, so exp.cdr and exp.car are read only when exp is not the
			// empty list.
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
				frame = frame.addBinding(new Binding(SymbolRegistry.XSymbol, ((Flowable) (exp.car))));
				return frame;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		
		public Flowable ApplyCachedListVariant (Environment env, Globals globals) {
			Flowable constructor = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			Compound arguments;
			// Same cache slot and list as ApplyCachedListVariantAlt2 and CarBindingClosure's
			// ApplyCachedPairAlt2.
			if (TypeNameAtoms.ReservedCompound66 != null) arguments = TypeNameAtoms.ReservedCompound66;
			else {
				arguments = new Compound(((Sexp) (TypeNameAtoms.SystemDrawingImageName)), Compound.nil);
				TypeNameAtoms.ReservedCompound66 = arguments;
			}
			return constructor.apply(arguments, null, globals);
		}
		
		
		/// <summary>
		/// Same check as BindFirstArgumentVariant; used by id 2.
		/// </summary>
		public Flowable BindFirstArgumentVariantCopy (Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
				frame = frame.addBinding(new Binding(SymbolRegistry.XSymbol, ((Flowable) (exp.car))));
				return frame;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		
		public Flowable ApplyCachedListVariantAlt (Environment env, Globals globals) {
			Flowable constructor = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			Compound arguments;
			// Color name list, built on the first call by either class and kept in
			// ReservedCompound64.
			if (TypeNameAtoms.ReservedCompound64 != null) arguments = TypeNameAtoms.ReservedCompound64;
			else {
				arguments = new Compound(((Sexp) (TypeNameAtoms.SystemDrawingColorName)), Compound.nil);
				TypeNameAtoms.ReservedCompound64 = arguments;
			}
			return constructor.apply(arguments, null, globals);
		}
		
		
		/// <summary>
		/// Same check; used by id 1.
		/// </summary>
		public Flowable BindFirstArgumentVariantAlt (Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
				frame = frame.addBinding(new Binding(SymbolRegistry.XSymbol, ((Flowable) (exp.car))));
				return frame;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Ids 1 and 3 reach the constructor with the very same Compound instance.
		/// </summary>
		public Flowable ApplyCachedListVariantAlt2 (Environment env, Globals globals) {
			Flowable constructor = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			Compound arguments;
			if (TypeNameAtoms.ReservedCompound66 != null) arguments = TypeNameAtoms.ReservedCompound66;
			else {
				arguments = new Compound(((Sexp) (TypeNameAtoms.SystemDrawingImageName)), Compound.nil);
				TypeNameAtoms.ReservedCompound66 = arguments;
			}
			return constructor.apply(arguments, null, globals);
		}
		
		
		/// <summary>
		/// Same check; used by id 0.
		/// </summary>
		public Flowable BindFirstArgumentVariantAlt2 (Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
				frame = frame.addBinding(new Binding(SymbolRegistry.XSymbol, ((Flowable) (exp.car))));
				return frame;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		
		public Flowable ApplyCachedListVariantAlt3 (Environment env, Globals globals) {
			Flowable constructor = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			Compound arguments;
			// Icon name list in ReservedCompound65. Once it is set, this code never rebuilds it.
			if (TypeNameAtoms.ReservedCompound65 != null) arguments = TypeNameAtoms.ReservedCompound65;
			else {
				arguments = new Compound(((Sexp) (TypeNameAtoms.SystemDrawingIconName)), Compound.nil);
				TypeNameAtoms.ReservedCompound65 = arguments;
			}
			return constructor.apply(arguments, null, globals);
		}
	}
}
