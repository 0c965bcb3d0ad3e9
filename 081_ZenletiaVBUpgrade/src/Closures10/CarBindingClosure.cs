/*
 * Runs one of four one-argument procedures, chosen by a numeric id, for the Kablok evaluator.
 * apply calls the id's binder, which accepts only a one-element argument list and returns a frame
 * binding X to that element. It then adjoins the frame to the captured environment and runs the
 * id's body. Three bodies apply the environment's constructor variable to a cached one-element
 * list naming a type atom; the fourth applies the integer variable to an empty list.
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
	public class CarBindingClosure: ClosureAtom {
		/// <summary>
		/// Chooses the binder and body in apply, and getcopy carries it to the copy.
		/// </summary>
		public System.Int32 closureid = 0;
		/// <summary>
		/// globals is not stored, which is why getcopy can pass null for it.
		/// </summary>
		public CarBindingClosure (System.Int32 cid, Environment env, Globals globals): base (env) {
			this.closureid = cid;
		}
		
		
		public override Flowable apply (Compound args, Flowable exp, Globals globals) {
			Flowable returnValue = null;
			Flowable bindings = null;
			// An id outside 0 to 3 matches no case and leaves bindings null. The fallback below is
			// then skipped and apply returns null.
			switch (this.closureid) {
				case 3: 
					bindings = this.BindFirstArgument(args, this.env, globals);
					if (!(bindings == KStream.theEmptyStream)) {
						// The head of the binder's frame is adjoined, so X is in scope for the
						// body, though no body looks it up directly.
						returnValue = this.ApplyCachedPair(this.env.adjoin((Frame) bindings.getHead()), globals);
					}
					break;
				case 2: 
					bindings = this.BindFirstArgumentCopy(args, this.env, globals);
					if (!(bindings == KStream.theEmptyStream)) {
						returnValue = this.ApplyEmptyArguments(this.env.adjoin((Frame) bindings.getHead()), globals);
					}
					break;
				case 1: 
					bindings = this.BindFirstArgumentAlt(args, this.env, globals);
					if (!(bindings == KStream.theEmptyStream)) {
						returnValue = this.ApplyCachedPairAlt(this.env.adjoin((Frame) bindings.getHead()), globals);
					}
					break;
				case 0: 
					bindings = this.BindFirstArgumentAlt2(args, this.env, globals);
					if (!(bindings == KStream.theEmptyStream)) {
						returnValue = this.ApplyCachedPairAlt2(this.env.adjoin((Frame) bindings.getHead()), globals);
					}
					break;
			}
			// This is reached only when the binder rejected the arguments. The call-X operator
			// symbol gives the empty stream, any other symbol is returned as is, and anything else
			// throws. Example: args () with exp a symbol s returns s.
			if (bindings == KStream.theEmptyStream) if (exp == SymbolRegistry.CallXOperatorSymbol) {
					returnValue = KStream.theEmptyStream;
				}
				else {
					if (exp is SymbolAtom) {
						returnValue = exp;
					}
					else {
						throw new OutOfTheLanguageException(exp);
					}
				}
			return returnValue;
		}
		
		
		/// <summary>
		/// The copy keeps the same id over the new environment, so it runs the same binder and body
		/// there.
		/// </summary>
		public override ClosureAtom getcopy (Environment env) {
			return new CarBindingClosure(this.closureid, env, null);
		}
		
		
		public Flowable BindFirstArgument (Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			// True only for a one-element list. For (a), X is bound to a; () fails the nil test
			// and (a b) fails the cdr test, and both return the empty stream.
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
				frame = frame.addBinding(new Binding(SymbolRegistry.XSymbol, ((Flowable) (exp.car))));
				return frame;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		
		public Flowable ApplyCachedPair (Environment env, Globals globals) {
			Flowable constructor = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			Compound arguments;
			// The list is built on first use and stored in a static field, so later calls from any
			// instance reuse the same Compound, and changing it would affect all of them.
			if (TypeNameAtoms.ReservedCompound62 != null) arguments = TypeNameAtoms.ReservedCompound62;
			else {
				arguments = new Compound(((Sexp) (TypeNameAtoms.AppWinStyleName)), Compound.nil);
				TypeNameAtoms.ReservedCompound62 = arguments;
			}
			return constructor.apply(arguments, null, globals);
		}
		
		
		/// <summary>
		/// Same check as BindFirstArgument; used by id 2.
		/// </summary>
		public Flowable BindFirstArgumentCopy (Compound exp, Environment env, Globals globals) {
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
		/// Unlike the other bodies, it passes an empty argument list and caches nothing.
		/// </summary>
		public Flowable ApplyEmptyArguments (Environment env, Globals globals) {
			return env.lookupVariable(SymbolRegistry.IntegerKeyword).apply(Compound.nil, null, globals);
		}
		
		
		/// <summary>
		/// Same check again; used by id 1.
		/// </summary>
		public Flowable BindFirstArgumentAlt (Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
				frame = frame.addBinding(new Binding(SymbolRegistry.XSymbol, ((Flowable) (exp.car))));
				return frame;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		
		
		public Flowable ApplyCachedPairAlt (Environment env, Globals globals) {
			Flowable constructor = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			Compound arguments;
			if (TypeNameAtoms.ReservedCompound63 != null) arguments = TypeNameAtoms.ReservedCompound63;
			else {
				arguments = new Compound(((Sexp) (TypeNameAtoms.CheckStateName)), Compound.nil);
				TypeNameAtoms.ReservedCompound63 = arguments;
			}
			return constructor.apply(arguments, null, globals);
		}
		
		
		public Flowable BindFirstArgumentAlt2 (Compound exp, Environment env, Globals globals) {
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
		/// ReservedCompound66 is also read by CarBindingClosureVariant for ids 3 and 1, so
		/// whichever runs first builds the list that both share.
		/// </summary>
		public Flowable ApplyCachedPairAlt2 (Environment env, Globals globals) {
			Flowable constructor = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			Compound arguments;
			if (TypeNameAtoms.ReservedCompound66 != null) arguments = TypeNameAtoms.ReservedCompound66;
			else {
				arguments = new Compound(((Sexp) (TypeNameAtoms.SystemDrawingImageName)), Compound.nil);
				TypeNameAtoms.ReservedCompound66 = arguments;
			}
			return constructor.apply(arguments, null, globals);
		}
	}
}
