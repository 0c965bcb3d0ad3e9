/*
 * Runs one closure whose behaviour is chosen by closureid: id 1 runs InitializeAndRun, and id 0
 * returns CachedAtoms.EmptyString. Each runs only when the closure is called with no arguments.
 * InitializeAndRun redefines m148754, sets the flag z1148767 and resets three accumulator
 * variables. EvaluateBody then calls m148806 with the value of m148754 and matches each solution
 * against a one-element list holding a five-element segment, which BuildFrame and AddFiveBindings
 * turn into a frame. ApplyRules runs in env adjoined with that frame, updates the accumulators and
 * returns the result of z1148783. When m148806 yields several solutions, flatmap routes each one
 * through call with label 0.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_ebub_fowjsponfou_mtq
{
	#region Closures 
	
	/// <summary>
	/// Apart from closureid, the state this code uses lives in variables of the environment passed
	/// to the ClosureAtom base constructor and of the frames adjoined to it.
	/// </summary>
	[Serializable]
	public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		 
		/// <summary>
		/// Entry point for closureid 1. Each statement before the return is forced with
		/// forceAllSolutions and its result discarded, so what is kept is its effect on env, in
		/// statement order.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  
		InitializeAndRun
		(
			
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals
			
		)
		{
	// C# evaluates the arguments before defineVariable runs, so the lookup of m148754 sees the
	// binding visible before this definition; the new value is m148766 applied to a one-element
	// list holding that old value.
	env.defineVariable( Keywords.m148754,  env.lookupVariable( Keywords.m148766 ).apply( env.lookupVariable( Keywords.m148754 ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),  null,  globals ) ).forceAllSolutions( ); 
	 // ApplyRules sets this flag back to FALSE once it has updated the three accumulators.
	 env.setVariable( Keywords.z1148767,  Zenletia.Kablok.Runtime.evaluator.Globals.TRUE ).forceAllSolutions( ); 
	 // m148470, m148478 and m148516 each get their own call of m148024 with no arguments;
	 // ApplyRules rebuilds each from its previous value and passes all three to m148800.
	 env.setVariable( Keywords.m148470,  env.lookupVariable( Keywords.m148024 ).apply(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,  null,  globals ) ).forceAllSolutions( ); 
	 env.setVariable( Keywords.m148478,  env.lookupVariable( Keywords.m148024 ).apply(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,  null,  globals ) ).forceAllSolutions( ); 
	 env.setVariable( Keywords.m148516,  env.lookupVariable( Keywords.m148024 ).apply(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,  null,  globals ) ).forceAllSolutions( ); 
	// Must follow the statements above, since EvaluateBody reads the m148754 just redefined.
	return   EvaluateBody(
	 env,
	 globals
	);
		}
		 
		/// <summary>
		/// Calls m148806 and wraps every solution S into the one-element list (S) with crossCons,
		/// the shape BuildFrame requires. Example: a single segment solution whose value has five
		/// items gives one five-binding frame and one ApplyRules run.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  
		EvaluateBody
		(
			
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals
			
		)
		{
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable newframe;
	// The value of m148754 goes in through crossAppend with nil, where the single arguments
	// elsewhere in this code go in through crossCons.
	var solutions = env.lookupVariable( Keywords.m148806 ).apply( env.lookupVariable( Keywords.m148754 ).crossAppend( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),  null,  globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil );
	// newframe is assigned inside the condition and reused below. Only the first solution is
	// tested: if it yields no frame, OutOfTheLanguageException with CachedAtoms.LetName is thrown.
	if( Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream == ( newframe = BuildFrame( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)solutions.getHead( ), env, globals ) ) ) throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException( CachedAtoms.LetName );
    // With several solutions, state holds env then globals because call reads them back as
    // state[0] and state[1].
    if (solutions.isSingletonStream())
      return   ApplyRules(
	 env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)newframe.getHead( ) ),
	 globals
	);
	else
      return solutions.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 0, new object[] { env, globals } ) );

		}
		 
		/// <summary>
		/// Reads z1148771, z1148773 and m148774 from the frame built by AddFiveBindings and the
		/// variables prepared by InitializeAndRun. z1148783 receives three kinds of argument:
		/// m148784 applied to z1148785 of m148044 and to m148786, then the elements of m148094
		/// applied to z1148787 of m148774, then the result of m148788.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  
		ApplyRules
		(
			
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals
			
		)
		{
	 // Applies m148094 to the second bound value, before any accumulator changes.
	 env.lookupVariable( Keywords.m148094 ).apply( env.lookupVariable( Keywords.z1148771 ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),  null,  globals ).forceAllSolutions( ); 
	 // The new m148470 is z1148471 applied to z1148777's result and to m148778 of the old m148470.
	 // The next line does the same for m148478 using z1148779.
	 env.setVariable( Keywords.m148470,  env.lookupVariable( Keywords.z1148471 ).apply( env.lookupVariable( Keywords.z1148777 ).apply(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,  null,  globals ).crossCons( env.lookupVariable( Keywords.m148778 ).apply( env.lookupVariable( Keywords.m148470 ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),  null,  globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ),  null,  globals ) ).forceAllSolutions( ); 
	 env.setVariable( Keywords.m148478,  env.lookupVariable( Keywords.z1148471 ).apply( env.lookupVariable( Keywords.z1148779 ).apply(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,  null,  globals ).crossCons( env.lookupVariable( Keywords.m148778 ).apply( env.lookupVariable( Keywords.m148478 ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),  null,  globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ),  null,  globals ) ).forceAllSolutions( ); 
	 // m148516 only passes through m148778, without the z1148471 step.
	 env.setVariable( Keywords.m148516,  env.lookupVariable( Keywords.m148778 ).apply( env.lookupVariable( Keywords.m148516 ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),  null,  globals ) ).forceAllSolutions( ); 
	 env.setVariable( Keywords.z1148767,  Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ).forceAllSolutions( ); 
	 // Cached compounds are created on first use through ?? and stored in CachedAtoms, so later
	 // calls reuse the same list.
	 env.lookupVariable( Keywords.m148780 ).apply( ( CachedAtoms.CachedCompound19 ?? ( CachedAtoms.CachedCompound19 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedAtoms.SystemNamespaceName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) ),  null,  globals ).forceAllSolutions( ); 
	// m148788 gets z1148141 of DataEnvironmentPrefix and m148044, then m148790 of a chosen type,
	// then the elements of m148800(m148470) and of z1148763, then z1148517's list, then the
	// elements of a second choice, of m148094(z1148773) and z1148805's result. Each choice tests
	// whether a the_sexecuting result's head is not FALSE. For m148790: z1148487 passing gives
	// BaseDataEnvironmentTypeName, else z1148791 over four items. The two m148804 tests are
	// opposite: passing gives m148128() and m148024(), failing gives the longer m148128 call and
	// m148800(m148516).
	return env.lookupVariable( Keywords.z1148783 ).apply(
	 env.lookupVariable( Keywords.m148784 ).apply( env.lookupVariable( Keywords.z1148785 ).apply( env.lookupVariable( Keywords.m148044 ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),  null,  globals ).crossCons( env.lookupVariable( Keywords.m148786 ).apply(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,  null,  globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ),  null,  globals ).crossCons(
	 env.lookupVariable( Keywords.m148094 ).apply( env.lookupVariable( Keywords.z1148787 ).apply( env.lookupVariable( Keywords.m148774 ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),  null,  globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),  null,  globals ).crossAppend(
	 env.lookupVariable( Keywords.m148788 ).apply(
	  env.lookupVariable( Keywords.z1148141 ).apply( ( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedAtoms.DataEnvironmentPrefix ).crossCons( env.lookupVariable( Keywords.m148044 ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ),  null,  globals ).crossCons(
	  env.lookupVariable( Keywords.m148790 ).apply( ( Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Keywords.z1148485,  env.lookupVariable( Keywords.m148486 ) ).apply( env.lookupVariable( Keywords.z1148487 ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),  null,  globals ).getHead( ) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
	   ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)CachedAtoms.BaseDataEnvironmentTypeName
	   : env.lookupVariable( Keywords.z1148791 ).apply(
	    env.lookupVariable( Keywords.m148792 ).apply( Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Keywords.z1148793,  env.lookupVariable( Keywords.m148794 ) ).apply( ( CachedAtoms.CachedCompound18 ?? ( CachedAtoms.CachedCompound18 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedAtoms.DataEnvironmentHelperTypeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) ),  null,  globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),  null,  globals ).crossCons(
	    env.lookupVariable( Keywords.m148094 ).apply( env.lookupVariable( Keywords.z1148133 ).apply( env.lookupVariable( Keywords.m148096 ).apply( ( CachedAtoms.CachedCompound52 ?? ( CachedAtoms.CachedCompound52 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedAtoms.AdodbName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) ),  null,  globals ).crossCons( env.lookupVariable( Keywords.m148096 ).apply( ( CachedAtoms.CachedCompound38 ?? ( CachedAtoms.CachedCompound38 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedAtoms.ConnectionObjectName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) ),  null,  globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ),  null,  globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),  null,  globals ).crossCons(
	    env.lookupVariable( Keywords.m148094 ).apply( env.lookupVariable( Keywords.z1148133 ).apply( env.lookupVariable( Keywords.m148096 ).apply( ( CachedAtoms.CachedCompound52 ?? ( CachedAtoms.CachedCompound52 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedAtoms.AdodbName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) ),  null,  globals ).crossCons( env.lookupVariable( Keywords.m148096 ).apply( ( CachedAtoms.CachedCompound36 ?? ( CachedAtoms.CachedCompound36 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedAtoms.CommandObjectName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) ),  null,  globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ),  null,  globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),  null,  globals ).crossCons(
	    env.lookupVariable( Keywords.m148094 ).apply( env.lookupVariable( Keywords.z1148133 ).apply( env.lookupVariable( Keywords.m148096 ).apply( ( CachedAtoms.CachedCompound52 ?? ( CachedAtoms.CachedCompound52 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedAtoms.AdodbName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) ),  null,  globals ).crossCons( env.lookupVariable( Keywords.m148096 ).apply( ( CachedAtoms.CachedCompound17 ?? ( CachedAtoms.CachedCompound17 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedAtoms.RecordSetName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) ),  null,  globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ),  null,  globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),  null,  globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) ),  null,  globals ) ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),  null,  globals ).crossCons(
	  env.lookupVariable( Keywords.m148800 ).apply( env.lookupVariable( Keywords.m148470 ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),  null,  globals ).crossAppend(
	  env.lookupVariable( Keywords.z1148763 ).crossAppend(
	  env.lookupVariable( Keywords.z1148517 ).apply(
	   env.lookupVariable( Keywords.m148024 ).apply( env.lookupVariable( Keywords.z1148473 ).apply(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,  null,  globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),  null,  globals ).crossCons(
	   env.lookupVariable( Keywords.m148518 ).apply(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,  null,  globals ).crossCons(
	   ( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedAtoms.NewName ).crossCons(
	   env.lookupVariable( Keywords.m148024 ).apply(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,  null,  globals ).crossCons(
	   env.lookupVariable( Keywords.m148024 ).apply(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,  null,  globals ).crossCons(
	   ( Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Keywords.z1148485,  env.lookupVariable( Keywords.m148486 ) ).apply( env.lookupVariable( Keywords.m148804 ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),  null,  globals ).getHead( ) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
	    ? env.lookupVariable( Keywords.m148128 ).apply(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,  null,  globals )
	    : env.lookupVariable( Keywords.m148128 ).apply(
	     env.lookupVariable( Keywords.m148140 ).apply( env.lookupVariable( Keywords.m148184 ).apply( env.lookupVariable( Keywords.m148802 ).apply(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,  null,  globals ).crossCons( env.lookupVariable( Keywords.z1148061 ).apply( ( CachedAtoms.CachedCompound16 ?? ( CachedAtoms.CachedCompound16 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedAtoms.NewName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) ),  null,  globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ),  null,  globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),  null,  globals ).crossCons(
	     env.lookupVariable( Keywords.m148800 ).apply( env.lookupVariable( Keywords.m148478 ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),  null,  globals ).crossAppend( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ),  null,  globals ) ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) ) ) ),  null,  globals ).crossCons(
	   ( Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Keywords.z1148485,  env.lookupVariable( Keywords.m148486 ) ).apply( env.lookupVariable( Keywords.m148804 ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),  null,  globals ).getHead( ) == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
	    ? env.lookupVariable( Keywords.m148800 ).apply( env.lookupVariable( Keywords.m148516 ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),  null,  globals )
	    : env.lookupVariable( Keywords.m148024 ).apply(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,  null,  globals ) ).crossAppend(
	   env.lookupVariable( Keywords.m148094 ).apply( env.lookupVariable( Keywords.z1148773 ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),  null,  globals ).crossAppend(
	   env.lookupVariable( Keywords.z1148805 ).apply(  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,  null,  globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) ) ) ) ) ),  null,  globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ),  null,  globals );
		}
		 
		/// <summary>
		/// Succeeds only when exp is a one-element list whose car is a SegmentAtom with a
		/// five-element value, returning PairFrame.nil extended with five bindings. Every other
		/// input gives KStream.theEmptyStream, which callers detect by reference comparison.
		/// Example: (seg) with value (a b c d e) binds z1148299 to a, up to m148774 bound to e,
		/// while (x y) or nil gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  
		BuildFrame
		(
			
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals
			
		)
		{
	Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable advanceFrame;
	// The negated test holds only for a non-nil list with a nil cdr, that is, exactly one element.
	if( !( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) )
	{
	if( exp.car is SegmentAtom )
	{
	// The cast to Frame below is reached only when AddFiveBindings did not return the empty
	// stream.
	if( Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream == ( advanceFrame = AddFiveBindings( ( (SegmentAtom)exp.car).segmentValue(), cframe, env, globals ) ) )  
	return   Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	 cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)advanceFrame;
	}
	else
	{
	return   Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	return cframe;
	}
	else
	{
	return   Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
		}
		 
		/// <summary>
		/// Binds the five elements of exp, in order, to z1148299, z1148771, m148772, z1148773 and
		/// m148774, each on top of the frame returned by the previous addBinding. For a list of any
		/// other length it returns KStream.theEmptyStream and binds nothing. Example: (p q r s t)
		/// gives z1148771 = q and m148774 = t.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  
		AddFiveBindings
		(
			
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals
			
		)
		{
	// Testing the length first keeps the five car/cdr steps below within the list.
	if( 5 == exp.Length( ) )
	{
	 cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Keywords.z1148299, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ) ); 
	exp = exp.cdr;
	 cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Keywords.z1148771, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ) ); 
	exp = exp.cdr;
	 cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Keywords.m148772, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ) ); 
	exp = exp.cdr;
	 cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Keywords.z1148773, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ) ); 
	exp = exp.cdr;
	 cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Keywords.m148774, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car ) ); 
	exp = exp.cdr;
	return cframe;
	}
	else
	{
	return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
		}
		 
		/// <summary>
		/// Body for closureid 0: it uses neither env nor globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  
		ExitResult
		(
			
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals
			
		)
		{
	return CachedAtoms.EmptyString;
		}

		/// <summary>
		/// Continuation for the flatmap in EvaluateBody. Label 0 builds a frame from arg, one
		/// wrapped solution, and runs ApplyRules. Any other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnedFlowable = null;
			
			switch(label) {
				
				case 0:
					
					// Takes getHead of BuildFrame's result before adjoin, the same step apply uses
					// on PairFrame.nil.
					returnedFlowable = ApplyRules( ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)BuildFrame( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1] ).getHead( ) ), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1] );
					
				break;
				
			}

			return returnedFlowable;
		}
		
		/// <summary>
		/// Selects the branch taken in apply and is carried over by getcopy.
		/// </summary>
		public int closureid = 0;
		 /// <summary>
		 /// globals is not stored; every entry point receives it again as a parameter.
		 /// </summary>
		 public RuleClosure (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
				: base( env )
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Both ids accept only an empty argument list and then adjoin PairFrame.nil to the
		/// closure's env. A non-empty list sets cframe to the empty stream so the fallback below
		/// decides the result. An id other than 0 or 1 leaves both locals null, so null is
		/// returned.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnedFlowable = null;
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
			
			switch(closureid) {
				
				case 1: 
				
					if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
						cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						
						returnedFlowable = InitializeAndRun( (this).env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead()), globals);
					} else {
						cframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					
					break;
				
				case 0: 
				
					if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
						cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						
						returnedFlowable = ExitResult( (this).env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead()), globals);
					} else {
						cframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					
					break;
				
			}
			
			// Reached only after a rejected argument list. An exp equal to Keywords.z1148023 gives
			// the empty stream, a SymbolAtom exp is returned as it stands, and any other exp
			// raises OutOfTheLanguageException. Example: closure 0 called with one argument and a
			// SymbolAtom exp returns that symbol.
			if(cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				if(exp == Keywords.z1148023) {
					returnedFlowable = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else {
					
					
					if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
						returnedFlowable = exp;
					} else {
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			
			
			
			return returnedFlowable; 
		}
		
		
		/// <summary>
		/// The copy keeps closureid and takes the given env; null for globals is harmless since the
		/// constructor does not keep it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new RuleClosure(this.closureid, env, null);
		}
	}
	#endregion
	
	 
}
