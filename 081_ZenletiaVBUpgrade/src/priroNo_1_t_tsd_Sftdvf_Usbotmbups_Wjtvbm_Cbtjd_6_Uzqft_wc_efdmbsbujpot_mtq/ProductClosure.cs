/*
 * Defines four closure and type-constructor pairs that map modifier symbols to text and to further
 * calls in the Kablok runtime. Each constructor binds itself under VbModifier in its environment
 * when built, and Define also binds it under the given functor. Its execbody fills an environment
 * that is not yet initialized with three closures, ids 0, 1 and 2, under GetStr, Lprint and ToRes.
 * Its match decides which argument lists the type accepts. Each closure's apply picks its body by
 * closureid, and only an empty argument list runs that body.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq {
	#region TypeConstructors 
	/// <summary>
	/// One of three behaviours, fixed by closureid: 0 returns EmptyString, 1 returns StaticKeyword,
	/// and 2 chains two closures looked up in the environment.
	/// </summary>
	[Serializable()]
	public class ProductClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
	{
		/// <summary>
		/// Applies the StaticModifierKey closure to an empty list, turns its result into a
		/// one-element list with crossCons onto nil, and passes that list to the Segment closure.
		/// Both names are looked up in the env that apply builds by adjoining an empty frame, so
		/// they resolve to the enclosing bindings. The exp argument of both calls is null.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ToResBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.StaticModifierKey).apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Returns the atom directly. env and globals are not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LprintBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  VbUpgradeAtoms.StaticKeyword;
		}
		/// <summary>
		/// The string form is empty, while Lprint gives the keyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetStrBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  VbUpgradeAtoms.EmptyString;
		}
		/// <summary>
		/// Read only by the switch in apply and by getcopy, which carries it to the copy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored, because apply receives its own globals on every
		/// call.
		/// </summary>
		public ProductClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		    :base (env)
		{
			closureid = cid;
		}
		/// <summary>
		/// closureid selects the body to run, following the registration in
		/// ProductConstructor.execbody: 0 runs GetStr, 1 runs Lprint and 2 runs ToRes. The contents
		/// of args are never read. The only check is whether args is the nil compound, and a
		/// nil list runs the body; any other list goes to the fallback.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// _result carries the value to return, and res records the match outcome:
			// PairFrame.nil on success, theEmptyStream on failure.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			
			switch (closureid)
			{
				case 2 : 
				{
					// An empty argument list counts as a match. The body then runs in env
					// extended with the head of an empty PairFrame, so it sees no new bindings.
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						_result = ToResBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead())), globals);
					}
					else
					{
						// A non-empty argument list is treated as a failed match. It is resolved by
						// the fallback after the switch instead of running the body.
						res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				// The same empty-list test as case 2, running LprintBody on success.
				case 1 : 
				{
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						_result = LprintBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead())), globals);
					}
					else
					{
						res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				// The same test again, running GetStrBody. No default case exists, so an unknown
				// id leaves both locals null.
				case 0 : 
				{
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						_result = GetStrBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead())), globals);
					}
					else
					{
						res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
			}
			// This fallback is reached when args was not nil, and also for any closureid other than 0,
			// 1 or 2, because res is then still null and _result comes back null. Exp decides the
			// outcome: the Callxoperator symbol gives the empty stream, any other symbol is
			// returned unchanged, and anything else, including null, throws
			// OutOfTheLanguageException.
			if (res == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == MigrationSymbols.Callxoperator)
				{
					_result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					_result = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			// Holds the body's value for a matched id, the fallback's value after a mismatch, or
			// null when no case matched.
			return _result;
		}
		/// <summary>
		/// Builds a fresh closure with the same id over the new env. Passing null for globals loses
		/// nothing, because the constructor does not keep it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ProductClosure( this.closureid,  env, null);
		}
	}
	/// <summary>
	/// Type constructor for the AmpStatic symbol. Its closures are ProductClosure instances.
	/// </summary>
	[Serializable()]
	public class ProductConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor 
	{
		/// <summary>
		/// Two bindings result from one call. The constructor binds the new object under
		/// VbModifier, then this line binds the same object under functor. The return value is
		/// whatever defineVariable gives back.
		/// </summary>
		public static  Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new ProductConstructor(env, globals));
		}
		/// <summary>
		/// The IsInitialized guard keeps the three methods from being defined again in the same
		/// env. The ids 0, 1 and 2 must agree with the cases in ProductClosure.apply, or a method
		/// would fall through to a null result.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod( MigrationSymbols.GetStr,  new ProductClosure(0, env, globals));
				env.defineMethod( MigrationSymbols.Lprint,  new ProductClosure(1, env, globals));
				env.defineMethod( MigrationSymbols.ToRes,  new ProductClosure(2, env, globals));
			}
		}
		/// <summary>
		/// Only an empty list matches, and it yields an empty frame with no bindings. Any other
		/// list yields theEmptyStream as a failure. For example, match(nil) gives PairFrame.nil,
		/// and a one-element list gives theEmptyStream. env and globals are not read.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return _result;
			}
			else
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// env, globals and type are inherited members set here. All four constructors in this file
		/// bind themselves under the same VbModifier name. What that name resolves to in a shared
		/// env therefore depends on construction order and on how defineVariable treats a repeated
		/// name.
		/// </summary>
		public ProductConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
		    :base(MigrationSymbols.AmpStatic)
		{
			env = e;
			globals = g;
			type = MigrationSymbols.VbModifier;
			e.defineVariable(MigrationSymbols.VbModifier, this);
		}
	}
	/// <summary>
	/// The same shape as ProductClosure. Its keyword is NotInheritableKeyword, and its ToRes makes
	/// a single call.
	/// </summary>
	[Serializable()]
	public class SequenceClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
	{
		/// <summary>
		/// Applies the NotInheritableModifierKey closure to an empty list and returns that result
		/// as it is, without passing it through Segment as ProductClosure.ToResBody does.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ToResBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(MigrationSymbols.NotInheritableModifierKey).apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		/// <summary>
		/// Returns the atom directly. The arguments are not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LprintBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  VbUpgradeAtoms.NotInheritableKeyword;
		}
		/// <summary>
		/// GetStr gives an empty string here too, as it does for Product and Chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetStrBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  VbUpgradeAtoms.EmptyString;
		}
		/// <summary>
		/// Set by the constructor and copied by getcopy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored, because apply takes it per call.
		/// </summary>
		public SequenceClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		    :base (env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Dispatch on closureid works the same way as in ProductClosure.apply: 0 runs GetStr, 1
		/// runs Lprint, 2 runs ToRes, and a non-empty argument list goes to the fallback below.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// _result is returned, and res tells the fallback whether a mismatch happened.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			
			// No default case exists, so for an unknown id res stays null, the fallback is
			// skipped, and null is returned.
			switch (closureid)
			{
				case 2 : 
				{
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						_result = ToResBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead())), globals);
					}
					else
					{
						res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				case 1 : 
				{
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						_result = LprintBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead())), globals);
					}
					else
					{
						res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				case 0 : 
				{
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						_result = GetStrBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead())), globals);
					}
					else
					{
						res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
			}
			// Runs only when a case set res to theEmptyStream, which means a non-empty args.
			if (res == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == MigrationSymbols.Callxoperator)
				{
					_result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					_result = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			// Holds the body's value, theEmptyStream, the symbol exp, or null.
			return _result;
		}
		/// <summary>
		/// The copy keeps the id but is bound to the env it is given.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new SequenceClosure( this.closureid,  env, null);
		}
	}
	/// <summary>
	/// Type constructor for the AmpNotInheritableModifier symbol, backed by SequenceClosure.
	/// </summary>
	[Serializable()]
	public class SequenceConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor 
	{
		/// <summary>
		/// The constructor already binds the instance under VbModifier, and this adds a second
		/// binding under functor.
		/// </summary>
		public static  Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new SequenceConstructor(env, globals));
		}
		/// <summary>
		/// Registers the methods only once per env. The ids must match the cases in
		/// SequenceClosure.apply.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod( MigrationSymbols.GetStr,  new SequenceClosure(0, env, globals));
				env.defineMethod( MigrationSymbols.Lprint,  new SequenceClosure(1, env, globals));
				env.defineMethod( MigrationSymbols.ToRes,  new SequenceClosure(2, env, globals));
			}
		}
		/// <summary>
		/// Accepts only the empty list, which gives a frame with no bindings. Anything else fails
		/// with theEmptyStream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return _result;
			}
			else
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds this instance under VbModifier in e, the same name the other three constructors
		/// use.
		/// </summary>
		public SequenceConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
		    :base(MigrationSymbols.AmpNotInheritableModifier)
		{
			env = e;
			globals = g;
			type = MigrationSymbols.VbModifier;
			e.defineVariable(MigrationSymbols.VbModifier, this);
		}
	}
	/// <summary>
	/// The closure behind the fixed-string modifier. It is the only one in this file whose ToRes
	/// reads a bound value, Size.
	/// </summary>
	[Serializable()]
	public class PairingClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
	{
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ToResBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Reads Size from env and wraps it as a one-element list. It applies ArrowRes to that
			// list, wraps the result as another one-element list, and applies VbFixedStringKey to
			// it. PairingConstructor.match is what binds Size here, to the single element of a
			// one-element list. For a list holding 10, Size is 10, and the chain runs
			// VbFixedStringKey on the ArrowRes result for 10.
			return env.lookupVariable(MigrationSymbols.VbFixedStringKey).apply(env.lookupVariable(MigrationSymbols.ArrowRes).apply(env.lookupVariable(MigrationSymbols.Size).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Lprint and GetStr return the same atom here, unlike the other three closures, whose
		/// GetStr is the empty string.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LprintBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  VbUpgradeAtoms.VbFixedStringAttributeName;
		}
		/// <summary>
		/// Returns VbFixedStringAttributeName rather than EmptyString.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetStrBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  VbUpgradeAtoms.VbFixedStringAttributeName;
		}
		/// <summary>
		/// Chooses the body in apply, and getcopy carries it to the copy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not kept.
		/// </summary>
		public PairingClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		    :base (env)
		{
			closureid = cid;
		}
		/// <summary>
		/// The bodies run only when args is nil, even though PairingConstructor.match accepts
		/// exactly one element. The Size value is reached through env, not through args. For an id
		/// outside 0 to 2, res stays null, the fallback is skipped, and null is returned.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			
			switch (closureid)
			{
				case 2 : 
				{
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						_result = ToResBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead())), globals);
					}
					else
					{
						res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				case 1 : 
				{
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						_result = LprintBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead())), globals);
					}
					else
					{
						res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				case 0 : 
				{
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						_result = GetStrBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead())), globals);
					}
					else
					{
						res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
			}
			// A non-empty args is resolved by exp. Callxoperator gives theEmptyStream, any other
			// SymbolAtom is returned unchanged, and anything else, null included, throws.
			if (res == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == MigrationSymbols.Callxoperator)
				{
					_result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					_result = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			// Holds the body's value, the fallback's value, or null for an unknown id.
			return _result;
		}
		/// <summary>
		/// The copy keeps closureid but uses the given env. The null globals is ignored by the
		/// constructor.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new PairingClosure( this.closureid,  env, null);
		}
	}
	/// <summary>
	/// Type constructor for AmpVbFixedString. It is the only one of the four whose match binds a
	/// variable.
	/// </summary>
	[Serializable()]
	public class PairingConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor 
	{
		/// <summary>
		/// After the constructor's own VbModifier binding, the same object is also bound under
		/// functor.
		/// </summary>
		public static  Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new PairingConstructor(env, globals));
		}
		/// <summary>
		/// Registers the methods once per env. The ids must line up with the cases in
		/// PairingClosure.apply.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod( MigrationSymbols.GetStr,  new PairingClosure(0, env, globals));
				env.defineMethod( MigrationSymbols.Lprint,  new PairingClosure(1, env, globals));
				env.defineMethod( MigrationSymbols.ToRes,  new PairingClosure(2, env, globals));
			}
		}
		/// <summary>
		/// A list matches only when it has exactly one element. For a list holding 5, the frame
		/// binds Size to 5. For nil, or for a list holding 5 and 6, the result is theEmptyStream.
		/// Because &amp;&amp; stops early, the nil test comes first, so cdr is never read on nil.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The frame that addBinding returns is assigned back and returned, so the
				// successful result carries the Size binding.
				_result = _result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( MigrationSymbols.Size, exp.car));
				return  _result;
			}
			else
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds this instance under the VbModifier name shared with the other three constructors,
		/// and sets type to the same symbol.
		/// </summary>
		public PairingConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
		    :base(MigrationSymbols.AmpVbFixedString)
		{
			env = e;
			globals = g;
			type = MigrationSymbols.VbModifier;
			e.defineVariable(MigrationSymbols.VbModifier, this);
		}
	}
	/// <summary>
	/// The closure for AmpWithEvents. Its keyword is WithEventsKeyword, and its ToRes calls Segment
	/// directly.
	/// </summary>
	[Serializable()]
	public class ChainClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
	{
		/// <summary>
		/// Applies the Segment closure to an empty list. ProductClosure instead passes Segment a
		/// one-element list holding the StaticModifierKey result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ToResBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(MigrationSymbols.Segment).apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		/// <summary>
		/// Returns the atom directly, without reading env or globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LprintBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  VbUpgradeAtoms.WithEventsKeyword;
		}
		/// <summary>
		/// The string form is empty, as it is for Product and Sequence.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetStrBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  VbUpgradeAtoms.EmptyString;
		}
		/// <summary>
		/// Read by apply's switch and preserved by getcopy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not kept, because apply receives it on each call.
		/// </summary>
		public ChainClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		    :base (env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Works like the other closures. A nil args runs the body for the id. A non-nil args goes
		/// to the fallback on exp. An id outside 0 to 2 returns null without reaching the fallback.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			
			switch (closureid)
			{
				case 2 : 
				{
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						_result = ToResBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead())), globals);
					}
					else
					{
						res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				case 1 : 
				{
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						_result = LprintBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead())), globals);
					}
					else
					{
						res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				case 0 : 
				{
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						_result = GetStrBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead())), globals);
					}
					else
					{
						res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
			}
			// Reached only after a non-empty args. exp alone decides the outcome, and a non-symbol
			// exp throws OutOfTheLanguageException.
			if (res == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == MigrationSymbols.Callxoperator)
				{
					_result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					_result = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			// Holds the body's value, theEmptyStream, exp, or null for an unknown id.
			return _result;
		}
		/// <summary>
		/// Builds a new closure with the same id over the supplied env.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ChainClosure( this.closureid,  env, null);
		}
	}
	/// <summary>
	/// Type constructor for AmpWithEvents, backed by ChainClosure.
	/// </summary>
	[Serializable()]
	public class ChainConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor 
	{
		/// <summary>
		/// Returns defineVariable's result for functor. The constructor has already bound the
		/// object under VbModifier.
		/// </summary>
		public static  Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new ChainConstructor(env, globals));
		}
		/// <summary>
		/// The IsInitialized check prevents a second registration in the same env. The ids must
		/// agree with ChainClosure.apply.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod( MigrationSymbols.GetStr,  new ChainClosure(0, env, globals));
				env.defineMethod( MigrationSymbols.Lprint,  new ChainClosure(1, env, globals));
				env.defineMethod( MigrationSymbols.ToRes,  new ChainClosure(2, env, globals));
			}
		}
		/// <summary>
		/// Only the empty list matches, giving an empty frame. Any other list fails with
		/// theEmptyStream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return _result;
			}
			else
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds this instance under VbModifier in e, the same name the other three constructors
		/// use.
		/// </summary>
		public ChainConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
		    :base(MigrationSymbols.AmpWithEvents)
		{
			env = e;
			globals = g;
			type = MigrationSymbols.VbModifier;
			e.defineVariable(MigrationSymbols.VbModifier, this);
		}
	}
	#endregion 
}
