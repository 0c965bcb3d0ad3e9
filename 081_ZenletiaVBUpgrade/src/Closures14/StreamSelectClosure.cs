/*
 * Implements a closure atom whose integer id, 0 to 3, picks one of four body variants when it is
 * applied. The argument list must have exactly one element. That element is bound to z1220597 in a
 * frame adjoined to the closure's env, and in that scope the value of z1220731 is applied to a
 * one-element list. The list holds ShortcutCtrlG, ShortcutCtrlH, ShortcutCtrlI or ShortcutCtrlIns,
 * chosen by the id, and is built once into a static cache. Otherwise exp decides: z1220619 yields
 * the empty stream, another SymbolAtom is returned as is, and anything else throws
 * OutOfTheLanguageException.
 */
namespace Zenletia.VBUpgrade.Closures14 {
	[System.Serializable]
	public class StreamSelectClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		
		/// <summary>
		/// Returns a frame binding the single argument, or the shared empty stream when the arity
		/// is wrong.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentFrame3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _; _= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Passes only a one-element list. Nil fails through the ternary's true branch, and a
			// list with a non-nil cdr fails through the negated cdr test.
			if(!((object) exp== (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?true: !((object) exp.cdr== (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				// Binds exp.car to z1220597; a car that is not a Flowable makes the cast throw.
				_= _.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.z1220597, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return _;
			} else {
				// A sentinel that apply compares by reference, not a computed empty result.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body for id 3. The operator comes from z1220731 in the extended environment and is given
		/// null for exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedArgs3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The first call creates the (ShortcutCtrlIns) list into PendingCompound221, and every
			// later call reuses that static instance.
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(WellKnownSymbols.z1220731)).apply(UpgradeMarker.PendingCompound221??(UpgradeMarker.PendingCompound221= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
					UpgradeMarker.ShortcutCtrlIns, 
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
					)), 
				null,globals);}
		
		/// <summary>
		/// Id 2 binder; accepts a one-element list only.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentFrame2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _; _= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!((object) exp== (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?true: !((object) exp.cdr== (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				_= _.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.z1220597, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return _;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Id 2 body; passes (ShortcutCtrlI), cached in PendingCompound222.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedArgs2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(WellKnownSymbols.z1220731)).apply(UpgradeMarker.PendingCompound222??(UpgradeMarker.PendingCompound222= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
					UpgradeMarker.ShortcutCtrlI, 
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
					)), 
				null,globals);}
		
		/// <summary>
		/// Id 1 binder; accepts a one-element list only.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentFrame1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _; _= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!((object) exp== (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?true: !((object) exp.cdr== (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				_= _.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.z1220597, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return _;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Id 1 body; passes (ShortcutCtrlH), cached in PendingCompound223.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedArgs1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(WellKnownSymbols.z1220731)).apply(UpgradeMarker.PendingCompound223??(UpgradeMarker.PendingCompound223= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
					UpgradeMarker.ShortcutCtrlH, 
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
					)), 
				null,globals);}
		
		/// <summary>
		/// Id 0 binder; accepts a one-element list only.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentFrame0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _; _= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!((object) exp== (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?true: !((object) exp.cdr== (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				_= _.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.z1220597, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return _;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Id 0 body; passes (ShortcutCtrlG), cached in PendingCompound224.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedArgs0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(WellKnownSymbols.z1220731)).apply(UpgradeMarker.PendingCompound224??(UpgradeMarker.PendingCompound224= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
					UpgradeMarker.ShortcutCtrlG, 
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
					)), 
				null,globals);}
		
		/// <summary>
		/// The switch in apply reads this id; values other than 0 to 3 reach no body.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// The id is kept, and env is handed to the base ClosureAtom for later extension.
		/// </summary>
		public  StreamSelectClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
			closureid=cid;
		}
		
		/// <summary>
		/// For id 0 with args (w), w is bound to z1220597. The frame goes onto env, and z1220731 is
		/// applied to (ShortcutCtrlG). With args (w x), exp is returned instead if it is a symbol.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _,  _ctResultValue=null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ct=null;
			// An unmatched id skips every case, so ct stays null and so does the result.
			switch (closureid) {
				case 3:
					ct= BindArgumentFrame3(args, env,globals);
					// Only the exact theEmptyStream object marks a failed binding.
					if(!((object) ct== (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
						// ct.getHead() is cast to Frame and adjoined, giving the body a scope that
						// contains z1220597.
						_= ApplyCachedArgs3(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin(
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame)ct.getHead())), globals);
						 _ctResultValue=_;
					} 
					break;
				case 2:
					ct= BindArgumentFrame2(args, env,globals);
					if(!((object) ct== (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
						_= ApplyCachedArgs2(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin(
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame)ct.getHead())), globals);
						 _ctResultValue=_;
					} 
					break;
				case 1:
					ct= BindArgumentFrame1(args, env,globals);
					if(!((object) ct== (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
						_= ApplyCachedArgs1(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin(
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame)ct.getHead())), globals);
						 _ctResultValue=_;
					} 
					break;
				case 0:
					ct= BindArgumentFrame0(args, env,globals);
					if(!((object) ct== (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
						_= ApplyCachedArgs0(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin(
					(Zenletia.Kablok.Runtime.evaluator.environments.Frame)ct.getHead())), globals);
						 _ctResultValue=_;
					} 
					break;
			}
			// For ids 0 to 3, entered when args is nil or has more than one element.
			if(((object) ct== (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				
				// A reference test, so only that symbol instance maps to the empty stream.
				if(((object) exp== (object)WellKnownSymbols.z1220619)) {
					 _ctResultValue=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else {
					// Any other SymbolAtom passes through unchanged. Null is not a SymbolAtom, so
					// a null exp reaches the throw.
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
						 _ctResultValue=exp;
					} else {
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(
						exp);}
				}
			}
			// This is the body's value, the fallback, or null for an unmatched id.
			return _ctResultValue;
		}
		
		/// <summary>
		/// The copy keeps closureid, takes the new environment and passes null for globals.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new StreamSelectClosure(closureid, env, null);
			
		}
		
	}
	
}
