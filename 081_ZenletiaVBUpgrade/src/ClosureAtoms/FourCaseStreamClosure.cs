/*
 * Three closure atoms turn a numeric case id into a call that accepts exactly one argument and
 * answers by applying a looked-up function to a fixed one-element list. For each id, apply first
 * asks a matching builder for a frame that binds the argument's single element to a local name, or
 * for the empty stream when the argument list has a different length. On success the frame is
 * adjoined to the closure's environment. The function named m239938 is looked up there and called
 * with a cached list holding one VbConstantMappings value. The cached lists live in static fields
 * on VbConstantMappings, so all instances share them, and two of the classes share
 * ReservedCompound002. When the argument list is rejected, apply decides the result from its exp
 * argument instead.
 */
namespace Zenletia.VBUpgrade.ClosureAtoms
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using System;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	
	
	/// <summary>
	/// Handles ids 0 and 1. The constructor sets the id and getcopy carries it over, so a copy runs
	/// the same case as its source.
	/// </summary>
	[Serializable()]
	public  class TwoCaseStreamClosure : ClosureAtom
	{
		/// <summary>
		/// Accepts exp only when it is a one-element list, because a nil list or a list whose cdr
		/// is not nil takes the else branch. For (a) it returns a frame binding z1239907 to a. For
		/// () or (a b) it returns KStream.theEmptyStream, which apply reads as a failed match.
		/// </summary>
		public   Flowable BuildBindingForOne( Compound exp,  Environment env,  Globals globals)
		{
			// The frame is built up from PairFrame.nil, and the frame that addBinding returns is
			// the one kept.
			Frame frame = PairFrame.nil;
			if ( ! ((exp == Compound.nil || exp.cdr != Compound.nil)) )
			{
				// The frame is returned as the Flowable result. apply later casts v.getHead() to
				// Frame to adjoin the binding.
				frame = frame.addBinding(
				                               new Binding( SymbolNames.z1239907, ((Flowable) exp.car)));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The lookup runs in the environment that already holds the new binding. The function then
		/// receives the cached (NetDashStyleSolid) list with a null exp.
		/// </summary>
		public   Flowable ApplyCachedArgsOne( Environment env,  Globals globals)
		{
			Flowable function = env.lookupVariable(SymbolNames.m239938);
			// The first call builds the list and stores it in the static field, and later calls
			// from any instance reuse that Compound. FourCaseStreamClosure.ApplyCachedArgsThree
			// fills the same field with the same constant, so whichever of the two runs first
			// creates it.
			if (VbConstantMappings.ReservedCompound002 != null)
			{
				return function.apply(VbConstantMappings.ReservedCompound002, (Flowable) null, globals);
			}
			// The list has a single element, closed with Compound.nil.
			VbConstantMappings.ReservedCompound002 = new Compound((Sexp) VbConstantMappings.NetDashStyleSolid, (Compound) Compound.nil);
			return function.apply(VbConstantMappings.ReservedCompound002, (Flowable) null, globals);
		}
		
		/// <summary>
		/// Same one-element check as BuildBindingForOne. Case 0 differs only in the list its
		/// applier passes.
		/// </summary>
		public   Flowable BuildBindingForZero( Compound exp,  Environment env,  Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ( ! ((exp == Compound.nil || exp.cdr != Compound.nil)) )
			{
				frame = frame.addBinding(
				                               new Binding( SymbolNames.z1239907, ((Flowable) exp.car)));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Case 0 passes a list holding NetDashStyleCustom, cached in ReservedCompound001.
		/// </summary>
		public   Flowable ApplyCachedArgsZero( Environment env,  Globals globals)
		{
			Flowable function = env.lookupVariable(SymbolNames.m239938);
			if (VbConstantMappings.ReservedCompound001 != null)
			{
				return function.apply(VbConstantMappings.ReservedCompound001, (Flowable) null, globals);
			}
			VbConstantMappings.ReservedCompound001 = new Compound((Sexp) VbConstantMappings.NetDashStyleCustom, (Compound) Compound.nil);
			return function.apply(VbConstantMappings.ReservedCompound001, (Flowable) null, globals);
		}
		
		/// <summary>
		/// Selects which builder and applier pair apply runs.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// globals is accepted but not stored. Only the id and the environment handed to the base
		/// are kept.
		/// </summary>
		public TwoCaseStreamClosure( int cid,  Environment env,  Globals globals) : 
				base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Example: with closureid 1 and args (x), the frame binds z1239907 to x and the extended
		/// environment supplies m239938. The function's result on the cached list is returned. With
		/// args () or (x y), v becomes the empty stream and the exp fallback below decides the
		/// result.
		/// </summary>
		public override Flowable apply( Compound args,  Flowable exp,  Globals globals)
		{
			Flowable result = null;
			Flowable v = null;
			
			switch (this.closureid) {
				case 1: v = BuildBindingForOne(args, this.env, globals);
					// Comparing with KStream.theEmptyStream separates a built frame from a
					// rejected argument list, so the environment is only extended when a binding
					// exists.
					if (v != KStream.theEmptyStream)
					{
						result = ApplyCachedArgsOne(this.env.adjoin(((Frame) v.getHead())), globals);
					}
					break;
				case 0: v = BuildBindingForZero(args, this.env, globals);
					if (v != KStream.theEmptyStream)
					{
						result = ApplyCachedArgsZero(this.env.adjoin(((Frame) v.getHead())), globals);
					}
					break;
			}
			
			// Because v starts as null, this branch runs only after a builder has rejected args.
			// If exp equals z1239929, the result is the empty stream. Any other SymbolAtom is
			// returned unchanged, and any other value throws OutOfTheLanguageException carrying
			// exp.
			if (v == KStream.theEmptyStream)
			{
				if (exp == SymbolNames.z1239929)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if ( (exp is SymbolAtom))
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Rebinds the same case to another environment. globals is passed as null because the
		/// constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy( Environment env)
		{
			return new TwoCaseStreamClosure(this.closureid, env, null);
		}
	}
	
	/// <summary>
	/// Handles ids 0 through 3. Every case uses the same one-element check and differs only in the
	/// cached list handed to the function.
	/// </summary>
	[Serializable()]
	public  class FourCaseStreamClosure : ClosureAtom
	{
		public   Flowable BuildBindingForThree( Compound exp,  Environment env,  Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ( ! ((exp == Compound.nil || exp.cdr != Compound.nil)) )
			{
				frame = frame.addBinding(
				                               new Binding( SymbolNames.z1239907, ((Flowable) exp.car)));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Case 3 shares ReservedCompound002 with TwoCaseStreamClosure case 1, so once the list
		/// exists both hand the function the same Compound instance.
		/// </summary>
		public   Flowable ApplyCachedArgsThree( Environment env,  Globals globals)
		{
			Flowable function = env.lookupVariable(SymbolNames.m239938);
			if (VbConstantMappings.ReservedCompound002 != null)
			{
				return function.apply(VbConstantMappings.ReservedCompound002, (Flowable) null, globals);
			}
			VbConstantMappings.ReservedCompound002 = new Compound((Sexp) VbConstantMappings.NetDashStyleSolid, (Compound) Compound.nil);
			return function.apply(VbConstantMappings.ReservedCompound002, (Flowable) null, globals);
		}
		
		public   Flowable BuildBindingForTwo( Compound exp,  Environment env,  Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ( ! ((exp == Compound.nil || exp.cdr != Compound.nil)) )
			{
				frame = frame.addBinding(
				                               new Binding( SymbolNames.z1239907, ((Flowable) exp.car)));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Case 2 passes NetDashStyleDot, cached in ReservedCompound003.
		/// </summary>
		public   Flowable ApplyCachedArgsTwo( Environment env,  Globals globals)
		{
			Flowable function = env.lookupVariable(SymbolNames.m239938);
			if (VbConstantMappings.ReservedCompound003 != null)
			{
				return function.apply(VbConstantMappings.ReservedCompound003, (Flowable) null, globals);
			}
			VbConstantMappings.ReservedCompound003 = new Compound((Sexp) VbConstantMappings.NetDashStyleDot, (Compound) Compound.nil);
			return function.apply(VbConstantMappings.ReservedCompound003, (Flowable) null, globals);
		}
		
		public   Flowable BuildBindingForOne( Compound exp,  Environment env,  Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ( ! ((exp == Compound.nil || exp.cdr != Compound.nil)) )
			{
				frame = frame.addBinding(
				                               new Binding( SymbolNames.z1239907, ((Flowable) exp.car)));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Case 1 passes NetDashStyleDashDotDot, cached in ReservedCompound004. This class's case 1
		/// therefore differs from TwoCaseStreamClosure's case 1.
		/// </summary>
		public   Flowable ApplyCachedArgsOne( Environment env,  Globals globals)
		{
			Flowable function = env.lookupVariable(SymbolNames.m239938);
			if (VbConstantMappings.ReservedCompound004 != null)
			{
				return function.apply(VbConstantMappings.ReservedCompound004, (Flowable) null, globals);
			}
			VbConstantMappings.ReservedCompound004 = new Compound((Sexp) VbConstantMappings.NetDashStyleDashDotDot, (Compound) Compound.nil);
			return function.apply(VbConstantMappings.ReservedCompound004, (Flowable) null, globals);
		}
		
		public   Flowable BuildBindingForZero( Compound exp,  Environment env,  Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ( ! ((exp == Compound.nil || exp.cdr != Compound.nil)) )
			{
				frame = frame.addBinding(
				                               new Binding( SymbolNames.z1239907, ((Flowable) exp.car)));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Case 0 passes NetDashStyleDashDot, cached in ReservedCompound005.
		/// </summary>
		public   Flowable ApplyCachedArgsZero( Environment env,  Globals globals)
		{
			Flowable function = env.lookupVariable(SymbolNames.m239938);
			if (VbConstantMappings.ReservedCompound005 != null)
			{
				return function.apply(VbConstantMappings.ReservedCompound005, (Flowable) null, globals);
			}
			VbConstantMappings.ReservedCompound005 = new Compound((Sexp) VbConstantMappings.NetDashStyleDashDot, (Compound) Compound.nil);
			return function.apply(VbConstantMappings.ReservedCompound005, (Flowable) null, globals);
		}
		
		public int closureid = 0;
		
		public FourCaseStreamClosure( int cid,  Environment env,  Globals globals) : 
				base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Same dispatch as TwoCaseStreamClosure.apply, with four ids. The builders are identical,
		/// so the shape of args decides success the same way in every case.
		/// </summary>
		public override Flowable apply( Compound args,  Flowable exp,  Globals globals)
		{
			Flowable result = null;
			Flowable v = null;
			
			switch (this.closureid) {
				case 3: v = BuildBindingForThree(args, this.env, globals);
					if (v != KStream.theEmptyStream)
					{
						result = ApplyCachedArgsThree(this.env.adjoin(((Frame) v.getHead())), globals);
					}
					break;
				case 2: v = BuildBindingForTwo(args, this.env, globals);
					if (v != KStream.theEmptyStream)
					{
						result = ApplyCachedArgsTwo(this.env.adjoin(((Frame) v.getHead())), globals);
					}
					break;
				case 1: v = BuildBindingForOne(args, this.env, globals);
					if (v != KStream.theEmptyStream)
					{
						result = ApplyCachedArgsOne(this.env.adjoin(((Frame) v.getHead())), globals);
					}
					break;
				case 0: v = BuildBindingForZero(args, this.env, globals);
					if (v != KStream.theEmptyStream)
					{
						result = ApplyCachedArgsZero(this.env.adjoin(((Frame) v.getHead())), globals);
					}
					break;
			}
			
			// The fallback follows the same rules as in TwoCaseStreamClosure. A symbol exp lets a
			// rejected call still produce a value without throwing.
			if (v == KStream.theEmptyStream)
			{
				if (exp == SymbolNames.z1239929)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if ( (exp is SymbolAtom))
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// The copy keeps closureid and takes the new environment. Existing instances keep their
		/// own environment.
		/// </summary>
		public override ClosureAtom getcopy( Environment env)
		{
			return new FourCaseStreamClosure(this.closureid, env, null);
		}
	}
	
	/// <summary>
	/// Handles ids 0 through 3 like FourCaseStreamClosure, but cases 3 down to 0 use
	/// ReservedCompound006 through 009, which no other class here fills.
	/// </summary>
	[Serializable()]
	public  class FourCaseAltStreamClosure : ClosureAtom
	{
		public   Flowable BuildBindingForThreeAlt( Compound exp,  Environment env,  Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ( ! ((exp == Compound.nil || exp.cdr != Compound.nil)) )
			{
				frame = frame.addBinding(
				                               new Binding( SymbolNames.z1239907, ((Flowable) exp.car)));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Case 3 passes NetDashStyleDash, cached in ReservedCompound006.
		/// </summary>
		public   Flowable ApplyCachedArgsThreeAlt( Environment env,  Globals globals)
		{
			Flowable function = env.lookupVariable(SymbolNames.m239938);
			if (VbConstantMappings.ReservedCompound006 != null)
			{
				return function.apply(VbConstantMappings.ReservedCompound006, (Flowable) null, globals);
			}
			VbConstantMappings.ReservedCompound006 = new Compound((Sexp) VbConstantMappings.NetDashStyleDash, (Compound) Compound.nil);
			return function.apply(VbConstantMappings.ReservedCompound006, (Flowable) null, globals);
		}
		
		public   Flowable BuildBindingForTwoAlt( Compound exp,  Environment env,  Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ( ! ((exp == Compound.nil || exp.cdr != Compound.nil)) )
			{
				frame = frame.addBinding(
				                               new Binding( SymbolNames.z1239907, ((Flowable) exp.car)));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Case 2 passes NetWindowTextColor, cached in ReservedCompound007.
		/// </summary>
		public   Flowable ApplyCachedArgsTwoAlt( Environment env,  Globals globals)
		{
			Flowable function = env.lookupVariable(SymbolNames.m239938);
			if (VbConstantMappings.ReservedCompound007 != null)
			{
				return function.apply(VbConstantMappings.ReservedCompound007, (Flowable) null, globals);
			}
			VbConstantMappings.ReservedCompound007 = new Compound((Sexp) VbConstantMappings.NetWindowTextColor, (Compound) Compound.nil);
			return function.apply(VbConstantMappings.ReservedCompound007, (Flowable) null, globals);
		}
		
		public   Flowable BuildBindingForOneAlt( Compound exp,  Environment env,  Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ( ! ((exp == Compound.nil || exp.cdr != Compound.nil)) )
			{
				frame = frame.addBinding(
				                               new Binding( SymbolNames.z1239907, ((Flowable) exp.car)));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Case 1 passes NetWindowFrameColor, cached in ReservedCompound008.
		/// </summary>
		public   Flowable ApplyCachedArgsOneAlt( Environment env,  Globals globals)
		{
			Flowable function = env.lookupVariable(SymbolNames.m239938);
			if (VbConstantMappings.ReservedCompound008 != null)
			{
				return function.apply(VbConstantMappings.ReservedCompound008, (Flowable) null, globals);
			}
			VbConstantMappings.ReservedCompound008 = new Compound((Sexp) VbConstantMappings.NetWindowFrameColor, (Compound) Compound.nil);
			return function.apply(VbConstantMappings.ReservedCompound008, (Flowable) null, globals);
		}
		
		public   Flowable BuildBindingForZeroAlt( Compound exp,  Environment env,  Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ( ! ((exp == Compound.nil || exp.cdr != Compound.nil)) )
			{
				frame = frame.addBinding(
				                               new Binding( SymbolNames.z1239907, ((Flowable) exp.car)));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Case 0 passes NetWindowColor, cached in ReservedCompound009.
		/// </summary>
		public   Flowable ApplyCachedArgsZeroAlt( Environment env,  Globals globals)
		{
			Flowable function = env.lookupVariable(SymbolNames.m239938);
			if (VbConstantMappings.ReservedCompound009 != null)
			{
				return function.apply(VbConstantMappings.ReservedCompound009, (Flowable) null, globals);
			}
			VbConstantMappings.ReservedCompound009 = new Compound((Sexp) VbConstantMappings.NetWindowColor, (Compound) Compound.nil);
			return function.apply(VbConstantMappings.ReservedCompound009, (Flowable) null, globals);
		}
		
		public int closureid = 0;
		
		public FourCaseAltStreamClosure( int cid,  Environment env,  Globals globals) : 
				base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Mirrors FourCaseStreamClosure.apply. Adding a case here means adding a builder, an
		/// applier and a switch arm together.
		/// </summary>
		public override Flowable apply( Compound args,  Flowable exp,  Globals globals)
		{
			Flowable result = null;
			Flowable v = null;
			
			switch (this.closureid) {
				case 3: v = BuildBindingForThreeAlt(args, this.env, globals);
					if (v != KStream.theEmptyStream)
					{
						result = ApplyCachedArgsThreeAlt(this.env.adjoin(((Frame) v.getHead())), globals);
					}
					break;
				case 2: v = BuildBindingForTwoAlt(args, this.env, globals);
					if (v != KStream.theEmptyStream)
					{
						result = ApplyCachedArgsTwoAlt(this.env.adjoin(((Frame) v.getHead())), globals);
					}
					break;
				case 1: v = BuildBindingForOneAlt(args, this.env, globals);
					if (v != KStream.theEmptyStream)
					{
						result = ApplyCachedArgsOneAlt(this.env.adjoin(((Frame) v.getHead())), globals);
					}
					break;
				case 0: v = BuildBindingForZeroAlt(args, this.env, globals);
					if (v != KStream.theEmptyStream)
					{
						result = ApplyCachedArgsZeroAlt(this.env.adjoin(((Frame) v.getHead())), globals);
					}
					break;
			}
			
			// Reached only when a builder returned the empty stream, so a successful call never
			// reaches this fallback.
			if (v == KStream.theEmptyStream)
			{
				if (exp == SymbolNames.z1239929)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if ( (exp is SymbolAtom))
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Rebuilds with the same id for the given environment, passing null for globals as the
		/// other classes do.
		/// </summary>
		public override ClosureAtom getcopy( Environment env)
		{
			return new FourCaseAltStreamClosure(this.closureid, env, null);
		}
	}
}
