/*
 * Three closure kinds share one pattern: each apply picks a branch by closureid, tests the
 * argument list against that branch's shape, and on a match evaluates a type expression in env
 * extended by the matched frame. A shape is either the empty list or a one-item list whose only
 * item equalp Globals.TRUE or Globals.FALSE. The Match helpers return PairFrame.nil for a hit and
 * KStream.theEmptyStream for a miss, and apply tells them apart by reference. Type expressions
 * look up symbols such as SymbolUserType or SymbolObject in the environment and apply them;
 * several build their argument list once and keep it in shared StringAtoms.CachedCompound fields.
 * When no branch matches, the same fallback in every class turns the miss into an empty stream,
 * returns a symbol unchanged, or throws.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using VB = Microsoft.VisualBasic;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_uzqft_mtq
{
	/// <summary>
	/// RuleClosure answers four ids. Id 0 wants no arguments and applies the SymbolObject binding,
	/// ids 1 and 3 want the single argument FALSE, and id 2 wants the single argument TRUE.
	/// </summary>
	[Serializable()]
	public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the branch in apply, and getcopy carries it to the copy, so a copy answers the
		/// same argument shapes. A value outside 0 to 3 matches no case: frame stays null, which is
		/// not theEmptyStream, so the fallback is skipped and apply returns null.
		/// </summary>
		public System.Int32 closureid = 0;
		/// <summary>
		/// Only cid and env are kept; env goes to the ClosureAtom base, where apply later reads it.
		/// getcopy passes null for globals.
		/// </summary>
		public RuleClosure(System.Int32 cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) :
	        base(env)
		{
            closureid = cid;
		}
		
		/// <summary>
		/// Matches exactly one shape, a list of one item that equalp Globals.FALSE. For example,
		/// (FALSE) has a nil cdr and a FALSE car, so PairFrame.nil comes back; (FALSE TRUE) fails
		/// on its cdr and nil fails at once, and both give theEmptyStream.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchDateArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// The negated disjunction reads as: exp is not nil, nothing follows its first item,
			// and that item equalp FALSE. The nil test comes first, so cdr and car are never read
			// on an empty list.
			if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ( !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ) ))
			{
				
				// Success is signalled by returning PairFrame.nil, a value distinct from
				// theEmptyStream; apply passes its head to env.adjoin.
				return frame;
				
			}
			
			
			else
			{
				
				// Failure is signalled by the shared theEmptyStream instance, which apply compares
				// with == and != rather than by content.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
			}
			
			
		}
		
		
		/// <summary>
		/// Looks up SymbolDate in the extended environment and applies it with an empty argument
		/// list and a null expression, returning whatever stream that binding produces.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable ApplySymbolDate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return env.lookupVariable(SymbolAtoms.SymbolDate).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			
		}
		
		
		/// <summary>
		/// Same test as MatchDateArgument, but the single item must equalp Globals.TRUE: (TRUE)
		/// matches, while (FALSE) and (TRUE TRUE) give theEmptyStream.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchNullableSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ( !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE) ) ))
			{
				
				return frame;
				
			}
			
			
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
			}
			
			
		}
		
		
		/// <summary>
		/// Chooses the argument for SymbolUserType by the GenerateCSharpFlag binding. Any head
		/// other than the Globals.FALSE instance takes the NullableFloatName branch; FALSE takes
		/// NullableSingleName.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable NullableSingleUserType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			// The head is compared with FALSE by reference after casting both sides to object, so
			// only that exact instance counts as off.
			if (((object)env.lookupVariable(SymbolAtoms.GenerateCSharpFlag).getHead()) != ((object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable userType = env.lookupVariable(SymbolAtoms.SymbolUserType);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound typeArgs;
				// Lazy cache: the first call builds a one-item list holding NullableFloatName and
				// stores it in CachedCompound12. Later calls, from any instance, hand
				// SymbolUserType that same list.
				if (((object)StringAtoms.CachedCompound12) != null) typeArgs = StringAtoms.CachedCompound12; else {typeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(StringAtoms.NullableFloatName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);StringAtoms.CachedCompound12 = typeArgs;}
				result = userType.apply(typeArgs, null, globals);
				
			}
			
			
			else
			{
				
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable userType = env.lookupVariable(SymbolAtoms.SymbolUserType);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound typeArgs;
				// Same caching on CachedCompound13 with NullableSingleName; the two branches use
				// separate slots, so each keeps its own list.
				if (((object)StringAtoms.CachedCompound13) != null) typeArgs = StringAtoms.CachedCompound13; else {typeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(StringAtoms.NullableSingleName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);StringAtoms.CachedCompound13 = typeArgs;}
				result = userType.apply(typeArgs, null, globals);
				
			}
			
			return result;
			
		}
		
		
		/// <summary>
		/// Same shape as MatchDateArgument, a single FALSE item; case 1 uses it to reach
		/// ApplySymbolSingle.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ( !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ) ))
			{
				
				return frame;
				
			}
			
			
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
			}
			
			
		}
		
		
		/// <summary>
		/// Applies the SymbolSingle binding to the empty list in the extended environment.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable ApplySymbolSingle(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return env.lookupVariable(SymbolAtoms.SymbolSingle).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			
		}
		
		
		/// <summary>
		/// Applies SymbolObject to the empty list; case 0 reaches it only when args itself is nil.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable ApplySymbolObject(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return env.lookupVariable(SymbolAtoms.SymbolObject).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			
		}
		
		
		/// <summary>
		/// Receives the argument list, the expression that led to the call, and globals. Each case
		/// leaves frame as a match marker or theEmptyStream and result as the type stream or null;
		/// the block after the switch then handles misses. Example with closureid 2: args (TRUE)
		/// matches, so the result is NullableSingleUserType's stream, while args nil misses and
		/// goes to the fallback.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// Both start null, so an id with no case returns null without reaching the fallback.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
			switch( closureid ){ 
			case 3:
			
			frame = MatchDateArgument(args, env, globals);
			
			// Reference comparison against the failure marker. Only on a hit is env extended and
			// the type expression evaluated, so a miss never runs the environment lookups.
			if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				
				// The head of the success marker is cast through object to Frame and adjoined. The
				// helper evaluates its lookups in that extended environment rather than in env
				// itself.
				result = ApplySymbolDate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()), globals);
				
			}
			
			
			break;case 2:
			
			frame = MatchNullableSingleArgument(args, env, globals);
			
			if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				
				result = NullableSingleUserType(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()), globals);
				
			}
			
			
			break;case 1:
			
			frame = MatchSingleArgument(args, env, globals);
			
			if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				
				result = ApplySymbolSingle(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()), globals);
				
			}
			
			
			// Case 0 tests args inline instead of through a Match helper. Only the empty list
			// matches, and it sets the same PairFrame.nil marker directly.
			break;case 0:
			if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				
				frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				
				result = ApplySymbolObject(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()), globals);
				
			}
			
			
			else
			{
				
				// Any non-empty list marks a miss here, even (TRUE) or (FALSE).
				frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
			}
			
			break;}
			
			// Runs for every miss from any case, and the outcome depends on exp.
			// SymbolCallXOperator gives theEmptyStream, any other SymbolAtom is returned unchanged
			// as the result, and anything else raises OutOfTheLanguageException carrying exp.
			if (frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				
				// The check is by reference against the SymbolCallXOperator instance and comes
				// before the general SymbolAtom test, so that symbol yields an empty stream
				// instead of being returned.
				if (exp == SymbolAtoms.SymbolCallXOperator)
				{
					
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					
				}
				
				
				else
				{
					
					if (exp is SymbolAtom)
					{
						
						result = exp;
						
					}
					
					
					else
					{
						
						// Reached when exp is null or not a SymbolAtom, since the is test is false
						// for null.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
						
					}
					
					
				}
				
				
			}
			
			return result;
			
		}
		
		
		/// <summary>
		/// Builds a fresh closure with the same closureid bound to the supplied environment,
		/// passing null for globals.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RuleClosure( closureid, env, null);
		}
		
	}
	
	
	/// <summary>
	/// AmbClosure answers ids 1, 2 and 3 only for an empty argument list, through
	/// ApplySymbolObject, PointerOrIntUserType and ApplySymbolArray respectively. Id 0 answers only
	/// the single argument TRUE, through NullableDateTimeUserType.
	/// </summary>
	[Serializable()]
	public class AmbClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Plays the same role as RuleClosure.closureid, and getcopy preserves it.
		/// </summary>
		public System.Int32 closureid = 0;
		public AmbClosure(System.Int32 cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) :
	        base(env)
		{
            closureid = cid;
		}
		
		/// <summary>
		/// Nested application: SymbolObject is applied to the empty list first, and its stream is
		/// combined with the empty list by crossCons. That result becomes the argument list for
		/// SymbolArray, and both lookups use the same env.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable ApplySymbolArray(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return env.lookupVariable(SymbolAtoms.SymbolArray).apply(env.lookupVariable(SymbolAtoms.SymbolObject).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			
		}
		
		
		public Kablok.Runtime.evaluator.streams.Flowable ApplySymbolObject(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return env.lookupVariable(SymbolAtoms.SymbolObject).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			
		}
		
		
		/// <summary>
		/// The flag decides both the symbol and the arguments. When GenerateCSharpFlag's head is
		/// anything but the FALSE instance, SymbolUserType is applied to a cached one-item list of
		/// IntPtrTypeName; otherwise SymbolInt is applied to the empty list.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable PointerOrIntUserType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			if (((object)env.lookupVariable(SymbolAtoms.GenerateCSharpFlag).getHead()) != ((object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable userType = env.lookupVariable(SymbolAtoms.SymbolUserType);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound typeArgs;
				// CachedCompound10 is filled on first use and reused by every later call.
				if (((object)StringAtoms.CachedCompound10) != null) typeArgs = StringAtoms.CachedCompound10; else {typeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(StringAtoms.IntPtrTypeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);StringAtoms.CachedCompound10 = typeArgs;}
				result = userType.apply(typeArgs, null, globals);
				
			}
			
			
			else
			{
				
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable intType = env.lookupVariable(SymbolAtoms.SymbolInt);
				
				result = intType.apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
				
			}
			
			return result;
			
		}
		
		
		/// <summary>
		/// Accepts only a one-item list that equalp TRUE. For example, (TRUE) yields PairFrame.nil,
		/// while nil, (FALSE) or (TRUE FALSE) yield theEmptyStream.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchDateTimeArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ( !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE) ) ))
			{
				
				return frame;
				
			}
			
			
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
			}
			
			
		}
		
		
		/// <summary>
		/// Unlike the other user-type helpers, this one consults no flag. SymbolUserType always
		/// gets the one-item list of NullableDateTimeTypeName, cached in CachedCompound11 after the
		/// first call.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable NullableDateTimeUserType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable userType = env.lookupVariable(SymbolAtoms.SymbolUserType);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound typeArgs;
			if (((object)StringAtoms.CachedCompound11) != null) typeArgs = StringAtoms.CachedCompound11; else {typeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(StringAtoms.NullableDateTimeTypeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);StringAtoms.CachedCompound11 = typeArgs;}
			return userType.apply(typeArgs, null, globals);
			
		}
		
		
		/// <summary>
		/// Same structure as RuleClosure.apply; only the mapping from case to helper differs.
		/// Example: closureid 3 with args nil returns ApplySymbolArray's stream, while args (TRUE)
		/// misses and goes to the fallback.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
			switch( closureid ){ 
			case 3:
			// The empty-list match is tested inline. The marker is set before adjoin, so the check
			// after the switch sees a hit.
			if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				
				frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				
				result = ApplySymbolArray(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()), globals);
				
			}
			
			
			else
			{
				
				frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
			}
			
			
			break;case 2:
			if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				
				frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				
				result = PointerOrIntUserType(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()), globals);
				
			}
			
			
			else
			{
				
				frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
			}
			
			
			break;case 1:
			if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				
				frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				
				result = ApplySymbolObject(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()), globals);
				
			}
			
			
			else
			{
				
				frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
			}
			
			
			break;case 0:
			
			frame = MatchDateTimeArgument(args, env, globals);
			
			if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				
				result = NullableDateTimeUserType(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()), globals);
				
			}
			
			break;}
			
			// Same fallback as RuleClosure: SymbolCallXOperator gives theEmptyStream, another
			// SymbolAtom is returned as is, and anything else throws.
			if (frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				
				if (exp == SymbolAtoms.SymbolCallXOperator)
				{
					
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					
				}
				
				
				else
				{
					
					if (exp is SymbolAtom)
					{
						
						result = exp;
						
					}
					
					
					else
					{
						
						// Thrown when no case matched and exp is null or not a symbol.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
						
					}
					
					
				}
				
				
			}
			
			return result;
			
		}
		
		
		/// <summary>
		/// Copies the id onto a new instance for the given environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new AmbClosure( closureid, env, null);
		}
		
	}
	
	
	/// <summary>
	/// ConjunctionClosure maps id 3 to SymbolObject for an empty list and id 1 to SymbolDecimal for
	/// the single argument FALSE. Ids 0 and 2 both map to the nullable decimal user type for the
	/// single argument TRUE.
	/// </summary>
	[Serializable()]
	public class ConjunctionClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public System.Int32 closureid = 0;
		public ConjunctionClosure(System.Int32 cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) :
	        base(env)
		{
            closureid = cid;
		}
		
		/// <summary>
		/// Requires a single TRUE item; two items or an empty list miss.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchNullableDecimalArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ( !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE) ) ))
			{
				
				return frame;
				
			}
			
			
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
			}
			
			
		}
		
		
		/// <summary>
		/// When GenerateCSharpFlag's head is not the FALSE instance, SymbolUserType gets the list
		/// of NullableDecimalName from CachedCompound14. Otherwise it gets the list of
		/// NullableDecimalTypeName from CachedCompound15.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable NullableDecimalUserType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			if (((object)env.lookupVariable(SymbolAtoms.GenerateCSharpFlag).getHead()) != ((object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable userType = env.lookupVariable(SymbolAtoms.SymbolUserType);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound typeArgs;
				// DefaultNullableDecimalUserType also reads and fills CachedCompound14, so
				// whichever runs first builds the list and both reuse it.
				if (((object)StringAtoms.CachedCompound14) != null) typeArgs = StringAtoms.CachedCompound14; else {typeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(StringAtoms.NullableDecimalName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);StringAtoms.CachedCompound14 = typeArgs;}
				result = userType.apply(typeArgs, null, globals);
				
			}
			
			
			else
			{
				
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable userType = env.lookupVariable(SymbolAtoms.SymbolUserType);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound typeArgs;
				if (((object)StringAtoms.CachedCompound15) != null) typeArgs = StringAtoms.CachedCompound15; else {typeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(StringAtoms.NullableDecimalTypeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);StringAtoms.CachedCompound15 = typeArgs;}
				result = userType.apply(typeArgs, null, globals);
				
			}
			
			return result;
			
		}
		
		
		public Kablok.Runtime.evaluator.streams.Flowable ApplySymbolObject(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return env.lookupVariable(SymbolAtoms.SymbolObject).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			
		}
		
		
		/// <summary>
		/// The only helper here that matches FALSE: (FALSE) matches, while (TRUE) or longer lists
		/// miss. Case 1 then reaches ApplySymbolDecimal.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchDecimalArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ( !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ) ))
			{
				
				return frame;
				
			}
			
			
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
			}
			
			
		}
		
		
		/// <summary>
		/// Applies SymbolDecimal to the empty list in the extended environment.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable ApplySymbolDecimal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return env.lookupVariable(SymbolAtoms.SymbolDecimal).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			
		}
		
		
		/// <summary>
		/// Same test as MatchNullableDecimalArgument, a single TRUE item; case 0 uses it.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchDefaultNullableDecimalArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ( !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE) ) ))
			{
				
				return frame;
				
			}
			
			
			else
			{
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
			}
			
			
		}
		
		
		/// <summary>
		/// Builds the same arguments as NullableDecimalUserType from the same two cache fields. Ids
		/// 0 and 2 therefore pass SymbolUserType the same list for the same flag value.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable DefaultNullableDecimalUserType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			if (((object)env.lookupVariable(SymbolAtoms.GenerateCSharpFlag).getHead()) != ((object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable userType = env.lookupVariable(SymbolAtoms.SymbolUserType);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound typeArgs;
				if (((object)StringAtoms.CachedCompound14) != null) typeArgs = StringAtoms.CachedCompound14; else {typeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(StringAtoms.NullableDecimalName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);StringAtoms.CachedCompound14 = typeArgs;}
				result = userType.apply(typeArgs, null, globals);
				
			}
			
			
			else
			{
				
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable userType = env.lookupVariable(SymbolAtoms.SymbolUserType);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound typeArgs;
				if (((object)StringAtoms.CachedCompound15) != null) typeArgs = StringAtoms.CachedCompound15; else {typeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(StringAtoms.NullableDecimalTypeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);StringAtoms.CachedCompound15 = typeArgs;}
				result = userType.apply(typeArgs, null, globals);
				
			}
			
			return result;
			
		}
		
		
		/// <summary>
		/// Cases 0 and 2 share both the match rule and the type arguments, so they differ only in
		/// id; case 3 accepts only an empty list. Example: args (FALSE) with closureid 1 gives
		/// ApplySymbolDecimal's stream, but with closureid 2 it misses, and if exp is
		/// SymbolCallXOperator the call returns theEmptyStream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
			switch( closureid ){ 
			case 3:
			if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				
				frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				
				result = ApplySymbolObject(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()), globals);
				
			}
			
			
			else
			{
				
				frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
			}
			
			
			break;case 2:
			
			frame = MatchNullableDecimalArgument(args, env, globals);
			
			if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				
				result = NullableDecimalUserType(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()), globals);
				
			}
			
			
			break;case 1:
			
			frame = MatchDecimalArgument(args, env, globals);
			
			if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				
				result = ApplySymbolDecimal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()), globals);
				
			}
			
			
			break;case 0:
			
			frame = MatchDefaultNullableDecimalArgument(args, env, globals);
			
			if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				
				result = DefaultNullableDecimalUserType(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()), globals);
				
			}
			
			break;}
			
			// Miss handling here is the same as in the other two classes.
			if (frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				
				if (exp == SymbolAtoms.SymbolCallXOperator)
				{
					
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					
				}
				
				
				else
				{
					
					if (exp is SymbolAtom)
					{
						
						result = exp;
						
					}
					
					
					else
					{
						
						// Thrown for a null or non-symbol exp when no case matched.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
						
					}
					
					
				}
				
				
			}
			
			return result;
			
		}
		
		
		/// <summary>
		/// Creates a new closure with this id over the given environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ConjunctionClosure( closureid, env, null);
		}
		
	}
	
}
