/*
 * Runs one of four one-argument closures, chosen by an integer id, each of which maps a single
 * argument to a converted constant or key. It uses procedures found in the closure's environment.
 * apply first runs the binder for the id, which returns a frame binding the sole argument or the
 * empty stream as a mismatch marker. The body then runs in the captured environment extended with
 * that frame. Bodies build one-element compounds lazily and keep them in static fields of
 * VbConstantMappings, which all instances share.
 */
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using System;

namespace Zenletia.VBUpgrade.ClosureAtoms {
	[System.SerializableAttribute()]
	public class ControlFormAtom :  ClosureAtom {
		public  Flowable BindFirstArgument(Compound exp, Environment env, Globals globals){
		Frame frame = PairFrame.nil;
		// Succeeds only for a one-element list: (a) binds a, () fails the nil test, and (a b)
		// fails because its cdr is not nil.
		if (!((exp == Compound.nil) || exp.cdr != Compound.nil)){
			frame = frame.addBinding(new Binding(SymbolNames.ArgumentSymbol, (Flowable)exp.car));
			return frame;
		}
		
		
		// apply compares this marker by reference to detect an arity mismatch.
		return KStream.theEmptyStream;
		}

		public  Flowable ApplyCachedArgs(Environment env, Globals globals){
		Flowable p1 = env.lookupVariable(SymbolNames.ConstantMapperSymbol);
		Compound c1;
		// The compound is built on the first call and stored, so later calls and other instances
		// reuse the same object.
		if(VbConstantMappings.ReservedCompound038 != null){
			c1 = VbConstantMappings.ReservedCompound038;
		} else {
			VbConstantMappings.ReservedCompound038 = new Compound(VbConstantMappings.NetBlueColor, Compound.nil);
			c1 = VbConstantMappings.ReservedCompound038;
		}
		return p1.apply(c1, null, globals);
		}

		public  Flowable BindSingleArgument(Compound exp, Environment env, Globals globals){
		Frame frame = PairFrame.nil;
		if (!((exp == Compound.nil) || exp.cdr != Compound.nil)){
			frame = frame.addBinding(new Binding(SymbolNames.ArgumentSymbol, (Flowable)exp.car));
			return frame;
		}
		
		
		return KStream.theEmptyStream;
		}

		/// <summary>
		/// Works like ApplyCachedArgs but maps a different constant held in its own static field.
		/// </summary>
		public  Flowable ApplyCachedSingle(Environment env, Globals globals){
		Flowable p1 = env.lookupVariable(SymbolNames.ConstantMapperSymbol);
		Compound c1;
		if(VbConstantMappings.ReservedCompound039 != null){
			c1 = VbConstantMappings.ReservedCompound039;
		} else {
			VbConstantMappings.ReservedCompound039 = new Compound(VbConstantMappings.NetBlackColor, Compound.nil);
			c1 = VbConstantMappings.ReservedCompound039;
		}
		return p1.apply(c1, null, globals);
		}

		/// <summary>
		/// Binder for id 1, whose body ResolveBranch reads the bound argument.
		/// </summary>
		public  Flowable BindLeadArgument(Compound exp, Environment env, Globals globals){
		Frame frame = PairFrame.nil;
		if (!((exp == Compound.nil) || exp.cdr != Compound.nil)){
			frame = frame.addBinding(new Binding(SymbolNames.ArgumentSymbol, (Flowable)exp.car));
			return frame;
		}
		
		
		return KStream.theEmptyStream;
		}

		public  Flowable ResolveBranch(Environment env, Globals globals){
		// The condition procedure gets no arguments, and its head is compared by reference with
		// Globals.FALSE, so any other value takes the first branch.
		if(env.lookupVariable(SymbolNames.ConditionSymbol).apply(Compound.nil, null, globals).getHead() != Globals.FALSE){
			Flowable p1 = env.lookupVariable(SymbolNames.ComposerSymbol);
			Flowable p2 = env.lookupVariable(SymbolNames.KeyMapperSymbol);
			Compound c1;
			if(VbConstantMappings.ReservedCompound040 != null){
				c1 = VbConstantMappings.ReservedCompound040;
			} else {
				VbConstantMappings.ReservedCompound040 = new Compound(VbConstantMappings.ResIconKey, Compound.nil);
				c1 = VbConstantMappings.ReservedCompound040;
			}
			// The key mapper's result passes through crossCons(Compound.nil) to form the
			// composer's argument list. The composer's result is then applied to the bound
			// argument, which is read only on this branch.
			return p1.apply(p2.apply(c1, null, globals).crossCons(Compound.nil), null, globals).apply(env.lookupVariable(SymbolNames.ArgumentSymbol).crossCons(Compound.nil), null, globals);
		} else {
			// A false condition ignores the argument and converts a fixed constant instead.
			Flowable p3 = env.lookupVariable(SymbolNames.ConstantMapperSymbol);
			Compound c2;
			if(VbConstantMappings.ReservedCompound041 != null){
				c2 = VbConstantMappings.ReservedCompound041;
			} else {
				VbConstantMappings.ReservedCompound041 = new Compound(VbConstantMappings.NetResIconConstant, Compound.nil);
				c2 = VbConstantMappings.ReservedCompound041;
			}
			return p3.apply(c2, null, globals);
		}
		}

