/*
 * Sets up a block of definitions for a Kablok runtime environment and declares two shape tests
 * over s-expressions. Installer binds the single argument it accepts in match, then execbody
 * registers closures under symbols on first initialization, seeds a set of variables and defines a
 * setup closure. ListDefinitions and ControlDefinitions each answer smatch by trying their forms
 * in order, starting from an empty frame. The first form is tried at once, and each later form is
 * deferred in a GenericPromise that call resolves by its numeric label. A form succeeds by
 * returning the incoming frame and fails with the empty stream, and the last form of each type
 * checks its first argument against the same type.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Closures21
{
	using Kablok.Runtime.parser.sexpressions;
	using Kablok.Runtime.parser.sexpressions.atoms;
	using Kablok.Runtime.parser.sexpressions.compounds;
	using Kablok.Runtime.evaluator;
	using Kablok.Runtime.evaluator.streams;
	using Kablok.Runtime.evaluator.environments;
	using Kablok.Runtime.matcher;
	using Kablok.Runtime.utils;
	
	/// <summary>
	/// Type constructor built with functor m67642 that also publishes itself under z168347 when
	/// constructed.
	/// </summary>
	[Serializable()]
	public  class Installer
		: Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// Binds functor in env to a new Installer; the constructor also binds z168347 to that same
		/// instance, so one call makes two definitions.
		/// </summary>
		public static Flowable Create(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new Installer( env, globals));
		}




		

		
		public override void execbody(Environment env, Globals globals)
		{
			// Closure registrations run only while env reports it is not initialized, but the
			// variable defaults after this block run on every call of execbody.
			if (!env.IsInitialized())
			{
				// The integer goes to each closure constructor alongside env and globals, so one
				// closure class is registered under several symbols with different numbers.
				env.defineMethod(Symbols.z167705, new SolverSetupClosure( 1, env, globals));
				env.defineMethod(Symbols.z167727, new SolverSetupClosure( 2, env, globals));
				env.defineMethod(Symbols.m67732, new SolverSetupClosure( 3, env, globals));
				env.defineMethod(Symbols.m67738, new VariableBindingClosure( 0, env, globals));
				env.defineMethod(Symbols.m67742, new VariableBindingClosure( 1, env, globals));
				env.defineMethod(Symbols.m67746, new VariableBindingClosure( 2, env, globals));
				env.defineMethod(Symbols.m67750, new VariableBindingClosure( 3, env, globals));
				env.defineMethod(Symbols.m67756, new DefineClosureAtom( 0, env, globals));
				env.defineMethod(Symbols.m67760, new DefineClosureAtom( 1, env, globals));
				env.defineMethod(Symbols.z167765, new DefineClosureAtom( 2, env, globals));
				env.defineMethod(Symbols.m67794, new DefineClosureAtom( 3, env, globals));
				env.defineMethod(Symbols.z167799, new AssertClosureAtom( 0, env, globals));
				env.defineMethod(Symbols.m67804, new AssertClosureAtom( 1, env, globals));
				env.defineMethod(Symbols.m67808, new AssertClosureAtom( 2, env, globals));
				env.defineMethod(Symbols.m67812, new AssertClosureAtom( 3, env, globals));
				env.defineMethod(Symbols.m67812, new QueryClosure( 0, env, globals));
				env.defineMethod(Symbols.m67844, new QueryClosure( 1, env, globals));
				env.defineMethod(Symbols.m67844, new QueryClosure( 2, env, globals));
				env.defineMethod(Symbols.m67844, new QueryClosure( 3, env, globals));
				env.defineMethod(Symbols.m67844, new PatternMatchClosure( 0, env, globals));
				env.defineMethod(Symbols.m67940, new PatternMatchClosure( 1, env, globals));
				env.defineMethod(Symbols.m67940, new PatternMatchClosure( 2, env, globals));
				env.defineMethod(Symbols.z167963, new PatternMatchClosure( 3, env, globals));
				env.defineMethod(Symbols.z167963, new NondeterministicClosure( 0, env, globals));
				env.defineMethod(Symbols.m67988, new NondeterministicClosure( 1, env, globals));
				env.defineMethod(Symbols.z167993, new NondeterministicClosure( 2, env, globals));
				env.defineMethod(Symbols.z167997, new NondeterministicClosure( 3, env, globals));
				env.defineMethod(Symbols.z168003, new RuleClosure( 0, env, globals));
				env.defineMethod(Symbols.m68006, new RuleClosure( 1, env, globals));
				env.defineMethod(Symbols.m68006, new RuleClosure( 2, env, globals));
				env.defineMethod(Symbols.m68006, new RuleClosure( 5, env, globals));
			}



			// Most variables start at Globals.FALSE; m67716, z167717 and z167701 start at
			// SexpConstants.MinusOneAtom, and z167719, m67720 and m67724 start at the empty
			// compound.
			env.defineVariable(Symbols.z167707, Globals.FALSE);



			env.defineVariable(Symbols.z167709, Globals.FALSE);



			env.defineVariable(Symbols.m67710, Globals.FALSE);



			env.defineVariable(Symbols.z167711, Globals.FALSE);



			env.defineVariable(Symbols.m67712, Globals.FALSE);



			env.defineVariable(Symbols.z167713, Globals.FALSE);



			env.defineVariable(Symbols.m67714, Globals.FALSE);



			env.defineVariable(Symbols.z167715, Globals.FALSE);



			env.defineVariable(Symbols.m67716, SexpConstants.MinusOneAtom);



			env.defineVariable(Symbols.z167717, SexpConstants.MinusOneAtom);



			env.defineVariable(Symbols.m67718, Globals.FALSE);



			env.defineVariable(Symbols.z167701, SexpConstants.MinusOneAtom);



			env.defineVariable(Symbols.z167719, Compound.nil);



			env.defineVariable(Symbols.m67720, Compound.nil);



			env.defineVariable(Symbols.z167721, Globals.FALSE);



			// Copies whatever env holds for z167693, the symbol that match binds to its single
			// argument; m67996 below is seeded the same way.
			env.defineVariable(Symbols.m67722, env.lookupVariable(Symbols.z167693));



			env.defineVariable(Symbols.z167723, Globals.FALSE);	


			env.defineVariable(Symbols.m67724, Compound.nil);	


			env.defineVariable(Symbols.z167987, Globals.FALSE);	


			env.defineVariable(Symbols.m67996, env.lookupVariable(Symbols.z167693));



			// The stream returned by DefineSetup is forced here, before execbody returns.
			this.DefineSetup(env, globals)
			    .forceAllSolutions();


		}

		/// <summary>
		/// Sets z167695 to FALSE and forces that definition's stream first, then binds m67696 to a
		/// SolverSetupClosure numbered 0; that second stream is returned unforced, so the caller
		/// forces it, as execbody does.
		/// </summary>
		public Flowable DefineSetup(Environment env, Globals globals)
		{
			env.defineVariable(Symbols.z167695, Kablok.Runtime.evaluator.Globals.FALSE)
			    .forceAllSolutions();
			return env.defineVariable(Symbols.m67696, new SolverSetupClosure( 0, env, globals));
		}


		/// <summary>
		/// Accepts exactly one argument: an empty list or a list with a second element gives the
		/// empty stream.
		/// </summary>
		public override Flowable match( Compound exp, Environment env, Globals globals) 
		{
			Frame cframe = PairFrame.nil;
			{
				if( exp == Compound.nil
				     || exp.cdr != Compound.nil )
					return KStream.theEmptyStream;

				// Extends the empty PairFrame; for the argument list (a) the result is a frame
				// holding z167693 = a.
				cframe = cframe.addBinding( new Binding(Symbols.z167693, exp.car));
				return cframe;

			}
		}


		/// <summary>
		/// Constructor
		/// </summary>
		public Installer
			( Environment e, Globals g) : base(Symbols.m67642 )
		{
			// Stores env and globals on the instance and sets type to z168347, the same symbol
			// under which the instance is then defined in e.
			env = e;
			globals = g;
			type = Symbols.z168347;

			e.defineVariable(Symbols.z168347, this);
		}
	}
	



	/// <summary>
	/// Property for type m67678 that accepts a z167677 form with one argument, or a z167681 form
	/// with two arguments whose first satisfies isType for m67678 itself.
	/// </summary>
	[Serializable()]
	public  class ListDefinitions
		: Kablok.Runtime.parser.sexpressions.atoms.Property
	{

		public Flowable MatchAll(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			#region States

			Frame cframespred = cframe;
			// Captures the inputs so the second alternative can be rebuilt later through call with
			// label 0; the slot order must match the casts in call.
			object[] states = new object[4];
			states[0] = exp;
			states[1] = cframespred;
			states[2] = env;
			states[3] = globals;

			#endregion

			Flowable s1; s1 = null;

			s1 = MatchFirstForm (exp, cframe, env, globals);
			// interleave merges the first form's stream with the stream the promise yields when
			// resolved.
			return s1.interleave(new GenericPromise(this, 0, states));

		}


		/// <summary>
		/// Resumes a deferred alternative: label 0 unpacks the four saved states into
		/// MatchSecondAlternative; any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state,Sexp arg)
		{
			Flowable result = null;

			switch( label )
			{

            case 0 :
			result = MatchSecondAlternative (
             			( Kablok.Runtime.parser.sexpressions.Sexp)state[0], 
             			( Kablok.Runtime.evaluator.environments.Frame)state[1], 
             			( Kablok.Runtime.evaluator.environments.Environment)state[2], 
             			( Kablok.Runtime.evaluator.Globals)state[3]);
             		return result;

                 }
		return result;	
		}




		public Flowable MatchSecondAlternative
			( Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchSecondForm(exp,cframe, env, globals);
		}

		public Flowable MatchSecondForm
			( Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result means exp does not have head z167681; otherwise the result is cast to
			// a compound whose cdr is the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z167681)) != null)
			{
				exp = (( Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
				return this.MatchSecondArguments((Compound)exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}


		}

		public Flowable MatchSecondArguments
			( Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For (z167681 t x) the arguments are (t x): the length must be 2 and t must satisfy
			// isType for m67678, the type this class defines; x is not checked.
			if ( exp.Length() == 2
			&& ( Kablok.Runtime.matcher.AMHelper.isType
			(Symbols.m67678, exp.car, env, globals))   )
			{
				exp = exp.cdr;
				exp = exp.cdr;
				// Success adds no bindings: the caller's frame is returned unchanged.
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}


		}		

		public Flowable MatchFirstForm
			( Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only an expression headed by z167677 continues to the argument check.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z167677)) != null)
			{
				exp = (( Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
				return this.MatchFirstArguments((Compound)exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}


		}

		public Flowable MatchFirstArguments
			( Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument: (z167677 a) matches, while (z167677) and (z167677 a b) do not.
			if ( exp != Compound.nil
			&& exp.cdr == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}


		}		


		

		/// <summary>
		/// Constructor
		/// </summary>
		public ListDefinitions
			( Environment e, Globals g) : base(Symbols.m67678 )
		{
			env = e;
			globals = g;
			type = Symbols.m67678;

			env.defineVariable(Symbols.m67678, this);
		}

		/// <summary>
		/// Entry point for the type test; it starts from the empty PairFrame, so a successful match
		/// yields a frame with no bindings.
		/// </summary>
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable result = null;
			Frame cframe = PairFrame.nil;

			result = this.MatchAll(exp, cframe, env, globals);
			return result;
		}

	}



	/// <summary>
	/// Property for type m67664 with three alternatives: a one-argument m67642 form, a one-argument
	/// m67644 form, and a two-argument z167643 form whose first argument satisfies isType for
	/// m67664. m67642 is also the functor Installer passes to its base.
	/// </summary>
	[Serializable()]
	public  class ControlDefinitions
		: Kablok.Runtime.parser.sexpressions.atoms.Property
	{

		public Flowable MatchAll(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			#region States

			Frame cframespred = cframe;
			object[] states = new object[4];
			states[0] = exp;
			states[1] = cframespred;
			states[2] = env;
			states[3] = globals;

			#endregion

			Flowable s3; s3 = null;

			s3 = MatchFirstForm (exp, cframe, env, globals);
			// Only the first form runs now; promise label 1 later yields the second form
			// interleaved with a further promise, label 0, for the third, so forms are tried
			// first, second, third.
			return s3.interleave(new GenericPromise(this, 1, states));

		}


		/// <summary>
		/// Labels chain the deferred alternatives: 1 runs the second form and defers the third, and
		/// 0 runs the third and ends the chain. Other labels return null.
		/// </summary>
		public override Flowable call(int label, object[] state,Sexp arg)
		{
			Flowable result = null;

			switch( label )
			{

            case 1 :
			result = MatchSecondAlternative (
             			( Kablok.Runtime.parser.sexpressions.Sexp)state[0], 
             			( Kablok.Runtime.evaluator.environments.Frame)state[1], 
             			( Kablok.Runtime.evaluator.environments.Environment)state[2], 
             			( Kablok.Runtime.evaluator.Globals)state[3]);
			{
			#region States

			// A fresh array carries the same four values into the label 0 promise.
			object[] states = new object[4];
			states[0] = state[0];
			states[1] = state[1];
			states[2] = state[2];
			states[3] = state[3];

			#endregion

			return result.interleave(new GenericPromise(this, 0, states));

 
 			}

            case 0 :
			result = MatchThirdAlternative (
             			( Kablok.Runtime.parser.sexpressions.Sexp)state[0], 
             			( Kablok.Runtime.evaluator.environments.Frame)state[1], 
             			( Kablok.Runtime.evaluator.environments.Environment)state[2], 
             			( Kablok.Runtime.evaluator.Globals)state[3]);
             		return result;

                 }
		return result;	
		}




		public Flowable MatchThirdAlternative
			( Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchThirdForm(exp,cframe, env, globals);
		}

		public Flowable MatchSecondAlternative
			( Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchSecondForm(exp,cframe, env, globals);
		}

		public Flowable MatchThirdForm
			( Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Third alternative: only an expression headed by z167643 reaches the argument check.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z167643)) != null)
			{
				exp = (( Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
				return this.MatchThirdArguments((Compound)exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}


		}

		public Flowable MatchThirdArguments
			( Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For (z167643 c x) there must be exactly two arguments and c must satisfy isType for
			// m67664, the type this class defines; x is not checked.
			if ( exp.Length() == 2
			&& ( Kablok.Runtime.matcher.AMHelper.isType
			(Symbols.m67664, exp.car, env, globals))   )
			{
				exp = exp.cdr;
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}


		}		

		public Flowable MatchSecondForm
			( Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m67644)) != null)
			{
				exp = (( Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
				return this.MatchSecondArguments((Compound)exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}


		}

		public Flowable MatchSecondArguments
			( Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same single-argument rule as MatchFirstArguments: (m67644 a) matches, while (m67644)
			// and (m67644 a b) do not.
			if ( exp != Compound.nil
			&& exp.cdr == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}


		}		

		public Flowable MatchFirstForm
			( Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m67642)) != null)
			{
				exp = (( Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr;
				return this.MatchFirstArguments((Compound)exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}


		}

		public Flowable MatchFirstArguments
			( Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp != Compound.nil
			&& exp.cdr == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}


		}		


		

		/// <summary>
		/// Constructor
		/// </summary>
		public ControlDefinitions
			( Environment e, Globals g) : base(Symbols.m67664 )
		{
			// Stores env and globals and defines this instance in env under m67664, the same
			// symbol passed to isType in MatchThirdArguments.
			env = e;
			globals = g;
			type = Symbols.m67664;

			env.defineVariable(Symbols.m67664, this);
		}

		/// <summary>
		/// Starts the ordered three-way match from the empty PairFrame.
		/// </summary>
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable result = null;
			Frame cframe = PairFrame.nil;

			result = this.MatchAll(exp, cframe, env, globals);
			return result;
		}

	}



}
