/*
 * Runs one of four one-argument closures, chosen by closureid, that turn a single argument into a
 * resource key or a fixed constant. apply runs the binder for the id, which yields a frame binding
 * the sole argument, or the empty stream when the list is empty or longer than one. The matching
 * body then runs in the captured environment extended with that frame. The id-3 body tests a
 * condition procedure, while ids 2, 1 and 0 apply the constant mapper to a static compound built
 * on first use.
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
	public class ListFormAtom :  ClosureAtom {
		public  Flowable BindFirstList(Compound exp, Environment env, Globals globals){
		Frame frame = PairFrame.nil;
		// For example, (a) binds a, while () and (a b) both fall through to the empty stream.
		if (!((exp == Compound.nil) || exp.cdr != Compound.nil)){
			frame = frame.addBinding(new Binding(SymbolNames.ArgumentSymbol, (Flowable)exp.car));
			return frame;
		}
		
		
		return KStream.theEmptyStream;
		}

		public  Flowable ResolveListBranch(Environment env, Globals globals){
		// Only a head that is not the Globals.FALSE object selects the key path.
		if(env.lookupVariable(SymbolNames.ConditionSymbol).apply(Compound.nil, null, globals).getHead() != Globals.FALSE){
			Flowable p1 = env.lookupVariable(SymbolNames.ComposerSymbol);
			Flowable p2 = env.lookupVariable(SymbolNames.KeyMapperSymbol);
			Compound c1;
			if(VbConstantMappings.ReservedCompound044 != null){
				c1 = VbConstantMappings.ReservedCompound044;
			} else {
				VbConstantMappings.ReservedCompound044 = new Compound(VbConstantMappings.VbResBitmapKey, Compound.nil);
				c1 = VbConstantMappings.ReservedCompound044;
			}
			// The composer receives the key mapper's result and returns a procedure, which is then
			// applied to the bound argument.
			return p1.apply(p2.apply(c1, null, globals).crossCons(Compound.nil), null, globals).apply(env.lookupVariable(SymbolNames.ArgumentSymbol).crossCons(Compound.nil), null, globals);
		} else {
			// The argument is unused here; a fixed constant is converted instead.
			Flowable p3 = env.lookupVariable(SymbolNames.ConstantMapperSymbol);
			Compound c2;
			if(VbConstantMappings.ReservedCompound045 != null){
				c2 = VbConstantMappings.ReservedCompound045;
			} else {
				VbConstantMappings.ReservedCompound045 = new Compound(VbConstantMappings.NetResBitmapConstant, Compound.nil);
				c2 = VbConstantMappings.ReservedCompound045;
			}
			return p3.apply(c2, null, globals);
		}
		}

		public  Flowable BindSecondList(Compound exp, Environment env, Globals globals){
		Frame frame = PairFrame.nil;
		if (!((exp == Compound.nil) || exp.cdr != Compound.nil)){
			frame = frame.addBinding(new Binding(SymbolNames.ArgumentSymbol, (Flowable)exp.car));
			return frame;
		}
		
		
		return KStream.theEmptyStream;
		}

		public  Flowable ApplyListCached(Environment env, Globals globals){
		Flowable p1 = env.lookupVariable(SymbolNames.ConstantMapperSymbol);
		Compound c1;
		// Static cache shared with every instance: the first call stores the compound and later
		// calls reuse it.
		if(VbConstantMappings.ReservedCompound063 != null){
			c1 = VbConstantMappings.ReservedCompound063;
		} else {
			VbConstantMappings.ReservedCompound063 = new Compound(VbConstantMappings.NetCheckIndeterminate, Compound.nil);
			c1 = VbConstantMappings.ReservedCompound063;
		}
		return p1.apply(c1, null, globals);
		}

		public  Flowable BindThirdList(Compound exp, Environment env, Globals globals){
		Frame frame = PairFrame.nil;
		if (!((exp == Compound.nil) || exp.cdr != Compound.nil)){
			frame = frame.addBinding(new Binding(SymbolNames.ArgumentSymbol, (Flowable)exp.car));
			return frame;
		}
		
		
		return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same pattern as ApplyListCached, but with its own constant and cache field.
		/// </summary>
		public  Flowable ApplyThirdCached(Environment env, Globals globals){
		Flowable p1 = env.lookupVariable(SymbolNames.ConstantMapperSymbol);
		Compound c1;
		if(VbConstantMappings.ReservedCompound062 != null){
			c1 = VbConstantMappings.ReservedCompound062;
		} else {
			VbConstantMappings.ReservedCompound062 = new Compound(VbConstantMappings.NetCheckUnchecked, Compound.nil);
			c1 = VbConstantMappings.ReservedCompound062;
		}
		return p1.apply(c1, null, globals);
		}

		public  Flowable BindFourthList(Compound exp, Environment env, Globals globals){
		Frame frame = PairFrame.nil;
		if (!((exp == Compound.nil) || exp.cdr != Compound.nil)){
			frame = frame.addBinding(new Binding(SymbolNames.ArgumentSymbol, (Flowable)exp.car));
			return frame;
		}
		
		
		return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same pattern again, for id 0.
		/// </summary>
		public  Flowable ApplyFourthCached(Environment env, Globals globals){
		Flowable p1 = env.lookupVariable(SymbolNames.ConstantMapperSymbol);
		Compound c1;
		if(VbConstantMappings.ReservedCompound064 != null){
			c1 = VbConstantMappings.ReservedCompound064;
		} else {
			VbConstantMappings.ReservedCompound064 = new Compound(VbConstantMappings.NetCheckChecked, Compound.nil);
			c1 = VbConstantMappings.ReservedCompound064;
		}
		return p1.apply(c1, null, globals);
		}

		/// <summary>
		/// Selects the binder and body in apply, with 3 through 0 mapped in descending order.
		/// </summary>
		public int closureid = 0;

		public  ListFormAtom(int cid,Environment env, Globals globals) :  base(env){
			 this.closureid = cid;
		}
		
		
		/// <summary>
		/// exp is consulted only when the binder rejects args.
		/// </summary>
		public override  Flowable apply(Compound args, Flowable exp, Globals globals){
			Flowable result = null;
			Flowable choice = null;
			// Any id other than 0 to 3 leaves choice and result null, so null is returned.
			switch(closureid){
					case 0x3:
						choice = BindFirstList(args,env,globals);
						if (choice != KStream.theEmptyStream){
							// The binder's frame is adjoined to the captured environment so the
							// body can look up ArgumentSymbol.
							result = ResolveListBranch(env.adjoin((Frame)choice.getHead()), globals);
						}
						break;
				case 0x2:
						choice = BindSecondList(args,env,globals);
						if (choice != KStream.theEmptyStream){
							result = ApplyListCached(env.adjoin((Frame)choice.getHead()), globals);
						}
						break;
				case 0x1:
						choice = BindThirdList(args,env,globals);
						if (choice != KStream.theEmptyStream){
							result = ApplyThirdCached(env.adjoin((Frame)choice.getHead()), globals);
						}
						break;
				case 0x0:
						choice = BindFourthList(args,env,globals);
						if (choice != KStream.theEmptyStream){
							result = ApplyFourthCached(env.adjoin((Frame)choice.getHead()), globals);
						}
						break;
				
			}
			// A mismatch returns the empty stream for FailSymbol, returns any other symbol as is,
			// and throws OutOfTheLanguageException for anything else.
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
					/// The copy shares the id but uses the given environment; the null globals are
					/// ignored by the constructor.
					/// </summary>
					public override ClosureAtom getcopy(Environment env) {
						return new ListFormAtom(this.closureid,env, null);
					}
}
}
