/*
 * Provides eight one-argument procedures, split across two closure classes that choose a procedure
 * by closure id. Each call to apply first runs a matcher that accepts exactly one argument and
 * binds it to a symbol in a fresh frame. The paired body then runs in the closure's environment
 * extended by that frame. Bodies look up helper functions and tables by symbol in that environment
 * and chain their results, building argument lists with crossCons. When matching fails, apply
 * falls back on exp to decide between the empty stream, exp itself, or an exception.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq { 
/// <summary>
/// Closure whose four behaviours are chosen by closureid: 3 for FixLibraryName, 2 for
/// NativeDeclName, 1 for NativeDecl, 0 for IsConstantReferencedByStructs.
/// </summary>
[System.Serializable]
public class AssertFlowable : ClosureAtom {
	/// <summary>
	/// Each Match method shares the same rule: a one-element argument list yields a frame binding
	/// its car, and anything else yields KStream.theEmptyStream, which apply treats as a failed
	/// match.
	/// </summary>
	public Flowable MatchFixLibraryName ( Compound exp, Environment env, Globals globals )   {	Frame aFrame = PairFrame.nil;

									
									
									// The test passes only for a non-nil list whose cdr is nil.
									// For example, (x) binds x, while () and (x y) both fail.
									if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
									{
									aFrame = aFrame.addBinding ( new Binding ( Symbols.LibraryNameAtom,( Flowable ) exp.car ) );
									
									
									return aFrame;
									};
									
return KStream.theEmptyStream; }

	/// <summary>
	/// Applies the EqualQueryAtom function to the list (LibraryName StructuresClassName). If the
	/// head of its result is Globals.FALSE, the value is the LibraryName passed through
	/// StringDowncaseAtom; otherwise LibraryName is returned unchanged.
	/// </summary>
	public Flowable FixLibraryName ( Environment env, Globals globals )   {	return ( ( Flowable )env.lookupVariable ( Symbols.EqualQueryAtom ).apply ( env.lookupVariable ( Symbols.LibraryNameAtom ).crossCons ( env.lookupVariable ( Symbols.StructuresClassNameAtom ).crossCons ( ( Flowable )Compound.nil ) )
	   , ( Flowable )null, globals ) ).getHead (  ) == Globals.FALSE ? env.lookupVariable ( Symbols.StringDowncaseAtom ).apply ( env.lookupVariable ( Symbols.LibraryNameAtom ).crossCons ( ( Flowable )Compound.nil )
	    , ( Flowable )null, globals )
	   : env.lookupVariable ( Symbols.LibraryNameAtom );
	}

	public Flowable MatchNativeDeclName ( Compound exp, Environment env, Globals globals )   {	Frame aFrame = PairFrame.nil;

									
									
									if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
									{
									aFrame = aFrame.addBinding ( new Binding ( Symbols.CompleteNameAtom,( Flowable ) exp.car ) );
									
									
									return aFrame;
									};
									
return KStream.theEmptyStream; }

	/// <summary>
	/// Reads inside out: GethashAtom looks up CompleteName in NativeDeclsMapping, GetLeftSideAtom
	/// is applied to that entry, and FixIdentifierNameAtom is applied to the result. Each step's
	/// output is wrapped as a one-element list to serve as the next call's arguments.
	/// </summary>
	public Flowable NativeDeclName ( Environment env, Globals globals )   {	return env.lookupVariable ( Symbols.FixIdentifierNameAtom ).apply ( env.lookupVariable ( Symbols.GetLeftSideAtom ).apply ( env.lookupVariable ( Symbols.GethashAtom ).apply ( env.lookupVariable ( Symbols.CompleteNameAtom ).crossCons ( env.lookupVariable ( Symbols.NativeDeclsMappingAtom ).crossCons ( ( Flowable )Compound.nil ) )
	   , ( Flowable )null, globals ).crossCons ( ( Flowable )Compound.nil )
	   , ( Flowable )null, globals ).crossCons ( ( Flowable )Compound.nil )
	   , ( Flowable )null, globals );
	}

	public Flowable MatchNativeDecl ( Compound exp, Environment env, Globals globals )   {	Frame aFrame = PairFrame.nil;

									
									
									if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
									{
									aFrame = aFrame.addBinding ( new Binding ( Symbols.CompleteNameAtom,( Flowable ) exp.car ) );
									
									
									return aFrame;
									};
									
return KStream.theEmptyStream; }

	/// <summary>
	/// Returns the raw GethashAtom result for CompleteName in NativeDeclsMapping. This is the same
	/// lookup NativeDeclName starts from, without the later steps.
	/// </summary>
	public Flowable NativeDecl ( Environment env, Globals globals )   {	return env.lookupVariable ( Symbols.GethashAtom ).apply ( env.lookupVariable ( Symbols.CompleteNameAtom ).crossCons ( env.lookupVariable ( Symbols.NativeDeclsMappingAtom ).crossCons ( ( Flowable )Compound.nil ) )
	   , ( Flowable )null, globals );
	}

	public Flowable MatchIsConstantReferencedByStructs ( Compound exp, Environment env, Globals globals )   {	Frame aFrame = PairFrame.nil;

									
									
									if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
									{
									aFrame = aFrame.addBinding ( new Binding ( Symbols.CompleteNameAtom,( Flowable ) exp.car ) );
									
									
									return aFrame;
									};
									
return KStream.theEmptyStream; }

	/// <summary>
	/// Applies SegmentIncludesAtom to the list (CompleteName ConstantsReferencedByStructs) and
	/// returns its result as is.
	/// </summary>
	public Flowable IsConstantReferencedByStructs ( Environment env, Globals globals )   {	return env.lookupVariable ( Symbols.SegmentIncludesAtom ).apply ( env.lookupVariable ( Symbols.CompleteNameAtom ).crossCons ( env.lookupVariable ( Symbols.ConstantsReferencedByStructsAtom ).crossCons ( ( Flowable )Compound.nil ) )
	   , ( Flowable )null, globals );
	}
	/// <summary>
	/// Selects the case in apply. Only the values 0 to 3 have a case.
	/// </summary>
	public int closureid = 0;
	
	/// <summary>
	/// The globals argument is not stored; only the environment reaches the base class.
	/// </summary>
	public AssertFlowable ( int cid, Environment env, Globals globals ) : base ( env )   {
		closureid = cid;
	}
	
	
	/// <summary>
	/// Argument matching and body evaluation both depend on the environment held by the base class,
	/// so a copy bound elsewhere sees other bindings.
	/// </summary>
	public override Flowable apply ( Compound args, Flowable exp, Globals globals )	{		Flowable r = null;
		Flowable ss = null;
		// Any closureid outside 0 to 3 matches no case. ss and r then stay null, the fallback test
		// below is false, and apply returns null.
		switch (closureid) {
		case ( int )(3):
		ss = MatchFixLibraryName ( args, env, globals );
		
		if (!((Object)(ss) == (Object)(KStream.theEmptyStream))) {
		// The frame from the successful match is adjoined to env, so the body's lookup of the
		// bound symbol sees the argument.
		r = FixLibraryName ( env.adjoin ( ss.getHead (  ) as Frame )
		 , globals );
		
		};
		
		break;
		case ( int )(2):
		ss = MatchNativeDeclName ( args, env, globals );
		
		if (!((Object)(ss) == (Object)(KStream.theEmptyStream))) {
		r = NativeDeclName ( env.adjoin ( ss.getHead (  ) as Frame )
		 , globals );
		
		};
		
		break;
		case ( int )(1):
		ss = MatchNativeDecl ( args, env, globals );
		
		if (!((Object)(ss) == (Object)(KStream.theEmptyStream))) {
		r = NativeDecl ( env.adjoin ( ss.getHead (  ) as Frame )
		 , globals );
		
		};
		
		break;
		case ( int )(0):
		ss = MatchIsConstantReferencedByStructs ( args, env, globals );
		
		if (!((Object)(ss) == (Object)(KStream.theEmptyStream))) {
		r = IsConstantReferencedByStructs ( env.adjoin ( ss.getHead (  ) as Frame )
		 , globals );
		
		};
		
		break;
		}
		// A failed match is the only way to reach this branch. A body that returns the empty
		// stream leaves ss as the frame, so its result stays.
		if ((Object)(ss) == (Object)(KStream.theEmptyStream)) {
			// If exp is CallXOperatorAtom the result is the empty stream, if it is any other
			// symbol that symbol is returned, and for any non-symbol an OutOfTheLanguageException
			// is thrown.
			if ((Object)(exp) == (Object)(Symbols.CallXOperatorAtom)) {
				r = KStream.theEmptyStream;
			} else if ((exp is SymbolAtom)) {
				r = exp;
			} else {
				throw new OutOfTheLanguageException ( exp);
			}
		}
		
		return r;
	}
	
	/// <summary>
	/// Makes a new closure with the same closureid bound to the given environment. Passing null for
	/// globals is harmless because the constructor ignores it.
	/// </summary>
	public override ClosureAtom getcopy(Environment env)
	{
		return new AssertFlowable(this.closureid, env, null);
	}
}

/// <summary>
/// Second closure of the same form: 3 for HasNativeType, 2 for HasNativeDecl, 1 for
/// CheckNativeType, 0 for RegisterPendingType.
/// </summary>
[System.Serializable]
public class DefineFlowable : ClosureAtom {
	public Flowable MatchHasNativeType ( Compound exp, Environment env, Globals globals )   {	Frame aFrame = PairFrame.nil;

									
									
									if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
									{
									aFrame = aFrame.addBinding ( new Binding ( Symbols.CompleteNameAtom,( Flowable ) exp.car ) );
									
									
									return aFrame;
									};
									
return KStream.theEmptyStream; }

	/// <summary>
	/// Looks up CompleteName in NativeTypes with GethashAtom and tests the result with
	/// NullQueryAtom. The answer is inverted: TRUE when NullQueryAtom's head is Globals.FALSE, else
	/// FALSE.
	/// </summary>
	public Flowable HasNativeType ( Environment env, Globals globals )   {	return ( ( env.lookupVariable ( Symbols.NullQueryAtom ).apply ( env.lookupVariable ( Symbols.GethashAtom ).apply ( env.lookupVariable ( Symbols.CompleteNameAtom ).crossCons ( env.lookupVariable ( Symbols.NativeTypesAtom ).crossCons ( ( Flowable )Compound.nil ) )
	   , ( Flowable )null, globals ).crossCons ( ( Flowable )Compound.nil )
	   , ( Flowable )null, globals ).getHead (  ) != Globals.FALSE ? Globals.FALSE : Globals.TRUE ) );
	}

	public Flowable MatchHasNativeDecl ( Compound exp, Environment env, Globals globals )   {	Frame aFrame = PairFrame.nil;

									
									
									if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
									{
									aFrame = aFrame.addBinding ( new Binding ( Symbols.CompleteNameAtom,( Flowable ) exp.car ) );
									
									
									return aFrame;
									};
									
return KStream.theEmptyStream; }

	/// <summary>
	/// Same inverted test as HasNativeType, but against NativeDeclsMapping.
	/// </summary>
	public Flowable HasNativeDecl ( Environment env, Globals globals )   {	return ( ( env.lookupVariable ( Symbols.NullQueryAtom ).apply ( env.lookupVariable ( Symbols.GethashAtom ).apply ( env.lookupVariable ( Symbols.CompleteNameAtom ).crossCons ( env.lookupVariable ( Symbols.NativeDeclsMappingAtom ).crossCons ( ( Flowable )Compound.nil ) )
	   , ( Flowable )null, globals ).crossCons ( ( Flowable )Compound.nil )
	   , ( Flowable )null, globals ).getHead (  ) != Globals.FALSE ? Globals.FALSE : Globals.TRUE ) );
	}

	public Flowable MatchCheckNativeType ( Compound exp, Environment env, Globals globals )   {	Frame aFrame = PairFrame.nil;

									
									
									if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
									{
									aFrame = aFrame.addBinding ( new Binding ( Symbols.CompleteTypeNameAtom,( Flowable ) exp.car ) );
									
									
									return aFrame;
									};
									
return KStream.theEmptyStream; }

	/// <summary>
	/// Passes CompleteTypeName, bound by the matcher above, straight to IsNativeTypeAtom.
	/// </summary>
	public Flowable CheckNativeType ( Environment env, Globals globals )   {	return env.lookupVariable ( Symbols.IsNativeTypeAtom ).apply ( env.lookupVariable ( Symbols.CompleteTypeNameAtom ).crossCons ( ( Flowable )Compound.nil )
	   , ( Flowable )null, globals );
	}

	/// <summary>
	/// Binds PendingTypeAtom instead of CompleteNameAtom, and both later calls in
	/// RegisterPendingType read that binding.
	/// </summary>
	public Flowable MatchRegisterPendingType ( Compound exp, Environment env, Globals globals )   {	Frame aFrame = PairFrame.nil;

									
									
									if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
									{
									aFrame = aFrame.addBinding ( new Binding ( Symbols.PendingTypeAtom,( Flowable ) exp.car ) );
									
									
									return aFrame;
									};
									
return KStream.theEmptyStream; }

	/// <summary>
	/// notEnum is the inverse of IsAEnumAtom applied to PendingType. If PendingType is an enum, the
	/// conditional yields Globals.TRUE and RegisterNativeTypeAtom is not called. Otherwise
	/// RegisterNativeTypeAtom is applied. Either way forceAllSolutions is called on the result,
	/// which is not kept, before the inner-type call below.
	/// </summary>
	public Flowable RegisterPendingType ( Environment env, Globals globals )   {	Flowable notEnum = ( env.lookupVariable ( Symbols.IsAEnumAtom ).apply ( env.lookupVariable ( Symbols.PendingTypeAtom ).crossCons ( ( Flowable )Compound.nil )
	   , ( Flowable )null, globals ).getHead (  ) != Globals.FALSE ? Globals.FALSE : Globals.TRUE );
	( notEnum.getHead (  ) == Globals.FALSE ? Globals.TRUE : env.lookupVariable ( Symbols.RegisterNativeTypeAtom ).apply ( env.lookupVariable ( Symbols.PendingTypeAtom ).crossCons ( ( Flowable )Compound.nil )
	   , ( Flowable )null, globals ) ).forceAllSolutions (  );
	// Calls RegisterPendingInnerTypesAtom with two arguments, (module type). Both come from
	// functions that MUtils.the_sexecuting gets for GetModuleAtom and GetTypeAtom over the
	// SymbolTable value, each applied to PendingType. Its result becomes the method's result.
	return env.lookupVariable ( Symbols.RegisterPendingInnerTypesAtom ).apply ( MUtils.the_sexecuting ( Symbols.GetModuleAtom, env.lookupVariable ( Symbols.SymbolTableAtom ) ).apply ( env.lookupVariable ( Symbols.PendingTypeAtom ).crossCons ( ( Flowable )Compound.nil )
	   , ( Flowable )null, globals ).crossCons ( MUtils.the_sexecuting ( Symbols.GetTypeAtom, env.lookupVariable ( Symbols.SymbolTableAtom ) ).apply ( env.lookupVariable ( Symbols.PendingTypeAtom ).crossCons ( ( Flowable )Compound.nil )
	   , ( Flowable )null, globals ).crossCons ( ( Flowable )Compound.nil ) )
	   , ( Flowable )null, globals );
	}
	public int closureid = 0;
	
	public DefineFlowable ( int cid, Environment env, Globals globals ) : base ( env )   {
		closureid = cid;
	}
	
	
	/// <summary>
	/// Dispatch and fallback work exactly as in AssertFlowable.apply, including returning null for
	/// an unknown closureid.
	/// </summary>
	public override Flowable apply ( Compound args, Flowable exp, Globals globals )	{		Flowable r = null;
		Flowable ss = null;
		switch (closureid) {
		case ( int )(3):
		ss = MatchHasNativeType ( args, env, globals );
		
		if (!((Object)(ss) == (Object)(KStream.theEmptyStream))) {
		r = HasNativeType ( env.adjoin ( ss.getHead (  ) as Frame )
		 , globals );
		
		};
		
		break;
		case ( int )(2):
		ss = MatchHasNativeDecl ( args, env, globals );
		
		if (!((Object)(ss) == (Object)(KStream.theEmptyStream))) {
		r = HasNativeDecl ( env.adjoin ( ss.getHead (  ) as Frame )
		 , globals );
		
		};
		
		break;
		case ( int )(1):
		ss = MatchCheckNativeType ( args, env, globals );
		
		if (!((Object)(ss) == (Object)(KStream.theEmptyStream))) {
		r = CheckNativeType ( env.adjoin ( ss.getHead (  ) as Frame )
		 , globals );
		
		};
		
		break;
		case ( int )(0):
		ss = MatchRegisterPendingType ( args, env, globals );
		
		if (!((Object)(ss) == (Object)(KStream.theEmptyStream))) {
		r = RegisterPendingType ( env.adjoin ( ss.getHead (  ) as Frame )
		 , globals );
		
		};
		
		break;
		}
		// This fallback also runs only after a failed match.
		if ((Object)(ss) == (Object)(KStream.theEmptyStream)) {
			if ((Object)(exp) == (Object)(Symbols.CallXOperatorAtom)) {
				r = KStream.theEmptyStream;
			} else if ((exp is SymbolAtom)) {
				r = exp;
			} else {
				throw new OutOfTheLanguageException ( exp);
			}
		}
		
		return r;
	}
	
	/// <summary>
	/// Rebinds the same closureid to a new environment, as AssertFlowable.getcopy does.
	/// </summary>
	public override ClosureAtom getcopy(Environment env)
	{
		return new DefineFlowable(this.closureid, env, null);
	}
}

}
