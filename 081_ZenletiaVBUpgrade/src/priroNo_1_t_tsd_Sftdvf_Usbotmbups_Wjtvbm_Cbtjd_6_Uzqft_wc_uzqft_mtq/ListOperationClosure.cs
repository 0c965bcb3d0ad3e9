using System;
using Microsoft.Win32;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq
{
	/// <summary>
	/// Defines the runtime primitive type whose symbol is AmpDate, with CDate as its coerce
	/// function.
	/// </summary>
	[Serializable]
	public class ListTypeConstructor : TypeConstructor
	{
		public static Flowable Define( SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable( functor, new ListTypeConstructor(env, globals));
		}
		public override void execbody( Environment env, Globals globals)
		{
			// Methods are registered only on first execution of this environment. The two
			// variables below are reset on every run, so OriginalType starts as nil each time.
			if (!env.IsInitialized())
			{
				// These closures are z192547 instances. The numbers 0 to 3 are the closure ids for
				// the four operations.
				env.defineMethod( SymbolCatalog.SetOriginalType, new z192547(0, env, globals));
				env.defineMethod( SymbolCatalog.GetStr, new z192547(1, env, globals));
				env.defineMethod( SymbolCatalog.Lprint, new z192547(2, env, globals));
				env.defineMethod( SymbolCatalog.ToResult, new z192547(3, env, globals));
			}
			env.defineVariable( SymbolCatalog.OriginalType, Compound.nil);
			// CoerceFunction names the conversion function that generated code wraps values of
			// this type in.
			env.defineVariable( SymbolCatalog.CoerceFunction, UpgradeAtoms.CDateFunctionName);
			return;
		}
		public override Flowable match( Compound exp, Environment env, Globals globals)
		{
			// The constructor takes no arguments. Only the empty list matches, and it gives an
			// empty frame. Any other argument list gives the empty stream.
			Frame ans = PairFrame.nil;
			if (exp == Compound.nil)
			{
				return ans;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The constructor registers itself under VbPrimitiveType in the given environment as well
		/// as keeping it, so code in that environment can find the primitive type by that symbol.
		/// </summary>
		public ListTypeConstructor(Environment e, Globals g) : base( SymbolCatalog.AmpDate)
		{
			env = e;
			globals = g;
			type = SymbolCatalog.VbPrimitiveType;
			e.defineVariable( SymbolCatalog.VbPrimitiveType, this);
		}
	}
	/// <summary>
	/// Operation closures for the double-valued type. They are registered by RecordTypeConstructor.
	/// </summary>
	[Serializable]
	public class ListOperationClosure : ClosureAtom
	{
		public Flowable ToResultBody( Environment env, Globals globals)
		{
			// ToResult applies the DoubleValueKeyword value from the environment to no arguments.
			// The result is whatever that value returns.
			return env.lookupVariable( SymbolCatalog.DoubleValueKeyword).apply(Compound.nil, null, globals);
		}
		public Flowable LprintBody( Environment env, Globals globals)
		{
			return UpgradeAtoms.DoubleValueText;
		}
		public Flowable GetStrBody( Environment env, Globals globals)
		{
			// Any GenerateCsharp value whose head is not Globals.FALSE selects the C# keyword
			// spelling. Otherwise the VB type name is returned, the same text Lprint gives.
			if (env.lookupVariable( SymbolCatalog.GenerateCsharp).getHead() != Globals.FALSE)
			{
				return UpgradeAtoms.DoubleLowerTypeName;
			}
			return UpgradeAtoms.DoubleValueText;
		}
		public Flowable SetOriginalTypeMatch( Compound exp, Environment env, Globals globals)
		{
			Frame ans = PairFrame.nil;
			// SetOriginalType takes exactly one argument, e.g. (x) binds NewType to x. Both () and
			// (x y) give the empty stream.
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				ans = ans.addBinding( new Binding( SymbolCatalog.NewType, exp.car));
				return ans;
			}
			return KStream.theEmptyStream;
		}
		public Flowable SetOriginalTypeBody( Environment env, Globals globals)
		{
			// This overwrites the OriginalType that execbody set to nil. The value set is what the
			// call returns.
			return env.setVariable( SymbolCatalog.OriginalType, env.lookupVariable( SymbolCatalog.NewType));
		}

		public int closureid = 0;

		public ListOperationClosure(int cid, Environment env, Globals globals) : base( env)
		{
			closureid = cid;
		}
		public override Flowable apply( Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			Flowable argsret = null;
			// The closure id picks one operation. Ids 0 to 3 match the order execbody registers
			// them in: SetOriginalType, GetStr, Lprint, ToResult.
			switch( closureid)
			{
				case 3:
					if (args == Compound.nil)
					{
						argsret = PairFrame.nil;
						// An empty PairFrame is adjoined, so the body runs in a fresh scope over
						// the closure's environment with no bindings of its own.
						ret = ToResultBody( env.adjoin((Frame)argsret.getHead()), globals);
					}
					else
					{
						argsret = KStream.theEmptyStream;
					}
					break;
				case 2:
					if (args == Compound.nil)
					{
						argsret = PairFrame.nil;
						ret = LprintBody( env.adjoin((Frame)argsret.getHead()), globals);
					}
					else
					{
						argsret = KStream.theEmptyStream;
					}
					break;
				case 1:
					if (args == Compound.nil)
					{
						argsret = PairFrame.nil;
						ret = GetStrBody( env.adjoin((Frame)argsret.getHead()), globals);
					}
					else
					{
						argsret = KStream.theEmptyStream;
					}
					break;
				case 0:
					// Unlike the other operations, this one binds its argument through
					// SetOriginalTypeMatch before the body runs. The body then reads NewType from
					// the adjoined frame.
					argsret = SetOriginalTypeMatch( args, env, globals);
					if (argsret != KStream.theEmptyStream)
					{
						ret = SetOriginalTypeBody( env.adjoin((Frame)argsret.getHead()), globals);
					}
					break;
				default:
					break;
			}
			// A failed argument match is handled by what was asked for. Through Callxoperator it
			// yields the empty stream so the caller can treat it as no match. A bare symbol is
			// handed back unevaluated. Anything else throws OutOfTheLanguageException.
			if (argsret == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.Callxoperator)
				{
					ret = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
							ret = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// The copy keeps the closure id but binds the given environment. Globals is passed as null
		/// because the constructor does not use it.
		/// </summary>
		public override ClosureAtom getcopy( Environment env)
		{
			return new ListOperationClosure( closureid, env, null);
		}
	}

	/// <summary>
	/// Defines the runtime primitive type whose symbol is AmpDoubleValue. Its operations come from
	/// ListOperationClosure and its coerce function is CDbl.
	/// </summary>
	[Serializable]
	public class RecordTypeConstructor : TypeConstructor
	{
		public static Flowable Define( SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable( functor, new RecordTypeConstructor(env, globals));
		}
		public override void execbody( Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod( SymbolCatalog.SetOriginalType, new ListOperationClosure(0, env, globals));
				env.defineMethod( SymbolCatalog.GetStr, new ListOperationClosure(1, env, globals));
				env.defineMethod( SymbolCatalog.Lprint, new ListOperationClosure(2, env, globals));
				env.defineMethod( SymbolCatalog.ToResult, new ListOperationClosure(3, env, globals));
			}
			env.defineVariable( SymbolCatalog.OriginalType, Compound.nil);
			env.defineVariable( SymbolCatalog.CoerceFunction, UpgradeAtoms.CDblFunctionName);
			return;
		}
		public override Flowable match( Compound exp, Environment env, Globals globals)
		{
			Frame ans = PairFrame.nil;
			if (exp == Compound.nil)
			{
				return ans;
			}
			return KStream.theEmptyStream;
		}

		public RecordTypeConstructor(Environment e, Globals g) : base( SymbolCatalog.AmpDoubleValue)
		{
			env = e;
			globals = g;
			type = SymbolCatalog.VbPrimitiveType;
			e.defineVariable( SymbolCatalog.VbPrimitiveType, this);
		}
	}
	/// <summary>
	/// Operation closures that name the Double type. They are registered by VectorTypeConstructor.
	/// </summary>
	[Serializable]
	public class RecordOperationClosure : ClosureAtom
	{
		public Flowable ToResultBody( Environment env, Globals globals)
		{
			return env.lookupVariable( SymbolCatalog.DoubleKeyword).apply(Compound.nil, null, globals);
		}
		public Flowable LprintBody( Environment env, Globals globals)
		{
			// Lprint always gives the VB type name, whatever GenerateCsharp holds.
			return UpgradeAtoms.DoubleTypeName;
		}
		public Flowable GetStrBody( Environment env, Globals globals)
		{
			if (env.lookupVariable( SymbolCatalog.GenerateCsharp).getHead() != Globals.FALSE)
			{
				return UpgradeAtoms.DoubleLowerTypeName;
			}
			return UpgradeAtoms.DoubleTypeName;
		}
		public Flowable SetOriginalTypeMatch( Compound exp, Environment env, Globals globals)
		{
			Frame ans = PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				ans = ans.addBinding( new Binding( SymbolCatalog.NewType, exp.car));
				return ans;
			}
			return KStream.theEmptyStream;
		}
		public Flowable SetOriginalTypeBody( Environment env, Globals globals)
		{
			return env.setVariable( SymbolCatalog.OriginalType, env.lookupVariable( SymbolCatalog.NewType));
		}

		public int closureid = 0;

		public RecordOperationClosure(int cid, Environment env, Globals globals) : base( env)
		{
			closureid = cid;
		}
		public override Flowable apply( Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			Flowable argsret = null;
			switch( closureid)
			{
				case 3:
					if (args == Compound.nil)
					{
						argsret = PairFrame.nil;
						ret = ToResultBody( env.adjoin((Frame)argsret.getHead()), globals);
					}
					else
					{
						argsret = KStream.theEmptyStream;
					}
					break;
				case 2:
					if (args == Compound.nil)
					{
						argsret = PairFrame.nil;
						ret = LprintBody( env.adjoin((Frame)argsret.getHead()), globals);
					}
					else
					{
						argsret = KStream.theEmptyStream;
					}
					break;
				case 1:
					if (args == Compound.nil)
					{
						argsret = PairFrame.nil;
						ret = GetStrBody( env.adjoin((Frame)argsret.getHead()), globals);
					}
					else
					{
						argsret = KStream.theEmptyStream;
					}
					break;
				case 0:
					argsret = SetOriginalTypeMatch( args, env, globals);
					if (argsret != KStream.theEmptyStream)
					{
						ret = SetOriginalTypeBody( env.adjoin((Frame)argsret.getHead()), globals);
					}
					break;
				default:
					break;
			}
			if (argsret == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.Callxoperator)
				{
					ret = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
							ret = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return ret;
		}

		public override ClosureAtom getcopy( Environment env)
		{
			return new RecordOperationClosure( closureid, env, null);
		}
	}

	/// <summary>
	/// Defines the runtime primitive type whose symbol is AmpDouble. Its operations come from
	/// RecordOperationClosure and its coerce function is CDbl.
	/// </summary>
	[Serializable]
	public class VectorTypeConstructor : TypeConstructor
	{
		public static Flowable Define( SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable( functor, new VectorTypeConstructor(env, globals));
		}
		public override void execbody( Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod( SymbolCatalog.SetOriginalType, new RecordOperationClosure(0, env, globals));
				env.defineMethod( SymbolCatalog.GetStr, new RecordOperationClosure(1, env, globals));
				env.defineMethod( SymbolCatalog.Lprint, new RecordOperationClosure(2, env, globals));
				env.defineMethod( SymbolCatalog.ToResult, new RecordOperationClosure(3, env, globals));
			}
			env.defineVariable( SymbolCatalog.OriginalType, Compound.nil);
			env.defineVariable( SymbolCatalog.CoerceFunction, UpgradeAtoms.CDblFunctionName);
			return;
		}
		public override Flowable match( Compound exp, Environment env, Globals globals)
		{
			Frame ans = PairFrame.nil;
			if (exp == Compound.nil)
			{
				return ans;
			}
			return KStream.theEmptyStream;
		}

		public VectorTypeConstructor(Environment e, Globals g) : base( SymbolCatalog.AmpDouble)
		{
			env = e;
			globals = g;
			type = SymbolCatalog.VbPrimitiveType;
			e.defineVariable( SymbolCatalog.VbPrimitiveType, this);
		}
	}
	/// <summary>
	/// Operation closures for the Single type. The C# spelling is float. They are registered by
	/// StringTypeConstructor.
	/// </summary>
	[Serializable]
	public class VectorOperationClosure : ClosureAtom
	{
		public Flowable ToResultBody( Environment env, Globals globals)
		{
			return env.lookupVariable( SymbolCatalog.SingleKeyword).apply(Compound.nil, null, globals);
		}
		public Flowable LprintBody( Environment env, Globals globals)
		{
			return UpgradeAtoms.SingleTypeName;
		}
		public Flowable GetStrBody( Environment env, Globals globals)
		{
			if (env.lookupVariable( SymbolCatalog.GenerateCsharp).getHead() != Globals.FALSE)
			{
				// When C# is generated, Single maps to the float keyword rather than a same-named
				// type.
				return UpgradeAtoms.FloatLowerTypeName;
			}
			return UpgradeAtoms.SingleTypeName;
		}
		public Flowable SetOriginalTypeMatch( Compound exp, Environment env, Globals globals)
		{
			Frame ans = PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				ans = ans.addBinding( new Binding( SymbolCatalog.NewType, exp.car));
				return ans;
			}
			return KStream.theEmptyStream;
		}
		public Flowable SetOriginalTypeBody( Environment env, Globals globals)
		{
			return env.setVariable( SymbolCatalog.OriginalType, env.lookupVariable( SymbolCatalog.NewType));
		}

		public int closureid = 0;

		public VectorOperationClosure(int cid, Environment env, Globals globals) : base( env)
		{
			closureid = cid;
		}
		public override Flowable apply( Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			Flowable argsret = null;
			switch( closureid)
			{
				case 3:
					if (args == Compound.nil)
					{
						argsret = PairFrame.nil;
						ret = ToResultBody( env.adjoin((Frame)argsret.getHead()), globals);
					}
					else
					{
						argsret = KStream.theEmptyStream;
					}
					break;
				case 2:
					if (args == Compound.nil)
					{
						argsret = PairFrame.nil;
						ret = LprintBody( env.adjoin((Frame)argsret.getHead()), globals);
					}
					else
					{
						argsret = KStream.theEmptyStream;
					}
					break;
				case 1:
					if (args == Compound.nil)
					{
						argsret = PairFrame.nil;
						ret = GetStrBody( env.adjoin((Frame)argsret.getHead()), globals);
					}
					else
					{
						argsret = KStream.theEmptyStream;
					}
					break;
				case 0:
					argsret = SetOriginalTypeMatch( args, env, globals);
					if (argsret != KStream.theEmptyStream)
					{
						ret = SetOriginalTypeBody( env.adjoin((Frame)argsret.getHead()), globals);
					}
					break;
				default:
					break;
			}
			if (argsret == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.Callxoperator)
				{
					ret = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
							ret = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return ret;
		}

		public override ClosureAtom getcopy( Environment env)
		{
			return new VectorOperationClosure( closureid, env, null);
		}
	}

#if DUPLICATE_COPY // a second class named StringTypeConstructor (for AmpSingle); it clashes with the one in VBUpgrade.cs, which is built
	/// <summary>
	/// Defines the runtime primitive type whose symbol is AmpSingle. Its operations come from
	/// VectorOperationClosure and its coerce function is CSng.
	/// </summary>
	[Serializable]
	public class StringTypeConstructor : TypeConstructor
	{
		public static Flowable Define( SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable( functor, new StringTypeConstructor(env, globals));
		}
		public override void execbody( Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod( SymbolCatalog.SetOriginalType, new VectorOperationClosure(0, env, globals));
				env.defineMethod( SymbolCatalog.GetStr, new VectorOperationClosure(1, env, globals));
				env.defineMethod( SymbolCatalog.Lprint, new VectorOperationClosure(2, env, globals));
				env.defineMethod( SymbolCatalog.ToResult, new VectorOperationClosure(3, env, globals));
			}
			env.defineVariable( SymbolCatalog.OriginalType, Compound.nil);
			// CSng matches the Single target, so the generated conversion keeps single precision.
			env.defineVariable( SymbolCatalog.CoerceFunction, UpgradeAtoms.CSngFunctionName);
			return;
		}
		public override Flowable match( Compound exp, Environment env, Globals globals)
		{
			Frame ans = PairFrame.nil;
			if (exp == Compound.nil)
			{
				return ans;
			}
			return KStream.theEmptyStream;
		}

		public StringTypeConstructor(Environment e, Globals g) : base( SymbolCatalog.AmpSingle)
		{
			env = e;
			globals = g;
			type = SymbolCatalog.VbPrimitiveType;
			e.defineVariable( SymbolCatalog.VbPrimitiveType, this);
		}
	}
#endif
}
