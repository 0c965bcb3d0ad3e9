/*
 * Two closure atoms for the Kablok evaluator, each choosing its behaviour from closureid in apply.
 * Every branch first checks that exactly one argument was passed. If so, it builds a one-binding
 * frame for that argument, adjoins the frame to the environment the closure captured, and runs a
 * body against the extended environment. VariableBindingClosure bodies copy the argument into one
 * of four variables. SolverSetupClosure bodies copy it into one of two variables, fan it out over
 * eighteen variables through MUtils.the_sexecuting, or run a guarded solver call that sets the
 * z167695 flag. Both classes write m67710, z167711, m67712 and z167713, so their effects meet in
 * whichever environment setVariable reaches.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Closures21
{
	/// <summary>
	/// Closure with four one-argument bodies chosen by closureid. Ids 0 to 3 store the argument
	/// into m67710, z167711, m67712 and z167713 respectively, each passing through the parameter
	/// z167729. Copies made by getcopy keep the id, so the same body runs under the new
	/// environment.
	/// </summary>
	[System.Serializable]
	public class VariableBindingClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Builds the parameter frame for id 3. The argument list must hold exactly one item; that
		/// item is then bound to z167729 in a fresh frame, which is returned as the Flowable. Zero
		/// arguments, or two or more, give KStream.theEmptyStream, which apply treats as an arity
		/// mismatch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrameForSlotThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			// The || short-circuits, so exp.cdr is never read when exp is nil. Example: the list
			// (a) passes; nil fails on the first test; (a b) fails because its cdr is not nil.
			if (!( object.ReferenceEquals( exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) || ( !( object.ReferenceEquals( exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) ))
			{
				// exp.car is the single argument, cast to Flowable so it can be stored as the
				// binding's value.
				frame = frame.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Zenletia.VBUpgrade.Closures21.Symbols.z167729, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)) ) );
				return frame;
			}
			else
			{
				// apply compares against theEmptyStream by reference, so this exact instance must
				// be returned for the mismatch path to be recognised.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Runs against the environment extended with the z167729 frame, so the lookup finds the
		/// argument just bound. The value is written to z167713, and setVariable's result becomes
		/// apply's result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssignSlotThree(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.setVariable( Zenletia.VBUpgrade.Closures21.Symbols.z167713, env.lookupVariable( Zenletia.VBUpgrade.Closures21.Symbols.z167729 ) );
		}

		/// <summary>
		/// Same one-argument check and z167729 binding as BuildFrameForSlotThree, used for id 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrameForSlotTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (!( object.ReferenceEquals( exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) || ( !( object.ReferenceEquals( exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) ))
			{
				frame = frame.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Zenletia.VBUpgrade.Closures21.Symbols.z167729, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)) ) );
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body for id 2: copies the z167729 argument into m67712.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssignSlotTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.setVariable( Zenletia.VBUpgrade.Closures21.Symbols.m67712, env.lookupVariable( Zenletia.VBUpgrade.Closures21.Symbols.z167729 ) );
		}

		/// <summary>
		/// Parameter frame for id 1, identical to the other slot builders.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrameForSlotOne(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (!( object.ReferenceEquals( exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) || ( !( object.ReferenceEquals( exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) ))
			{
				frame = frame.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Zenletia.VBUpgrade.Closures21.Symbols.z167729, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)) ) );
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body for id 1: copies the z167729 argument into z167711.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssignSlotOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.setVariable( Zenletia.VBUpgrade.Closures21.Symbols.z167711, env.lookupVariable( Zenletia.VBUpgrade.Closures21.Symbols.z167729 ) );
		}

		/// <summary>
		/// Parameter frame for id 0, identical to the other slot builders.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrameForSlotZero(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (!( object.ReferenceEquals( exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) || ( !( object.ReferenceEquals( exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) ))
			{
				frame = frame.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Zenletia.VBUpgrade.Closures21.Symbols.z167729, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)) ) );
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body for id 0: copies the z167729 argument into m67710.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssignSlotZero(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.setVariable( Zenletia.VBUpgrade.Closures21.Symbols.m67710, env.lookupVariable( Zenletia.VBUpgrade.Closures21.Symbols.z167729 ) );
		}

		/// <summary>
		/// Selects which body apply runs; only the values 0 to 3 have a case in the switch.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Stores the id and hands env to the ClosureAtom base, where apply later reads it as env;
		/// globals is not kept.
		/// </summary>
		public VariableBindingClosure( int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) : base( env ) 
		{
			this.closureid = cid;
		}

		/// <summary>
		/// args is the evaluated argument list used for binding; exp is a separate value consulted
		/// only when the arity check fails. The result is whatever the chosen body's setVariable
		/// returns, or the fallback value set below.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// Holds the builder's frame or theEmptyStream; the fallback after the switch reads it
			// to detect a mismatch.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable strc = null;
			bool condition;

			// Each case runs the same two steps, frame then body. The body runs only when a real
			// frame came back; otherwise result stays null until the fallback sets it.
			switch( closureid )
			{
				case 3 :
					strc = BuildFrameForSlotThree( args, env, globals );

					condition = ( object.ReferenceEquals( strc, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) );
					if( ! condition )
					{
						// adjoin puts the new frame in front of the captured env, so the parameter
						// lookup inside the body resolves to the argument. strc.getHead() is cast
						// back to the Frame the builder produced.
						result = AssignSlotThree( env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) strc.getHead() ), globals );
					}

					break;
				case 2 :
					strc = BuildFrameForSlotTwo( args, env, globals );

					condition = ( object.ReferenceEquals( strc, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) );
					if( ! condition )
					{
						result = AssignSlotTwo( env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) strc.getHead() ), globals );
					}

					break;
				case 1 :
					strc = BuildFrameForSlotOne( args, env, globals );

					condition = ( object.ReferenceEquals( strc, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) );
					if( ! condition )
					{
						result = AssignSlotOne( env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) strc.getHead() ), globals );
					}

					break;
				case 0 :
					strc = BuildFrameForSlotZero( args, env, globals );

					condition = ( object.ReferenceEquals( strc, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) );

					if( ! condition )
					{
						result = AssignSlotZero( env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) strc.getHead() ), globals );
					}

					break;
			}

			// Fallback for an arity mismatch: strc is theEmptyStream only when the one-argument
			// check failed.
			condition = ( !( object.ReferenceEquals( strc, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) ) );
			if( ! condition )
			{
				// When exp is the very symbol object m67636 (a reference test), the closure
				// answers with the empty stream instead of raising.
				condition = ( !( object.ReferenceEquals( exp, Zenletia.VBUpgrade.Closures21.Symbols.m67636 ) ) );
				if( ! condition )
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Any other symbol passed as exp is returned unchanged as the result.
					condition = ( !( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ) );
					if( ! condition )
					{
						result = exp;
					}
					else
					{				
						// A non-symbol exp with the wrong arity is rejected with an
						// OutOfTheLanguageException carrying exp.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException( exp );
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Rebinds the same body to a new environment. globals is passed as null, which the
		/// constructor does not store.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy( Zenletia.Kablok.Runtime.evaluator.environments.Environment env ) 
		{
			return new Zenletia.VBUpgrade.Closures21.VariableBindingClosure(closureid, env, null);
		}

	}

	/// <summary>
	/// Closure with four one-argument bodies chosen by closureid. Id 3 copies the argument into
	/// z167709, id 2 copies it into z167707, id 1 spreads it over eighteen variables, and id 0 runs
	/// a guarded solver step. Its apply, fallback and getcopy follow the same pattern as
	/// VariableBindingClosure.
	/// </summary>
	[System.Serializable]
	public class SolverSetupClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Parameter frame for id 3: exactly one argument, bound to z167729; anything else yields
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrameForPhaseThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (!( object.ReferenceEquals( exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) || ( !( object.ReferenceEquals( exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) ))
			{
				frame = frame.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Zenletia.VBUpgrade.Closures21.Symbols.z167729, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)) ) );
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body for id 3: copies z167729 into z167709. SolveAllVariables also writes z167709, so
		/// whichever runs last decides its value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssignPhaseThree(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.setVariable( Zenletia.VBUpgrade.Closures21.Symbols.z167709, env.lookupVariable( Zenletia.VBUpgrade.Closures21.Symbols.z167729 ) );
		}

		/// <summary>
		/// Parameter frame for id 2, with the same check and z167729 binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrameForPhaseTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (!( object.ReferenceEquals( exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) || ( !( object.ReferenceEquals( exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) ))
			{
				frame = frame.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Zenletia.VBUpgrade.Closures21.Symbols.z167729, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)) ) );
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body for id 2: copies z167729 into z167707, which SolveAllVariables also overwrites.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssignPhaseTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.setVariable( Zenletia.VBUpgrade.Closures21.Symbols.z167707, env.lookupVariable( Zenletia.VBUpgrade.Closures21.Symbols.z167729 ) );
		}

		/// <summary>
		/// Parameter frame for id 1. Unlike the other builders, it binds the argument to m67708,
		/// which SolveAllVariables reads eighteen times.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrameForPhaseOne(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (!( object.ReferenceEquals( exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) || ( !( object.ReferenceEquals( exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) ))
			{
				frame = frame.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Zenletia.VBUpgrade.Closures21.Symbols.m67708, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)) ) );
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body for id 1. For each of eighteen symbols, in a fixed order, it sets the symbol to
		/// MUtils.the_sexecuting(symbol, m67708's value), so every target is derived from the one
		/// argument paired with its own symbol. forceAllSolutions is called on the result of each
		/// of the first seventeen assignments before the next one starts. The last assignment's
		/// result is returned to apply without being forced.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveAllVariables(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.setVariable( Zenletia.VBUpgrade.Closures21.Symbols.z167707, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( Zenletia.VBUpgrade.Closures21.Symbols.z167707, env.lookupVariable( Zenletia.VBUpgrade.Closures21.Symbols.m67708 ) ) ).forceAllSolutions();
			env.setVariable( Zenletia.VBUpgrade.Closures21.Symbols.z167709, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( Zenletia.VBUpgrade.Closures21.Symbols.z167709, env.lookupVariable( Zenletia.VBUpgrade.Closures21.Symbols.m67708 ) ) ).forceAllSolutions();
			env.setVariable( Zenletia.VBUpgrade.Closures21.Symbols.m67710, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( Zenletia.VBUpgrade.Closures21.Symbols.m67710, env.lookupVariable( Zenletia.VBUpgrade.Closures21.Symbols.m67708 ) ) ).forceAllSolutions();
			env.setVariable( Zenletia.VBUpgrade.Closures21.Symbols.z167711, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( Zenletia.VBUpgrade.Closures21.Symbols.z167711, env.lookupVariable( Zenletia.VBUpgrade.Closures21.Symbols.m67708 ) ) ).forceAllSolutions();
			env.setVariable( Zenletia.VBUpgrade.Closures21.Symbols.m67712, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( Zenletia.VBUpgrade.Closures21.Symbols.m67712, env.lookupVariable( Zenletia.VBUpgrade.Closures21.Symbols.m67708 ) ) ).forceAllSolutions();
			env.setVariable( Zenletia.VBUpgrade.Closures21.Symbols.z167713, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( Zenletia.VBUpgrade.Closures21.Symbols.z167713, env.lookupVariable( Zenletia.VBUpgrade.Closures21.Symbols.m67708 ) ) ).forceAllSolutions();
			env.setVariable( Zenletia.VBUpgrade.Closures21.Symbols.m67714, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( Zenletia.VBUpgrade.Closures21.Symbols.m67714, env.lookupVariable( Zenletia.VBUpgrade.Closures21.Symbols.m67708 ) ) ).forceAllSolutions();
			env.setVariable( Zenletia.VBUpgrade.Closures21.Symbols.z167715, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( Zenletia.VBUpgrade.Closures21.Symbols.z167715, env.lookupVariable( Zenletia.VBUpgrade.Closures21.Symbols.m67708 ) ) ).forceAllSolutions();
			env.setVariable( Zenletia.VBUpgrade.Closures21.Symbols.m67716, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( Zenletia.VBUpgrade.Closures21.Symbols.m67716, env.lookupVariable( Zenletia.VBUpgrade.Closures21.Symbols.m67708 ) ) ).forceAllSolutions();
			env.setVariable( Zenletia.VBUpgrade.Closures21.Symbols.z167717, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( Zenletia.VBUpgrade.Closures21.Symbols.z167717, env.lookupVariable( Zenletia.VBUpgrade.Closures21.Symbols.m67708 ) ) ).forceAllSolutions();
			env.setVariable( Zenletia.VBUpgrade.Closures21.Symbols.m67718, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( Zenletia.VBUpgrade.Closures21.Symbols.m67718, env.lookupVariable( Zenletia.VBUpgrade.Closures21.Symbols.m67708 ) ) ).forceAllSolutions();
			// z167701 is also the parameter name bound by BuildFrameForPhaseZero; here it is
			// assigned, not bound.
			env.setVariable( Zenletia.VBUpgrade.Closures21.Symbols.z167701, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( Zenletia.VBUpgrade.Closures21.Symbols.z167701, env.lookupVariable( Zenletia.VBUpgrade.Closures21.Symbols.m67708 ) ) ).forceAllSolutions();
			env.setVariable( Zenletia.VBUpgrade.Closures21.Symbols.z167719, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( Zenletia.VBUpgrade.Closures21.Symbols.z167719, env.lookupVariable( Zenletia.VBUpgrade.Closures21.Symbols.m67708 ) ) ).forceAllSolutions();
			env.setVariable( Zenletia.VBUpgrade.Closures21.Symbols.m67720, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( Zenletia.VBUpgrade.Closures21.Symbols.m67720, env.lookupVariable( Zenletia.VBUpgrade.Closures21.Symbols.m67708 ) ) ).forceAllSolutions();
			env.setVariable( Zenletia.VBUpgrade.Closures21.Symbols.z167721, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( Zenletia.VBUpgrade.Closures21.Symbols.z167721, env.lookupVariable( Zenletia.VBUpgrade.Closures21.Symbols.m67708 ) ) ).forceAllSolutions();
			env.setVariable( Zenletia.VBUpgrade.Closures21.Symbols.m67722, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( Zenletia.VBUpgrade.Closures21.Symbols.m67722, env.lookupVariable( Zenletia.VBUpgrade.Closures21.Symbols.m67708 ) ) ).forceAllSolutions();
			env.setVariable( Zenletia.VBUpgrade.Closures21.Symbols.z167723, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( Zenletia.VBUpgrade.Closures21.Symbols.z167723, env.lookupVariable( Zenletia.VBUpgrade.Closures21.Symbols.m67708 ) ) ).forceAllSolutions();
			// Not forced here: the stream goes back through apply to its caller, which decides
			// when it is consumed.
			return env.setVariable( Zenletia.VBUpgrade.Closures21.Symbols.m67724, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( Zenletia.VBUpgrade.Closures21.Symbols.m67724, env.lookupVariable( Zenletia.VBUpgrade.Closures21.Symbols.m67708 ) ) );
		}

		/// <summary>
		/// Parameter frame for id 0. It binds the single argument to z167701, which
		/// ExecuteSolverThenSetFlag later passes to the solver.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrameForPhaseZero(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (!( object.ReferenceEquals( exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) || ( !( object.ReferenceEquals( exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ) ))
			{
				frame = frame.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Zenletia.VBUpgrade.Closures21.Symbols.z167701, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)) ) );
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body for id 0. It calls the closure stored in m67702 with the value of m67700 as its
		/// only argument, then checks z167695. It runs ExecuteSolverThenSetFlag only when that
		/// call's head is FALSE and z167695's head is FALSE, and returns TRUE in every other case.
		/// Trace: the call gives FALSE and the flag is FALSE, so guardValue is TRUE, combinedValue
		/// is TRUE, the solver runs and the flag is set. On a later call the flag is TRUE, so
		/// combinedValue is FALSE, TRUE is returned and the solver is skipped.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuardChain(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseValue;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable guardValue;

			// crossCons with nil builds the one-item argument list, and null is passed as apply's
			// exp. guardValue ends up FALSE when the call's head is anything but FALSE, and TRUE
			// when it is FALSE, so it inverts the call's answer.
			if( !( object.ReferenceEquals( env.lookupVariable( Zenletia.VBUpgrade.Closures21.Symbols.m67702 ).apply( env.lookupVariable( Zenletia.VBUpgrade.Closures21.Symbols.m67700 ).crossCons( ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals ).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ) ) )
			{
				falseValue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				guardValue = falseValue;
			}
			else
			{
				guardValue = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable combinedValue;

			// The flag is consulted only when the guard holds; otherwise combinedValue becomes
			// FALSE at once and z167695 is never read.
			if( !( object.ReferenceEquals( guardValue.getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ) ) )
			{
				// Inverts the z167695 flag the same way: a non-FALSE head gives FALSE.
				if( !( object.ReferenceEquals( env.lookupVariable( Zenletia.VBUpgrade.Closures21.Symbols.z167695 ).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ) ) )
				{
					falseValue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					combinedValue = falseValue;
				}
				else
				{
					combinedValue = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
			}
			else
			{
				combinedValue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}

			// A FALSE combinedValue short-circuits to TRUE; otherwise the solver step runs and its
			// setVariable result is returned.
			return ( object.ReferenceEquals( combinedValue.getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : ExecuteSolverThenSetFlag( env, globals ) );
		}

		/// <summary>
		/// Passes the m67696 symbol and the m67700 value to MUtils.the_sexecuting, then applies the
		/// result to a one-item list holding the z167701 argument and forces all solutions. z167695
		/// is set to TRUE only after that returns. If the call throws, the flag keeps its old
		/// value, so the guard in EvaluateGuardChain still lets the step run again.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteSolverThenSetFlag(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( Zenletia.VBUpgrade.Closures21.Symbols.m67696, env.lookupVariable( Zenletia.VBUpgrade.Closures21.Symbols.m67700 ) ).apply( env.lookupVariable( Zenletia.VBUpgrade.Closures21.Symbols.z167701 ).crossCons( ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals ).forceAllSolutions();
			return env.setVariable( Zenletia.VBUpgrade.Closures21.Symbols.z167695, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)) );
		}

		/// <summary>
		/// Selects the body apply runs; cases exist for 0 to 3 only.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Passes env to the base class for apply to extend; globals is not stored.
		/// </summary>
		public SolverSetupClosure( int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) : base( env ) 
		{
			this.closureid = cid;
		}

		/// <summary>
		/// Same dispatch and wrong-arity fallback as VariableBindingClosure.apply. The bodies here
		/// are the two assignments, SolveAllVariables and EvaluateGuardChain.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{	
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable strc = null;
			bool condition;

			switch( closureid )
			{
				case 3 :
					strc = BuildFrameForPhaseThree( args, env, globals );

					condition = ( object.ReferenceEquals( strc, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) );
					if( ! condition )
					{
						result = AssignPhaseThree( env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) strc.getHead() ), globals );
					}

					break;
				case 2 :
					strc = BuildFrameForPhaseTwo( args, env, globals );

					condition = ( object.ReferenceEquals( strc, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) );
					if( ! condition )
					{
						result = this.AssignPhaseTwo( env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) strc.getHead() ), globals );
					}

					break;
				case 1 :
					strc = this.BuildFrameForPhaseOne( args, env, globals );

					condition = ( object.ReferenceEquals( strc, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) );
					if( ! condition )
					{
						// The extended env has m67708 bound to the argument, for SolveAllVariables
						// to read.
						result = this.SolveAllVariables( env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) strc.getHead() ), globals );
					}

					break;
				case 0 :
					strc = this.BuildFrameForPhaseZero( args, env, globals );

					condition = ( object.ReferenceEquals( strc, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) );

					if( ! condition )
					{
						// The extended env has z167701 bound, and the solver step passes that
						// value on.
						result = this.EvaluateGuardChain( env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) strc.getHead() ), globals );
					}

					break;
			}

			// strc is theEmptyStream only after a failed arity check. Then exp decides the result:
			// the m67636 object gives the empty stream, any other symbol is returned as is, and
			// anything else throws.
			condition = ( !( object.ReferenceEquals( strc, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) ) );
			if( ! condition )
			{
				condition = ( !( object.ReferenceEquals( exp, Zenletia.VBUpgrade.Closures21.Symbols.m67636 ) ) );
				if( ! condition )
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					condition = ( !( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ) );
					if( ! condition )
					{
						result = exp;
					}
					else
					{				
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException( exp );
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Rebinds the same body to a new environment, passing null for the globals the constructor
		/// does not keep.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy( Zenletia.Kablok.Runtime.evaluator.environments.Environment env ) 
		{
			return new Zenletia.VBUpgrade.Closures21.SolverSetupClosure(closureid, env, null);
		}

	}
}
