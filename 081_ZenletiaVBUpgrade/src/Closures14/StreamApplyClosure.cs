/*
 * Implements a closure atom whose behaviour is picked by an integer id from 0 to 3, stored at
 * construction. Applying it accepts an argument list of exactly one element. It binds that element
 * to z1220597 in a new frame adjoined to the closure's env. It then applies whatever z1220731
 * resolves to there, passing a cached one-element list that holds the UpgradeMarker shortcut for
 * the id. With any other argument count the result comes from exp: the empty stream for z1220619,
 * the symbol itself for another SymbolAtom, otherwise an OutOfTheLanguageException.
 */
namespace Zenletia.VBUpgrade.Closures14 {
	[System.Serializable]
	public class StreamApplyClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		
		/// <summary>
		/// Builds the argument frame for id 3, or returns KStream.theEmptyStream as a no-match
		/// signal that apply tests by reference.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentFrame3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _; _= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// True only for a non-nil list with a nil cdr. For () the ternary gives true and the
			// negation false. For (a) it gives false and the negation true. For (a b) the cdr is
			// non-nil, so the result is false.
			if(!((object) exp== (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?true: !((object) exp.cdr== (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				// The sole argument is bound to z1220597, starting from PairFrame.nil. The cast
				// throws InvalidCastException if exp.car is not a Flowable.
				_= _.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.z1220597, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return _;
			} else {
				// Here the empty stream means the list did not have exactly one element, not an
				// empty result.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Looks up z1220731 in the extended environment and applies it, passing null as its exp
		/// argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedArgs3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The list holding ShortcutCtrlM is built on the first call and stored in the static
			// PendingCompound217. Later calls from any instance pass that same Compound.
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(WellKnownSymbols.z1220731)).apply(UpgradeMarker.PendingCompound217??(UpgradeMarker.PendingCompound217= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
					UpgradeMarker.ShortcutCtrlM, 
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
					)), 
				null,globals);}
		
		/// <summary>
		/// Binder for id 2, with the same exactly-one-argument test.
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
		/// Body for id 2; passes ShortcutCtrlL through the list cached in PendingCompound218.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedArgs2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(WellKnownSymbols.z1220731)).apply(UpgradeMarker.PendingCompound218??(UpgradeMarker.PendingCompound218= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
					UpgradeMarker.ShortcutCtrlL, 
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
					)), 
				null,globals);}
		
		/// <summary>
		/// Binder for id 1, with the same exactly-one-argument test.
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
		/// Body for id 1; passes ShortcutCtrlK through the list cached in PendingCompound219.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedArgs1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(WellKnownSymbols.z1220731)).apply(UpgradeMarker.PendingCompound219??(UpgradeMarker.PendingCompound219= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
					UpgradeMarker.ShortcutCtrlK, 
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
					)), 
				null,globals);}
		
		/// <summary>
		/// Binder for id 0, with the same exactly-one-argument test.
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
		/// Body for id 0; passes ShortcutCtrlJ through the list cached in PendingCompound220.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedArgs0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(WellKnownSymbols.z1220731)).apply(UpgradeMarker.PendingCompound220??(UpgradeMarker.PendingCompound220= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
					UpgradeMarker.ShortcutCtrlJ, 
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
					)), 
				null,globals);}
		
		/// <summary>
		/// Chooses which binder and body pair apply runs; only 0 to 3 have a case.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// The environment goes to the base ClosureAtom; the binders' frame is adjoined to it at
		/// apply time.
		/// </summary>
		public  StreamApplyClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
			closureid=cid;
		}
		
		/// <summary>
		/// For id 1 with args (v), v is bound to z1220597 and the frame is adjoined to env. Then
		/// z1220731 is applied to (ShortcutCtrlK), and that value is returned.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _,  _ctResultValue=null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ct=null;
			// An id outside 0 to 3 matches no case and leaves both ct and the result null.
			switch (closureid) {
				case 3:
					ct= BindArgumentFrame3(args, env,globals);
					if(!((object) ct== (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
						// What gets adjoined is ct.getHead() cast to Frame, so that cast throws if
						// the head is not a Frame.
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
			// For ids 0 to 3 this is reached when args is empty or has two or more elements.
			if(((object) ct== (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				
				// Matched by reference, so only that exact symbol instance gives the empty stream.
				if(((object) exp== (object)WellKnownSymbols.z1220619)) {
					 _ctResultValue=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else {
					// Any other symbol is returned unchanged. A null exp is not a SymbolAtom, so
					// it goes on to the throw.
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
						 _ctResultValue=exp;
					} else {
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(
						exp);}
				}
			}
			// This is the body's value or the fallback value, or null when the id had no case.
			return _ctResultValue;
		}
		
		/// <summary>
		/// Copies only the id onto the new environment; globals is passed as null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new StreamApplyClosure(closureid, env, null);
			
		}
		
	}
	
}
