/*
 * Two closure atoms route an argument list to one of four bind-and-apply pairs, chosen by an
 * integer id. Each apply call first runs a bind method. If the list has at least two elements, it
 * returns a one-binding frame that maps ExpSymbol to the first element; otherwise it returns
 * KStream.theEmptyStream. On success, the head of that value is adjoined to the closure's
 * environment, SymsSymbol is looked up there, and the value found is applied to a one-element
 * Compound cached in a static UpgradeMarker field. On failure, the exp argument decides the
 * result: TrueAtom gives the empty stream, a SymbolAtom is returned as is, and anything else
 * throws.
 */
namespace Zenletia.VBUpgrade.Closures14{
	
	/// <summary>
	/// Simple Lambda .
	/// </summary>
	[System.Serializable]
	public class FirstArgumentClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
	{
		/// <summary>
		/// Picks the bind/apply pair in apply; only 0 to 3 have a case, and getcopy carries the
		/// value into each copy.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Only the environment reaches the base class; globals is accepted but never read here,
		/// which is why getcopy can pass null for it.
		/// </summary>
		public FirstArgumentClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Evaluate a serie of expressions given a unevaluated list of arguments a lexical environment and 
		/// optionality a dynamic environment, binding the evaluated list of arguments into the 
		/// resulted environment for evaluating the serie of expressions.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rsl = null;
			// For a closureid outside 0 to 3, no case runs and this stays null, so the fallback
			// check below is false and apply returns null.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable argsFlw=null;
			
