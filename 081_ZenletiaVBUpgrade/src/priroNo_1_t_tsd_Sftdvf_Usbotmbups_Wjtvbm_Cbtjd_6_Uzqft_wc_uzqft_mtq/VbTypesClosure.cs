/*
 * Holds three pattern-matched rules of a rule-based code upgrader, chosen by closure id: id 2
 * records an original type on a new type, id 1 logs a not-upgraded object and adds a stub class,
 * and id 0 turns a one-element form headed by AmpString or AmpFixString into its size argument.
 * apply matches the argument list into a Frame, adjoins that frame to the closure's environment
 * and runs the matching body. Lazy alternatives and stream continuations come back through call,
 * keyed by an integer label that picks the method and the layout of its saved state array. The
 * helper methods share static state: the cached compounds UpgradeAtoms.ReservedCompound10 and
 * ReservedCompound11, and InternalFunction.addjoinresult.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq
{
	/// <summary>
	/// Closure atom whose behaviour is picked by closureid; its environment comes from the
	/// ClosureAtom base class and is what every body looks variables up in.
	/// </summary>
	[Serializable()]
	public class VbTypesClosure 
		: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Selects the rule run by apply: 0 for the AmpString/AmpFixString rule, 1 for the
		/// not-supported rule, 2 for the set-type rule.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is not stored; each method takes globals as a parameter instead.
		/// </summary>
		public VbTypesClosure( int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) : 	
			base( env ) 
		{
			closureid = cid;
		}

		
		/// <summary>
		/// Matches args against the rule picked by closureid and, on a match, runs its body in env
		/// extended with the matched frame. When nothing matches, the result depends on exp. A
		/// Callxoperator caller gets the empty stream, a symbol is handed back as is, and anything
		/// else throws.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_s = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable args_s = null;
			// An id outside 0 to 2 hits no case, so args_s stays null, the no-match block below is
			// skipped and apply returns null.
			switch((( int )closureid ))
			{
				case  2 :
					args_s = MatchSetTypeArgs( args, env, globals );
					// Every matcher here returns the KStream.theEmptyStream singleton on failure,
					// so a reference comparison is enough to detect a failed match.
					if( args_s != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
					{
						// Only the first matched frame is used; for this rule the matcher returns
						// a single Frame, never a longer stream.
						result_s = SetTypeBody( env.adjoin( ( Zenletia.Kablok.Runtime.evaluator.environments.Frame )args_s.getHead() ), globals );
					}
					break;
				case  1 :
					args_s = MatchNotSupportedArgs( args, env, globals );
					if( args_s != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
					{
						result_s = NotSupportedBody( env.adjoin( ( Zenletia.Kablok.Runtime.evaluator.environments.Frame )args_s.getHead() ), globals );
					}
					break;
				case  0 :
					args_s = MatchAmpArgs( args, env, globals );
					if( args_s != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
					{
						// Outside a Callxoperator call, only the first solution of the Amp match
						// is evaluated.
						if( exp != SymbolCatalog.Callxoperator )
						{
							result_s = AmpBody( env.adjoin( ( Zenletia.Kablok.Runtime.evaluator.environments.Frame )args_s.getHead() ), globals );
						}
						else
						{
							// Under Callxoperator every matching frame is evaluated lazily: call
							// label 2 adjoins each frame to env and runs AmpBody, so the result is
							// a stream with one value per match.
							result_s = args_s.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 2,	globals ) );
						}
					}
					break;
			}
			// Reached when the selected matcher rejected the arguments; a successful match never
			// enters this block.
			if( args_s == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				if( exp == SymbolCatalog.Callxoperator )
				{
					result_s = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom )
				{
					// A symbol that no rule matches evaluates to itself, so the expression is left
					// unchanged.
					result_s = exp;
				}
				else
				{
					// Any other unmatched expression is treated as outside the handled language
					// and aborts evaluation.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException( exp );
				}
			}
			return result_s;
		}

		
		/// <summary>
		/// Copies the closure onto a different environment and keeps the same rule id; null is
		/// passed for globals because the constructor ignores it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy( Zenletia.Kablok.Runtime.evaluator.environments.Environment env )
		{
			return new VbTypesClosure( closureid, env, null );
		}

		
		/// <summary>
		/// Continuation entry point used by GenericPromise and GenericInternalFunction objects
		/// created in this class. label picks the target method, state holds the values captured
		/// when the promise or function was built, in the order the target expects, and arg is the
		/// stream element being mapped, when there is one.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call( int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg )
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch((( int )label ))
			{
				// Resumes the member-name scan one character after the earlier match
				// (state[0].cdr). It reuses the original segment start and the frame from before
				// S1 was bound, so later dot positions each yield a fresh S1/S2 pair.
				case  6 : result = MatchNameHasMemberSegment( ( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )state[ 0 ] ).cdr, ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )state[ 1 ], ( Zenletia.Kablok.Runtime.evaluator.environments.Frame )state[ 2 ], ( Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[ 3 ], ( Zenletia.Kablok.Runtime.evaluator.Globals )state[ 4 ] ) ; break;
				// Applied to each value of the first OR operand in NotSupportedBody; arg is that
				// operand's value.
				case  5 : result = CheckPropertyBagCondition( arg, ( Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[ 0 ], ( Zenletia.Kablok.Runtime.evaluator.Globals )state[ 1 ] ) ; break;
				// Same resume step as label 6, but for the qualified-name scan.
				case  4 : result = MatchNameIsQualifiedSegment( ( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )state[ 0 ] ).cdr, ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )state[ 1 ], ( Zenletia.Kablok.Runtime.evaluator.environments.Frame )state[ 2 ], ( Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[ 3 ], ( Zenletia.Kablok.Runtime.evaluator.Globals )state[ 4 ] ) ; break;
				case  3 : result = CheckConstantCondition( arg, ( Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[ 0 ], ( Zenletia.Kablok.Runtime.evaluator.Globals )state[ 1 ] ) ; break;
				// Stores the extended environment in the static InternalFunction.addjoinresult
				// before running AmpBody, so that field always holds the environment of the most
				// recent Amp evaluation.
				case  2 : Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin( ( Zenletia.Kablok.Runtime.evaluator.environments.Frame )arg.getHead() ) ; result = AmpBody( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ( Zenletia.Kablok.Runtime.evaluator.Globals )state[ 0 ] ) ; break;
				// Maps each frame from the operator match into BindSize; state[0] is the remaining
				// argument list after the operator.
				case  1 : result = BindSize( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )state[ 0 ], ( Zenletia.Kablok.Runtime.evaluator.environments.Frame )arg, ( Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[ 1 ], ( Zenletia.Kablok.Runtime.evaluator.Globals )state[ 2 ] ) ; break;
				// Lazy second alternative of MatchAmpOperator: tries AmpFixString against the same
				// operand and the same starting frame.
				case  0 : result = MatchAmpFixString( ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp )state[ 0 ], ( Zenletia.Kablok.Runtime.evaluator.environments.Frame )state[ 1 ], ( Zenletia.Kablok.Runtime.evaluator.environments.Environment )state[ 2 ], ( Zenletia.Kablok.Runtime.evaluator.Globals )state[ 3 ] ) ; break;
			}
			return result;
		}

		
		/// <summary>
		/// Binds NewType to the first argument and OriginalType to the second, and returns the
		/// frame itself as a one-solution stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSetTypeArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Exactly two arguments are required; any other count, including zero, yields the
			// empty stream, so apply reports no match.
			if( exp.Length() == 2 )
			{
				frame = frame.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.NewType, exp.car ) );
				exp = exp.cdr;
				frame = frame.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.OriginalType, exp.car ) );
				exp = exp.cdr;
				// The leftover cdr assignment has no effect on the result, because the frame was
				// already built from both arguments.
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		
		/// <summary>
		/// Gets a callable via MUtils.the_sexecuting from SetOriginalType and the NewType value,
		/// and applies it to a one-element list holding OriginalType. The new type itself is the
		/// rule's result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetTypeBody( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// forceAllSolutions runs the whole call now; without it the lazy stream would be
			// discarded and its side effects would never happen.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( SymbolCatalog.SetOriginalType, env.lookupVariable( SymbolCatalog.NewType ) ).apply( env.lookupVariable( SymbolCatalog.OriginalType ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals ).forceAllSolutions();
			return env.lookupVariable( SymbolCatalog.NewType );
		}

		
		/// <summary>
		/// Same two-argument rule as MatchSetTypeArgs, but the first argument is bound to
		/// CompleteName and the second to Name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotSupportedArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if( exp.Length() == 2 )
			{
				frame = frame.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.CompleteName, exp.car ) );
				exp = exp.cdr;
				frame = frame.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.Name, exp.car ) );
				exp = exp.cdr;
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		
		/// <summary>
		/// First logs an object-not-upgraded entry, with the message argument chosen by a chain of
		/// checks on CompleteName and Name. It then adds a stub class: either through
		/// AddNotSupportedStub or directly under Name with its constructor keyword. Logging is
		/// forced before the stub is built, so the log entry comes first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NotSupportedBody( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable b_con;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable conclu;
			// Every test in this method treats any head value other than Globals.FALSE as true.
			if( env.lookupVariable( SymbolCatalog.IsClassMigToDiffClassStrict ).apply( env.lookupVariable( SymbolCatalog.CompleteName ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals ).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
			{
				if( env.lookupVariable( SymbolCatalog.IsNotSupportedClassesExceptionsStrict ).apply( env.lookupVariable( SymbolCatalog.CompleteName ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals ).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
				{
					// Under both strict checks, the logged name is GetRightSide applied to
					// ExtractVbType of CompleteName, not CompleteName itself.
					conclu = env.lookupVariable( SymbolCatalog.LogEwi ).apply( env.lookupVariable( SymbolCatalog.LogmObjNotUpgraded ).crossCons( env.lookupVariable( SymbolCatalog.GetRightSide ).apply( env.lookupVariable( SymbolCatalog.ExtractVbType ).apply( env.lookupVariable( SymbolCatalog.CompleteName ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals ).crossCons( env.lookupVariable( SymbolCatalog.GetStringRes ).apply( env.lookupVariable( SymbolCatalog.IdsObject ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ), null, globals );
				}
				else if( env.lookupVariable( SymbolCatalog.IsDesignMode ).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
				{
					// IsDesignMode is read as a variable, not called; when its head is FALSE the
					// full CompleteName is logged.
					conclu = env.lookupVariable( SymbolCatalog.LogEwi ).apply( env.lookupVariable( SymbolCatalog.LogmObjNotUpgraded ).crossCons( env.lookupVariable( SymbolCatalog.CompleteName ).crossCons( env.lookupVariable( SymbolCatalog.GetStringRes ).apply( env.lookupVariable( SymbolCatalog.IdsObject ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ), null, globals );
				}
				else
				{
					// Design-mode case: records log info on MappingTable and uses the
					// controls-not-supported message instead of the object one.
					conclu = LogControlNotSupported( env, globals );
				}
			}
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable c_stream2b;
				// Builds the first OR operand: TRUE only when IsEqual of CompleteName and
				// NegativeOneAtom is not FALSE and NameIsQualified is FALSE; in every other case
				// it is FALSE.
				if( env.lookupVariable( SymbolCatalog.IsEqual ).apply( env.lookupVariable( SymbolCatalog.CompleteName ).crossCons( UpgradeAtoms.NegativeOneAtom.crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ), null, globals ).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
				{
					c_stream2b = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
				else if( NameIsQualified( env, globals ).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
				{
					b_con = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					c_stream2b = b_con;
				}
				else
				{
					c_stream2b = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
				// Through CheckPropertyBagCondition this computes operand OR (IsPropertyBagName
				// AND IsMigratingUsercontrol). A symbolic value at either step throws instead of
				// evaluating to a truth value.
				if( c_stream2b.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 5, env, globals ) ).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
				{
					// Both branches log with LogmObjNotUpgraded. With IsMigratingAWebclass FALSE
					// the raw CompleteName is logged; otherwise it is ExtractVbType of
					// CompleteName.
					if( env.lookupVariable( SymbolCatalog.IsMigratingAWebclass ).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
					{
						conclu = env.lookupVariable( SymbolCatalog.LogEwi ).apply( env.lookupVariable( SymbolCatalog.LogmObjNotUpgraded ).crossCons( env.lookupVariable( SymbolCatalog.CompleteName ).crossCons( env.lookupVariable( SymbolCatalog.GetStringRes ).apply( env.lookupVariable( SymbolCatalog.IdsObject ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ), null, globals );
					}
					else
					{
						conclu = env.lookupVariable( SymbolCatalog.LogEwi ).apply( env.lookupVariable( SymbolCatalog.LogmObjNotUpgraded ).crossCons( env.lookupVariable( SymbolCatalog.ExtractVbType ).apply( env.lookupVariable( SymbolCatalog.CompleteName ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals ).crossCons( env.lookupVariable( SymbolCatalog.GetStringRes ).apply( env.lookupVariable( SymbolCatalog.IdsObject ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ), null, globals );
					}
				}
				else
				{
					// When the condition holds, the short Name is logged instead of CompleteName.
					conclu = env.lookupVariable( SymbolCatalog.LogEwi ).apply( env.lookupVariable( SymbolCatalog.LogmObjNotUpgraded ).crossCons( env.lookupVariable( SymbolCatalog.Name ).crossCons( env.lookupVariable( SymbolCatalog.GetStringRes ).apply( env.lookupVariable( SymbolCatalog.IdsObject ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ), null, globals );
				}
			}
			// conclu is assigned on every branch above; forcing it writes the log entry before any
			// stub is added.
			conclu.forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable c_stream2b0;
			// Second decision, built the same way as the first but with NameHasMember. The
			// condition is TRUE only when IsEqual of CompleteName and NegativeOneAtom is not FALSE
			// and Name contains no CharAtomDot character.
			if( env.lookupVariable( SymbolCatalog.IsEqual ).apply( env.lookupVariable( SymbolCatalog.CompleteName ).crossCons( UpgradeAtoms.NegativeOneAtom.crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ), null, globals ).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
			{
				c_stream2b0 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else if( NameHasMember( env, globals ).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
			{
				b_con = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				c_stream2b0 = b_con;
			}
			else
			{
				c_stream2b0 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			if( c_stream2b0.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
			{
				// A FALSE condition stubs the class under CompleteName, with a result based on the
				// type maps.
				return AddNotSupportedStub( env, globals );
			}
			else
			{
				// Otherwise the stub class is named by Name, and its second argument is
				// ConstructorKeyword applied to Name.
				return env.lookupVariable( SymbolCatalog.StubAddClass ).apply( env.lookupVariable( SymbolCatalog.Name ).crossCons( env.lookupVariable( SymbolCatalog.ConstructorKeyword ).apply( env.lookupVariable( SymbolCatalog.Name ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ), null, globals );
			}
		}

		
		/// <summary>
		/// Returns Globals.TRUE when the head of Name is a string atom with at least one
		/// CharAtomDot character, otherwise Globals.FALSE; the bindings found by the match are
		/// discarded.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NameHasMember( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp2b = env.lookupVariable( SymbolCatalog.Name ).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only the emptiness of the match stream is checked, so only the first dot position is
			// ever examined, and the lazy later ones are never forced.
			if( ( stream = MatchNameHasMember( exp2b, cframe, env, globals ) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				stream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}

		
		/// <summary>
		/// Only string atoms can match; any other value, a symbol for example, gives the empty
		/// stream and so FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNameHasMember( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom )
			{
				return MatchNameHasMemberChars( ( ( Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom )exp ).toCharList(), cframe, env, globals );
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		
		/// <summary>
		/// Starts the segment scan with the segment start and the scan position both at the first
		/// character.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNameHasMemberChars( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return MatchNameHasMemberSegment( exp, exp, cframe, env, globals );
		}

		
		/// <summary>
		/// Scans left to right for the first CharAtomDot character. S1 is bound to the characters
		/// before it and S2 to those after it, and the remaining dot positions stay available as a
		/// lazy alternative. Example: for chars x, dot, y, z the first pass fails at x, S1 grows to
		/// [x], the second pass matches, giving S1 = [x] and S2 = [y, z].
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNameHasMemberSegment( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame2b = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = null;
			// The segment runs from iseg up to, but not including, exp; it is bound into cframe
			// once and then widened in place as the scan advances.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom lstseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( iseg, exp );
			cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.S1, lstseg ) );
			while( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
			{
				if( ( stream = MatchNameHasMemberDot( exp, cframe, env, globals ) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
				{
					// The first match is returned at once, interleaved with a promise (call label
					// 6) that continues the scan after this position from frame2b, the frame
					// before S1 was bound.
					return stream.interleave( new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 6, exp, iseg, frame2b, env, globals ) );
				}
				exp = exp.cdr;
				// Mutates the segment already bound to S1, so the binding always covers every
				// character skipped so far.
				lstseg.setEnd( exp );
			}
			// The loop ended at the end of the list, and matching a dot there always fails, so
			// reaching this line returns the empty stream.
			return MatchNameHasMemberDot( exp, cframe, env, globals );
		}

		
		/// <summary>
		/// Consumes one CharAtomDot character and binds the rest; an empty list or any other
		/// character fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNameHasMemberDot( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp( UpgradeAtoms.CharAtomDot ) )
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindNameHasMemberRest( exp, exp, cframe, env, globals );
		}

		
		/// <summary>
		/// Binds S2 to everything after the dot, up to the end of the list; the result is the
		/// extended frame, returned as a one-solution stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNameHasMemberRest( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) );
		}

		
		/// <summary>
		/// Stores in NotSupResult a value that depends on whether GetTypeMapsAllSources returns
		/// null for CompleteName, then adds a stub class named CompleteName with that value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddNotSupportedStub( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment result2b = env;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom sym1 = SymbolCatalog.NotSupResult;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable;
			// With no type-map source, the constructor keyword for CompleteName is used in place
			// of a type-map call.
			if( env.lookupVariable( SymbolCatalog.IsNull ).apply( env.lookupVariable( SymbolCatalog.GetTypeMapsAllSources ).apply( env.lookupVariable( SymbolCatalog.CompleteName ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals ).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
			{
				flowable = env.lookupVariable( SymbolCatalog.ConstructorKeyword ).apply( env.lookupVariable( SymbolCatalog.CompleteName ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals );
			}
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable expr4b = env.lookupVariable( SymbolCatalog.GetTypeMapsAllSources ).apply( env.lookupVariable( SymbolCatalog.CompleteName ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals );
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound expr3b;
				// The one-element argument list (nil) is built once and cached in a static field,
				// so later calls reuse the same compound.
				if( UpgradeAtoms.ReservedCompound10 != null )
				{
					expr3b = UpgradeAtoms.ReservedCompound10;
				}
				else
				{
					expr3b = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil );
					UpgradeAtoms.ReservedCompound10 = expr3b;
				}
				// GetTypeMapsAllSources is evaluated a second time here, and its result is then
				// applied as a function to the cached list.
				flowable = expr4b.apply( expr3b, null, globals );
			}
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)result2b.defineVariable( sym1, flowable )).forceAllSolutions();
			// NotSupResult was defined on env just above (and forced), so this lookup sees the
			// value chosen in the branch.
			return env.lookupVariable( SymbolCatalog.StubAddClass ).apply( env.lookupVariable( SymbolCatalog.CompleteName ).crossCons( env.lookupVariable( SymbolCatalog.NotSupResult ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ), null, globals );
		}

		
		/// <summary>
		/// Design-mode branch of NotSupportedBody. It sets the type and object-name log info on
		/// MappingTable, then returns the controls-not-supported log call without forcing it; the
		/// caller forces it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LogControlNotSupported( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// Forced now, so the type info is recorded before the object-name info below.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( SymbolCatalog.SetInfoForLogSetType, env.lookupVariable( SymbolCatalog.MappingTable ) ).apply( env.lookupVariable( SymbolCatalog.CompleteName ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals ).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable expr3b = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting( SymbolCatalog.SetInfoForLogSetObjectName, env.lookupVariable( SymbolCatalog.MappingTable ) );
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound expr4b;
			// Single-element argument list holding ObjectLowerTypeName, built once and cached in a
			// static field.
			if( UpgradeAtoms.ReservedCompound11 != null )
			{
				expr4b = UpgradeAtoms.ReservedCompound11;
			}
			else
			{
				expr4b = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( UpgradeAtoms.ObjectLowerTypeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil );
				UpgradeAtoms.ReservedCompound11 = expr4b;
			}
			expr3b.apply( expr4b, null, globals ).forceAllSolutions();
			// Left lazy; NotSupportedBody forces it together with the other log branches.
			return env.lookupVariable( SymbolCatalog.LogEwi ).apply( env.lookupVariable( SymbolCatalog.LogmControlsNotSupported ).crossCons( env.lookupVariable( SymbolCatalog.CompleteName ).crossCons( env.lookupVariable( SymbolCatalog.GetStringRes ).apply( env.lookupVariable( SymbolCatalog.IdsObject ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals ).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) ), null, globals );
		}

		
		/// <summary>
		/// Same check as NameHasMember, run against Name with its own copy of the matcher chain;
		/// any CharAtomDot character in a string-atom Name gives TRUE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NameIsQualified( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp2b = env.lookupVariable( SymbolCatalog.Name ).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if( ( stream = MatchNameIsQualified( exp2b, cframe, env, globals ) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				stream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}

		
		/// <summary>
		/// Non-string values never match, so a symbolic Name makes NameIsQualified return FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNameIsQualified( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom )
			{
				return MatchNameIsQualifiedChars( ( ( Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom )exp ).toCharList(), cframe, env, globals );
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNameIsQualifiedChars( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return MatchNameIsQualifiedSegment( exp, exp, cframe, env, globals );
		}

		
		/// <summary>
		/// Same scan as MatchNameHasMemberSegment: S1 is the prefix before the first dot and later
		/// dots stay available as a lazy alternative.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNameIsQualifiedSegment( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame3b = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom lstseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( iseg, exp );
			cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.S1, lstseg ) );
			while( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
			{
				if( ( stream = MatchNameIsQualifiedDot( exp, cframe, env, globals ) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
				{
					// Resumes through call label 4 from the character after this dot, using
					// frame3b, the frame before S1 was bound.
					return stream.interleave( new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 4, exp, iseg, frame3b, env, globals ) );
				}
				exp = exp.cdr;
				lstseg.setEnd( exp );
			}
			return MatchNameIsQualifiedDot( exp, cframe, env, globals );
		}

		
		/// <summary>
		/// Requires the current character to be CharAtomDot; on success the rest after it is bound
		/// as S2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNameIsQualifiedDot( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp( UpgradeAtoms.CharAtomDot ) )
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindNameIsQualifiedRest( exp, exp, cframe, env, globals );
		}

		
		/// <summary>
		/// Binds S2 to the characters after the dot, up to the end of the name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNameIsQualifiedRest( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) );
		}

		
		/// <summary>
		/// Second half of an OR. A constant true arg passes through unchanged. FALSE is replaced by
		/// IsPropertyBagName AND IsMigratingUsercontrol, which is then checked to be constant.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPropertyBagCondition( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// A condition that stays symbolic cannot be decided at this point, so it is a hard
			// error, not a false result.
			if( arg.symbolicP() )
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException( "Condition not reducible to constant" );
			}
			if( arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
			{
				// When the name does not match, the IsMigratingUsercontrol lookup is skipped and
				// FALSE is used directly.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable conexp = ( IsPropertyBagName( env, globals ).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable( SymbolCatalog.IsMigratingUsercontrol ) );
				return conexp.flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 3, env, globals ) );
			}
			else
			{
				return arg;
			}
		}

		
		/// <summary>
		/// Returns TRUE when CompleteName is a string atom starting with the fixed character
		/// sequence matched by MatchPropertyBagChars; the S binding of the rest is discarded.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsPropertyBagName( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp2b = env.lookupVariable( SymbolCatalog.CompleteName ).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if( ( stream = MatchPropertyBagName( exp2b, cframe, env, globals ) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				stream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}

		
		/// <summary>
		/// Only string atoms are expanded into character lists; any other CompleteName fails at
		/// once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertyBagName( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom )
			{
				return MatchPropertyBagChars( ( ( Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom )exp ).toCharList(), cframe, env, globals );
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		
		/// <summary>
		/// Matches a fixed prefix one character atom at a time, in the order written here, and
		/// stops at the first mismatch or at the end of the list. A name that is shorter than the
		/// prefix, or that differs anywhere in it, fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertyBagChars( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp( UpgradeAtoms.CharAtomV ) )
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp( UpgradeAtoms.CharAtomB ) )
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp( UpgradeAtoms.CharAtomR ) )
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp( UpgradeAtoms.CharAtomU ) )
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp( UpgradeAtoms.CharAtomN ) )
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp( UpgradeAtoms.CharAtomDot ) )
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp( UpgradeAtoms.CharAtomP ) )
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp( UpgradeAtoms.CharAtomR2 ) )
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp( UpgradeAtoms.CharAtomO ) )
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp( UpgradeAtoms.CharAtomP ) )
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp( UpgradeAtoms.CharAtomE ) )
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp( UpgradeAtoms.CharAtomR2 ) )
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp( UpgradeAtoms.CharAtomT ) )
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp( UpgradeAtoms.CharAtomY ) )
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp( UpgradeAtoms.CharAtomB2 ) )
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp( UpgradeAtoms.CharAtomA ) )
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp( UpgradeAtoms.CharAtomG ) )
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Any characters after the prefix are allowed; a name that is exactly the prefix binds
			// S to an empty segment.
			return BindPropertyBagRest( exp, exp, cframe, env, globals );
		}

		
		/// <summary>
		/// Binds S to the characters after the fixed prefix.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPropertyBagRest( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.S, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) );
		}

		
		/// <summary>
		/// Passes a constant result through: FALSE stays FALSE, any other constant is returned
		/// unchanged, and a symbolic value throws.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckConstantCondition( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if( arg.symbolicP() )
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException( "Condition not reducible to constant" );
			}
			if( arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}

		
		/// <summary>
		/// Accepts exactly one argument; an empty list or two or more arguments fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
			{
				return MatchAmpExpression( exp.car, frame, env, globals );
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpExpression( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// wfeCheckExpression gives null for a form it rejects; any non-null result is then
			// used as a Compound operator form.
			if( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression( exp ) ) != null )
			{
				return MatchAmpCompound( ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound )exp, cframe, env, globals );
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		
		/// <summary>
		/// Matches (operator size): the head must be AmpString or AmpFixString and the tail goes to
		/// BindSize. Example: for (AmpString 10) the operator match gives one frame, BindSize binds
		/// Size to 10, and AmpBody then returns 10.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpCompound( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
			{
				// Each frame from the operator match is carried into BindSize through call label
				// 1.
				return MatchAmpOperator( exp.car, cframe, env, globals ).flatmap( new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( this, 1, exp.cdr, env, globals ) );
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		
		/// <summary>
		/// The tail must hold exactly one element, which becomes Size; an empty tail or extra
		/// elements give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSize( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
			{
				cframe = cframe.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolCatalog.Size, exp.car ) );
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		
		/// <summary>
		/// Tries AmpString first, and the AmpFixString test is deferred in a promise (call label 0)
		/// that starts from the same frame, so both symbols are accepted as the operator.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpOperator( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = null;
			stream = MatchAmpString( exp, cframe, env, globals );
			// If AmpString fails, the result is just the deferred AmpFixString alternative.
			return stream.interleave( new Zenletia.Kablok.Runtime.utils.GenericPromise( this, 0, exp, frame, env, globals ) );
		}

		
		/// <summary>
		/// Matches the AmpFixString symbol on its own or wrapped as a typed expression; on success
		/// the frame comes back unchanged, since nothing is bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpFixString( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if( !( exp.equalp( SymbolCatalog.AmpFixString ) || ( exp.typedExpressionp() && exp.getExpression().equalp( SymbolCatalog.AmpFixString ) ) ) )
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		
		/// <summary>
		/// Same test as MatchAmpFixString, but for AmpString.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpString( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			if( !( exp.equalp( SymbolCatalog.AmpString ) || ( exp.typedExpressionp() && exp.getExpression().equalp( SymbolCatalog.AmpString ) ) ) )
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		
		/// <summary>
		/// The Amp rule's result is the bound size argument itself, without further evaluation
		/// here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AmpBody( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return env.lookupVariable( SymbolCatalog.Size );
		}
	}
}