		public  Flowable BindOperand(Compound exp, Environment env, Globals globals){
		Frame frame = PairFrame.nil;
		if (!((exp == Compound.nil) || exp.cdr != Compound.nil)){
			frame = frame.addBinding(new Binding(SymbolNames.ArgumentSymbol, (Flowable)exp.car));
			return frame;
		}
		
		
		return KStream.theEmptyStream;
		}

		/// <summary>
		/// Has the same shape as ResolveBranch, with a different key and constant and separate
		/// cache fields.
		/// </summary>
		public  Flowable ResolveOperandBranch(Environment env, Globals globals){
		if(env.lookupVariable(SymbolNames.ConditionSymbol).apply(Compound.nil, null, globals).getHead() != Globals.FALSE){
			Flowable p1 = env.lookupVariable(SymbolNames.ComposerSymbol);
			Flowable p2 = env.lookupVariable(SymbolNames.KeyMapperSymbol);
			Compound c1;
			if(VbConstantMappings.ReservedCompound042 != null){
				c1 = VbConstantMappings.ReservedCompound042;
			} else {
				VbConstantMappings.ReservedCompound042 = new Compound(VbConstantMappings.ResCursorKey, Compound.nil);
				c1 = VbConstantMappings.ReservedCompound042;
			}
			return p1.apply(p2.apply(c1, null, globals).crossCons(Compound.nil), null, globals).apply(env.lookupVariable(SymbolNames.ArgumentSymbol).crossCons(Compound.nil), null, globals);
		} else {
			Flowable p3 = env.lookupVariable(SymbolNames.ConstantMapperSymbol);
			Compound c2;
			if(VbConstantMappings.ReservedCompound043 != null){
				c2 = VbConstantMappings.ReservedCompound043;
			} else {
				VbConstantMappings.ReservedCompound043 = new Compound(VbConstantMappings.NetResCursorConstant, Compound.nil);
				c2 = VbConstantMappings.ReservedCompound043;
			}
			return p3.apply(c2, null, globals);
		}
		}

		/// <summary>
		/// Picks which binder and body pair apply runs; it is set only by the constructor.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// The globals parameter is not stored; only the environment is passed to the base class.
		/// </summary>
		public  ControlFormAtom(int cid,Environment env, Globals globals) :  base(env){
			 this.closureid = cid;
		}
		
		
		public override  Flowable apply(Compound args, Flowable exp, Globals globals){
			Flowable result = null;
			Flowable choice = null;
			// An id outside 0 to 3 matches no case, so choice stays null, the mismatch path is
			// skipped, and apply returns null.
			switch(closureid){
					case 0x3:
						choice = BindFirstArgument(args,env,globals);
						if (choice != KStream.theEmptyStream){
							result = ApplyCachedArgs(env.adjoin((Frame)choice.getHead()), globals);
						}
						break;
				case 0x2:
						choice = BindSingleArgument(args,env,globals);
						if (choice != KStream.theEmptyStream){
							result = ApplyCachedSingle(env.adjoin((Frame)choice.getHead()), globals);
						}
						break;
				case 0x1:
						choice = BindLeadArgument(args,env,globals);
						if (choice != KStream.theEmptyStream){
							result = ResolveBranch(env.adjoin((Frame)choice.getHead()), globals);
						}
						break;
				case 0x0:
						choice = BindOperand(args,env,globals);
						if (choice != KStream.theEmptyStream){
							result = ResolveOperandBranch(env.adjoin((Frame)choice.getHead()), globals);
						}
						break;
				
			}
			// On an arity mismatch, exp decides the outcome. FailSymbol yields the empty stream,
			// any other symbol is returned unchanged, and anything else, null included, throws
			// OutOfTheLanguageException.
			if (choice == KStream.theEmptyStream){
				if (exp == SymbolNames.FailSymbol){
					result = KStream.theEmptyStream;
				} else {
					if (exp is SymbolAtom){
						result = exp;
					} else{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		

					/// <summary>
					/// Keeps the id but binds the copy to the given environment; passing null
					/// globals has no effect because the constructor ignores that parameter.
					/// </summary>
					public override ClosureAtom getcopy(Environment env) {
						return new ControlFormAtom(this.closureid,env, null);
					}
}
}