			// Every case uses env, the environment this closure was built or copied with. The env
			// passed to the bind method is not read by it, so only the adjoin call depends on it.
			switch(closureid)
			{
				// Example: args (a b) yields a frame binding ExpSymbol to a, so the apply step
				// runs; args (a) or an empty list yields the empty stream and the apply step is
				// skipped.
				case 3: argsFlw=BindArgumentThree(args, env, globals);
                    if (argsFlw!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
                    	// The bind result is read through getHead and cast to Frame, and
                    	// SymsSymbol is then looked up in the environment that adjoin returns,
                    	// which is extended with that frame.
                    	rsl = ApplyToArgumentsThree(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)argsFlw.getHead())), globals);
					}
					break;
				case 2: argsFlw=BindArgumentTwo(args, env, globals);
                    if (argsFlw!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
                    	rsl = ApplyToArgumentsTwo(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)argsFlw.getHead())), globals);
					}
					break;
				case 1: argsFlw=BindArgumentOne(args, env, globals);
                    if (argsFlw!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
                    	rsl = ApplyToArgumentsOne(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)argsFlw.getHead())), globals);
					}
					break;
				// Same shape as case 3; the four cases differ only in which cached Compound the
				// apply step passes on.
				case 0: argsFlw=BindArgumentZero(args, env, globals);
                    if (argsFlw!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
                    	rsl = ApplyToArgumentsZero(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)argsFlw.getHead())), globals);
					}
					break;
			}
			
			// Reached with the empty stream only when binding failed, meaning fewer than two
			// arguments. The test is by reference against the shared empty-stream instance.
			if(argsFlw==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The object casts force reference equality, so only the TrueAtom instance itself
				// matches, and it turns a failed binding into an empty-stream result.
				if((object)exp==(object)Zenletia.VBUpgrade.Closures14.WellKnownSymbols.TrueAtom)
				{
					rsl=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// A symbol passed as exp is handed back unchanged as the result.
					if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						rsl=exp;
					}
					else
					{
						// Any exp that is neither the TrueAtom instance nor a SymbolAtom ends the
						// call with this exception, which carries that exp.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
					
			// This is the apply-step result when binding succeeded, the fallback result when it
			// failed, or null for an id with no case.
			return rsl;
		}
        
        /// <summary>
        /// Return a copy of the calling closure with a new environment.
        /// </summary>
        /// <param name="env">new environment.</param>
        /// <returns>A different copy of the calling closure with curryfied env.</returns>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            // The copy keeps closureid but takes the given environment; passing null for globals
            // has no effect because the constructor ignores it.
            return new FirstArgumentClosure(this.closureid, env,null);
        }
        
		#region SICP CODE
		
		/// <summary>
		/// Requires a non-nil list whose cdr is also non-nil, i.e. at least two elements; only the
		/// first element is bound and the rest is not read. The env and globals parameters are
		/// unused. Example: (x y z) gives a frame with ExpSymbol bound to x.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frm=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Starts from the empty PairFrame.nil and keeps the value addBinding returns, so
				// the frame returned is the one holding the binding. If the car is not a Flowable,
				// the cast throws InvalidCastException.
				frm=frm.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Closures14.WellKnownSymbols.ExpSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frm;
			}
			// This is the failure signal; apply compares against this exact instance.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Looks up SymsSymbol in the adjoined environment and applies the value found to a
		/// one-element list; that application's result goes back to apply unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToArgumentsThree(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _vars = env.lookupVariable(Zenletia.VBUpgrade.Closures14.WellKnownSymbols.SymsSymbol);
			// The list is built on the first call and kept in a static field, so every later call,
			// from any instance with id 3, passes the same Compound object.
			if(Zenletia.VBUpgrade.Closures14.UpgradeMarker.PendingCompound193==null){
				Zenletia.VBUpgrade.Closures14.UpgradeMarker.PendingCompound193=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Closures14.UpgradeMarker.ShortcutF8, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			}
			// A null exp is passed, so the looked-up value receives only the cached list.
			return _vars.apply(Zenletia.VBUpgrade.Closures14.UpgradeMarker.PendingCompound193, null, globals);
		}
		
		/// <summary>
		/// Same test and binding as BindArgumentThree; it is selected by id 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frm=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				frm=frm.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Closures14.WellKnownSymbols.ExpSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frm;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToArgumentsTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _vars = env.lookupVariable(Zenletia.VBUpgrade.Closures14.WellKnownSymbols.SymsSymbol);
			// Lazily caches the list holding ShortcutF7 in PendingCompound194, following the
			// pattern of ApplyToArgumentsThree.
			if(Zenletia.VBUpgrade.Closures14.UpgradeMarker.PendingCompound194==null){
				Zenletia.VBUpgrade.Closures14.UpgradeMarker.PendingCompound194=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Closures14.UpgradeMarker.ShortcutF7, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			}
			return _vars.apply(Zenletia.VBUpgrade.Closures14.UpgradeMarker.PendingCompound194, null, globals);
		}
		
		/// <summary>
		/// Same test and binding as BindArgumentThree; it is selected by id 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentOne(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frm=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				frm=frm.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Closures14.WellKnownSymbols.ExpSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frm;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToArgumentsOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _vars = env.lookupVariable(Zenletia.VBUpgrade.Closures14.WellKnownSymbols.SymsSymbol);
			// Lazily caches the list holding ShortcutF6 in PendingCompound195; this field is used
			// only by this method.
			if(Zenletia.VBUpgrade.Closures14.UpgradeMarker.PendingCompound195==null){
				Zenletia.VBUpgrade.Closures14.UpgradeMarker.PendingCompound195=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Closures14.UpgradeMarker.ShortcutF6, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			}
			return _vars.apply(Zenletia.VBUpgrade.Closures14.UpgradeMarker.PendingCompound195, null, globals);
		}
		
		/// <summary>
		/// Same test and binding as BindArgumentThree; it is selected by id 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentZero(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frm=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				frm=frm.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Closures14.WellKnownSymbols.ExpSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frm;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToArgumentsZero(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _vars = env.lookupVariable(Zenletia.VBUpgrade.Closures14.WellKnownSymbols.SymsSymbol);
			// Lazily caches the list holding ShortcutF5 in PendingCompound196 for every id 0 call
			// of this class.
			if(Zenletia.VBUpgrade.Closures14.UpgradeMarker.PendingCompound196==null){
				Zenletia.VBUpgrade.Closures14.UpgradeMarker.PendingCompound196=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Closures14.UpgradeMarker.ShortcutF5, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			}
			return _vars.apply(Zenletia.VBUpgrade.Closures14.UpgradeMarker.PendingCompound196, null, globals);
		}
		
		#endregion
	}
	
	
	/// <summary>
	/// Same dispatch, binding test and fallback as FirstArgumentClosure, but its apply steps pass
	/// lists built from ShortcutF4, ShortcutF3, ShortcutF2 and ShortcutF12, cached in
	/// PendingCompound197 to 200.
	/// </summary>
	[System.Serializable]
	public class SecondArgumentClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
	{
		/// <summary>
		/// Picks one of the four Alt pairs; any value outside 0 to 3 makes apply return null.
		/// </summary>
		public int closureid = 0;
		
		public SecondArgumentClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Evaluate a serie of expressions given a unevaluated list of arguments a lexical environment and 
		/// optionality a dynamic environment, binding the evaluated list of arguments into the 
		/// resulted environment for evaluating the serie of expressions.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rsl = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable argsFlw=null;
			
			// Each case binds, then adjoins the frame head to the closure's own env before
			// applying, exactly as in FirstArgumentClosure.apply.
			switch(closureid)
			{
				case 3: argsFlw=AltBindArgumentThree(args, env, globals);
                    if (argsFlw!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
                    	rsl = AltApplyToArgumentsThree(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)argsFlw.getHead())), globals);
					}
					break;
				case 2: argsFlw=AltBindArgumentTwo(args, env, globals);
                    if (argsFlw!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
                    	rsl = AltApplyToArgumentsTwo(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)argsFlw.getHead())), globals);
					}
					break;
				case 1: argsFlw=AltBindArgumentOne(args, env, globals);
                    if (argsFlw!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
                    	rsl = AltApplyToArgumentsOne(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)argsFlw.getHead())), globals);
					}
					break;
				case 0: argsFlw=AltBindArgumentZero(args, env, globals);
                    if (argsFlw!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
                    	rsl = AltApplyToArgumentsZero(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)argsFlw.getHead())), globals);
					}
					break;
			}
			
			// A failed binding is decided only by exp here: TrueAtom gives the empty stream, a
			// SymbolAtom is returned, and anything else throws.
			if(argsFlw==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if((object)exp==(object)Zenletia.VBUpgrade.Closures14.WellKnownSymbols.TrueAtom)
				{
					rsl=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						rsl=exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
					
			return rsl;
		}
        
        /// <summary>
        /// Return a copy of the calling closure with a new environment.
        /// </summary>
        /// <param name="env">new environment.</param>
        /// <returns>A different copy of the calling closure with curryfied env.</returns>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            // Produces a SecondArgumentClosure, not a FirstArgumentClosure, so the copy keeps
            // using the Alt methods with the given environment.
            return new SecondArgumentClosure(this.closureid, env,null);
        }
        
		#region SICP CODE
		
		/// <summary>
		/// Succeeds only for lists of two or more elements, binding ExpSymbol to the first one;
		/// example: (p q) binds p, and (p) returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AltBindArgumentThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frm=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				frm=frm.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Closures14.WellKnownSymbols.ExpSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frm;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AltApplyToArgumentsThree(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _vars = env.lookupVariable(Zenletia.VBUpgrade.Closures14.WellKnownSymbols.SymsSymbol);
			// This static cache, separate from those of FirstArgumentClosure, holds the list with
			// ShortcutF4 and is built on the first id 3 call.
			if(Zenletia.VBUpgrade.Closures14.UpgradeMarker.PendingCompound197==null){
				Zenletia.VBUpgrade.Closures14.UpgradeMarker.PendingCompound197=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Closures14.UpgradeMarker.ShortcutF4, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			}
			return _vars.apply(Zenletia.VBUpgrade.Closures14.UpgradeMarker.PendingCompound197, null, globals);
		}
		
		/// <summary>
		/// Identical check and binding to AltBindArgumentThree; it is selected by id 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AltBindArgumentTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frm=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				frm=frm.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Closures14.WellKnownSymbols.ExpSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frm;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AltApplyToArgumentsTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _vars = env.lookupVariable(Zenletia.VBUpgrade.Closures14.WellKnownSymbols.SymsSymbol);
			// Caches the list holding ShortcutF3 in PendingCompound198 on first use.
			if(Zenletia.VBUpgrade.Closures14.UpgradeMarker.PendingCompound198==null){
				Zenletia.VBUpgrade.Closures14.UpgradeMarker.PendingCompound198=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Closures14.UpgradeMarker.ShortcutF3, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			}
			return _vars.apply(Zenletia.VBUpgrade.Closures14.UpgradeMarker.PendingCompound198, null, globals);
		}
		
		/// <summary>
		/// Identical check and binding to AltBindArgumentThree; it is selected by id 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AltBindArgumentOne(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frm=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				frm=frm.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Closures14.WellKnownSymbols.ExpSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frm;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AltApplyToArgumentsOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _vars = env.lookupVariable(Zenletia.VBUpgrade.Closures14.WellKnownSymbols.SymsSymbol);
			// Caches the list holding ShortcutF2 in PendingCompound199 on first use.
			if(Zenletia.VBUpgrade.Closures14.UpgradeMarker.PendingCompound199==null){
				Zenletia.VBUpgrade.Closures14.UpgradeMarker.PendingCompound199=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Closures14.UpgradeMarker.ShortcutF2, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			}
			return _vars.apply(Zenletia.VBUpgrade.Closures14.UpgradeMarker.PendingCompound199, null, globals);
		}
		
		/// <summary>
		/// Identical check and binding to AltBindArgumentThree; it is selected by id 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AltBindArgumentZero(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frm=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				frm=frm.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Closures14.WellKnownSymbols.ExpSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frm;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AltApplyToArgumentsZero(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _vars = env.lookupVariable(Zenletia.VBUpgrade.Closures14.WellKnownSymbols.SymsSymbol);
			// Caches the list holding ShortcutF12 in PendingCompound200; later calls skip
			// construction and reuse it.
			if(Zenletia.VBUpgrade.Closures14.UpgradeMarker.PendingCompound200==null){
				Zenletia.VBUpgrade.Closures14.UpgradeMarker.PendingCompound200=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Closures14.UpgradeMarker.ShortcutF12, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			}
			return _vars.apply(Zenletia.VBUpgrade.Closures14.UpgradeMarker.PendingCompound200, null, globals);
		}
		
		#endregion
	}
}
