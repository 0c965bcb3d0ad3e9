/*
 * Defines four type constructors and their closure classes, each constructor registering its
 * closures as methods of the environment it sets up. When a constructor's execbody runs on an
 * environment that is not yet initialised, it binds method symbols such as GetStr and ToRes to
 * closures that each carry a numeric closureid. A later call reaches the closure's apply, which
 * switches on that id, checks the argument list, and runs the matching body method in env adjoined
 * with the match frame. The three zero-argument closure classes differ only in the symbol their
 * ToResBody calls, while ProcedureClosure adds a one-argument SetType and a GetTypeSymbol lookup.
 * A rejected argument list falls through to a shared check on exp that returns theEmptyStream,
 * returns the symbol, or throws.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using VbKeywordAtoms = Zenletia.VBUpgrade.TransformationAtoms.VbKeywordAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq
{
	/// <summary>
	/// Serves both the GetStr and ToRes methods that ForkTypeConstructor.execbody registers.
	/// closureid picks the body: 0 runs GetStrBody and 1 runs ToResBody.
	/// </summary>
	[global::System.Serializable()]
	 public class ForkClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Calls whatever env binds to VbSymbols.Segment, with an empty argument list and a null
		/// exp, and returns its result. The lookup runs on every call and is not cached.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ToResBody(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			return env.lookupVariable(VbSymbols.Segment).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		/// <summary>
		/// Body for closureid 0. It ignores env and globals and returns the shared
		/// VbKeywordAtoms.EmptyString atom.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetStrBody(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			return VbKeywordAtoms.EmptyString;
		}
		/// <summary>
		/// Chooses the body that apply runs. The constructor sets it and getcopy carries it over,
		/// so a copy keeps its behaviour.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// globals is accepted but not stored, and only env goes to the ClosureAtom base, so
		/// getcopy can pass null for it.
		/// </summary>
		public ForkClosure(int cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{

			closureid = cid;
		}
		/// <summary>
		/// args must be Compound.nil by reference for either body to run. A non-empty argument list
		/// sets tmp to theEmptyStream, and the check after the switch then decides the result. exp
		/// is only read on that failure path.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable retValue = null;
			var tmp = default(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			switch (closureid)
			{
				case 1:
					 if((ReferenceEquals(args, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
					{
						// Zero-argument methods bind no parameters, so the match frame is
						// PairFrame.nil, and its head is adjoined to env before the body runs. tmp
						// also keeps this value, which tells the later check that the match
						// succeeded.
						tmp = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						retValue = ToResBody(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead()), globals);
					}
					else
					{
						// Marks the mismatch. tmp stays theEmptyStream so the fallback below
						// handles it.
						tmp = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 0:
					 if((ReferenceEquals(args, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
					{
						tmp = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						retValue = GetStrBody(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead()), globals);
					}
					else
					{
						tmp = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			 // Fallback for a rejected argument list. Example: calling GetStr with one argument
			 // leaves tmp as theEmptyStream. If exp is Callxoperator, the caller gets
			 // theEmptyStream. If exp is any other SymbolAtom, that symbol is returned unchanged.
			 // Anything else raises OutOfTheLanguageException, including a null exp such as the
			 // body methods pass.
			 if((ReferenceEquals(tmp, global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				 // The comparison is by reference, so only the exact Callxoperator instance gets
				 // theEmptyStream back.
				 if((ReferenceEquals(exp, VbSymbols.Callxoperator)))
				{
					retValue = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if((exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
				{
					retValue = exp;
				}
				else
				{
					throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return retValue;
		}
		/// <summary>
		/// Creates a closure with the same closureid bound to a new environment. globals is null
		/// because the constructor does not keep it.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{

			return new ForkClosure(closureid, env, null);
		}
	}
	/// <summary>
	/// Sets up the Fork methods in an environment. When matched, it accepts only an empty argument
	/// list.
	/// </summary>
	[global::System.Serializable()]
	 public class ForkTypeConstructor : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// The new constructor binds itself to VbPrintItem in env during construction. Define then
		/// also binds functor to that same instance and returns the result of defineVariable.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			return env.defineVariable(functor, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new ForkTypeConstructor(env, globals))));
		}
		/// <summary>
		/// The IsInitialized guard keeps repeated execbody runs on one environment from registering
		/// the methods again. TypeKeyword, however, is defined on every run from a fresh
		/// zero-argument call to the AmpString binding, so AmpString must be resolvable from env
		/// first.
		/// </summary>
		public override void execbody(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			 if((env.IsInitialized() == false))
			{
				// These ids must match the switch in ForkClosure.apply, where 0 selects GetStrBody
				// and 1 selects ToResBody. Changing one side without the other swaps or disables
				// the bodies.
				env.defineMethod(VbSymbols.GetStr, new ForkClosure(0, env, globals));
				env.defineMethod(VbSymbols.ToRes, new ForkClosure(1, env, globals));
			}
			env.defineVariable(VbSymbols.TypeKeyword, env.lookupVariable(VbSymbols.AmpString).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals));
		}
		/// <summary>
		/// Succeeds only on the empty compound. Compound.nil yields the empty PairFrame.nil frame,
		/// and any other list yields theEmptyStream. env and globals are unused.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame retValue = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (ReferenceEquals(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return retValue;
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// base receives AmpNewLine, and each constructor class in this file passes its own symbol
		/// here. type and the VbPrintItem binding are the same for all four classes, so each of
		/// them writes its instance under the same name in e.
		/// </summary>
		public ForkTypeConstructor(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment e, global::Zenletia.Kablok.Runtime.evaluator.Globals g) : base(VbSymbols.AmpNewLine)
		{

			env = e;
			globals = g;
			type = VbSymbols.VbPrintItem;
			e.defineVariable(VbSymbols.VbPrintItem, this);
		}
	}
	/// <summary>
	/// Uses the same dispatch as ForkClosure and is registered by NotTypeConstructor. Only
	/// ToResBody differs: it calls the ColonSemiColon binding instead of Segment.
	/// </summary>
	[global::System.Serializable()]
	 public class NotClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Calls the ColonSemiColon binding with no arguments and a null exp, looked up on each
		/// call.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ToResBody(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			return env.lookupVariable(VbSymbols.ColonSemiColon).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetStrBody(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			return VbKeywordAtoms.EmptyString;
		}
		/// <summary>
		/// Set at construction to 0 for GetStr or 1 for ToRes, and kept by getcopy.
		/// </summary>
		public int closureid = 0;

		public NotClosure(int cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{

			closureid = cid;
		}
		/// <summary>
		/// Same argument rule and fallback as ForkClosure.apply. Only Compound.nil runs a body, and
		/// anything else goes to the Callxoperator, SymbolAtom or throw check on exp.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable retValue = null;
			var tmp = default(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			switch (closureid)
			{
				case 1:
					 if((ReferenceEquals(args, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
					{
						tmp = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						retValue = ToResBody(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead()), globals);
					}
					else
					{
						tmp = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 0:
					 if((ReferenceEquals(args, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
					{
						tmp = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						retValue = GetStrBody(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead()), globals);
					}
					else
					{
						tmp = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			 // Runs only when a case stored theEmptyStream in tmp. On success tmp holds
			 // PairFrame.nil and the body's result is returned as is.
			 if((ReferenceEquals(tmp, global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				 if((ReferenceEquals(exp, VbSymbols.Callxoperator)))
				{
					retValue = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if((exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
				{
					retValue = exp;
				}
				else
				{
					throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return retValue;
		}
		/// <summary>
		/// The copy keeps closureid and takes the given env. globals is passed as null since the
		/// constructor ignores it.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{

			return new NotClosure(closureid, env, null);
		}
	}
	/// <summary>
	/// Sets things up the same way as ForkTypeConstructor, but its closures are NotClosure
	/// instances and base receives AmpSemiColon.
	/// </summary>
	[global::System.Serializable()]
	 public class NotTypeConstructor : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		public static global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			return env.defineVariable(functor, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new NotTypeConstructor(env, globals))));
		}
		/// <summary>
		/// Registers GetStr as id 0 and ToRes as id 1 only on an uninitialised env. TypeKeyword is
		/// defined on every run from the AmpString call.
		/// </summary>
		public override void execbody(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			 if((env.IsInitialized() == false))
			{
				env.defineMethod(VbSymbols.GetStr, new NotClosure(0, env, globals));
				env.defineMethod(VbSymbols.ToRes, new NotClosure(1, env, globals));
			}
			env.defineVariable(VbSymbols.TypeKeyword, env.lookupVariable(VbSymbols.AmpString).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals));
		}
		/// <summary>
		/// Accepts only Compound.nil and returns PairFrame.nil for it. Any argument yields
		/// theEmptyStream.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame retValue = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (ReferenceEquals(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return retValue;
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds VbPrintItem in e to this instance, the same name the other constructors here use.
		/// </summary>
		public NotTypeConstructor(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment e, global::Zenletia.Kablok.Runtime.evaluator.Globals g) : base(VbSymbols.AmpSemiColon)
		{

			env = e;
			globals = g;
			type = VbSymbols.VbPrintItem;
			e.defineVariable(VbSymbols.VbPrintItem, this);
		}
	}
	/// <summary>
	/// Third variant of the zero-argument closure, registered by ListTypeConstructor. Its ToResBody
	/// calls the ColonComma binding.
	/// </summary>
	[global::System.Serializable()]
	 public class ListClosure3 : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ToResBody(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// Calls the ColonComma binding with an empty argument list and a null exp.
			return env.lookupVariable(VbSymbols.ColonComma).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetStrBody(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			return VbKeywordAtoms.EmptyString;
		}
		public int closureid = 0;

		public ListClosure3(int cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{

			closureid = cid;
		}
		/// <summary>
		/// Dispatches on closureid 0 or 1 with the same empty-argument check. On a mismatch, exp
		/// decides between theEmptyStream, returning the symbol, or OutOfTheLanguageException.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable retValue = null;
			var tmp = default(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			switch (closureid)
			{
				case 1:
					 if((ReferenceEquals(args, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
					{
						tmp = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						retValue = ToResBody(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead()), globals);
					}
					else
					{
						tmp = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 0:
					 if((ReferenceEquals(args, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
					{
						tmp = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						retValue = GetStrBody(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead()), globals);
					}
					else
					{
						tmp = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			 // Reached only after a case stored theEmptyStream in tmp, meaning the argument list
			 // was not empty.
			 if((ReferenceEquals(tmp, global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				 if((ReferenceEquals(exp, VbSymbols.Callxoperator)))
				{
					retValue = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if((exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
				{
					retValue = exp;
				}
				else
				{
					throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return retValue;
		}
		/// <summary>
		/// Keeps closureid and binds the copy to the given env.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{

			return new ListClosure3(closureid, env, null);
		}
	}
	/// <summary>
	/// Registers ListClosure3 methods and matches only an empty argument list. base receives
	/// AmpComma.
	/// </summary>
	[global::System.Serializable()]
	 public class ListTypeConstructor : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		public static global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			return env.defineVariable(functor, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new ListTypeConstructor(env, globals))));
		}
		/// <summary>
		/// Same guarded registration as the other zero-argument constructors. The methods are
		/// defined once per environment, and TypeKeyword is defined on every run.
		/// </summary>
		public override void execbody(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			 if((env.IsInitialized() == false))
			{
				env.defineMethod(VbSymbols.GetStr, new ListClosure3(0, env, globals));
				env.defineMethod(VbSymbols.ToRes, new ListClosure3(1, env, globals));
			}
			env.defineVariable(VbSymbols.TypeKeyword, env.lookupVariable(VbSymbols.AmpString).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals));
		}
		/// <summary>
		/// The empty compound gives PairFrame.nil, and any other list gives theEmptyStream.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame retValue = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (ReferenceEquals(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return retValue;
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Like the other constructors, it stores e and g and writes this instance under
		/// VbPrintItem in e.
		/// </summary>
		public ListTypeConstructor(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment e, global::Zenletia.Kablok.Runtime.evaluator.Globals g) : base(VbSymbols.AmpComma)
		{

			env = e;
			globals = g;
			type = VbSymbols.VbPrintItem;
			e.defineVariable(VbSymbols.VbPrintItem, this);
		}
	}
	/// <summary>
	/// Handles the four methods ProcedureTypeConstructor registers: id 0 GetStr, 1 GetTypeSymbol, 2
	/// SetType and 3 ToRes. Unlike the other closures, id 2 takes exactly one argument.
	/// </summary>
	[global::System.Serializable()]
	 public class ProcedureClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Uses crossCons to build an argument compound from the zero-argument AmpString result
		/// followed by the value bound to X, and applies the ForceType binding to it with a null
		/// exp. X must be resolvable from env.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ToResBody(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			return env.lookupVariable(VbSymbols.ForceType).apply(env.lookupVariable(VbSymbols.AmpString).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(VbSymbols.X).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Accepts exactly one argument, because the test rejects Compound.nil and any list whose
		/// cdr is not nil. For args (T) it returns PairFrame.nil extended with NewType bound to T.
		/// For () or (T U) it returns theEmptyStream. env and globals are unused.
		/// </summary>
		public  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSetType(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame retValue = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(ReferenceEquals(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(ReferenceEquals(exp.cdr, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
			{
				// The result of addBinding is kept, so the returned frame holds NewType. That name
				// must match the one SetTypeBody looks up.
				retValue = retValue.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.NewType, exp.car));
				return retValue;
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Expects NewType to be visible through the frame that apply adjoins. It stores that value
		/// under TypeKeyword via setVariable and returns setVariable's result as the method result.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetTypeBody(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			return env.setVariable(VbSymbols.TypeKeyword, env.lookupVariable(VbSymbols.NewType));
		}
		/// <summary>
		/// Gets a callable from MUtils.the_sexecuting for GetTypeSymbol and the current
		/// SymbolTableName value. It then applies that callable to a one-element argument built
		/// from X, with a null exp.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetTypeSymbolBody(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			return global::Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbols.GetTypeSymbol, env.lookupVariable(VbSymbols.SymbolTableName)).apply(env.lookupVariable(VbSymbols.X).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetStrBody(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			return VbKeywordAtoms.EmptyString;
		}
		public int closureid = 0;

		public ProcedureClosure(int cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{

			closureid = cid;
		}
		/// <summary>
		/// Cases 0, 1 and 3 require Compound.nil. Case 2 hands the check to MatchSetType, whose
		/// theEmptyStream result on failure both skips SetTypeBody and triggers the fallback below.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable retValue = null;
			var tmp = default(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			switch (closureid)
			{
				case 3:
					 if((ReferenceEquals(args, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
					{
						tmp = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						retValue = ToResBody(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead()), globals);
					}
					else
					{
						tmp = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 2:
					// On success tmp holds the frame that binds NewType, and its head is adjoined
					// to env for SetTypeBody.
					tmp = MatchSetType(args, env, globals);
					if ((!(ReferenceEquals(tmp, global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
					{
						retValue = SetTypeBody(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead()), globals);
					}
					break;
				case 1:
					 if((ReferenceEquals(args, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
					{
						tmp = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						retValue = GetTypeSymbolBody(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead()), globals);
					}
					else
					{
						tmp = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 0:
					 if((ReferenceEquals(args, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
					{
						tmp = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						retValue = GetStrBody(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead()), globals);
					}
					else
					{
						tmp = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			 // Shared by all four ids. Callxoperator yields theEmptyStream, another SymbolAtom exp
			 // is returned as is, and any other exp throws. Example: SetType called with two
			 // arguments and exp null throws.
			 if((ReferenceEquals(tmp, global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				 if((ReferenceEquals(exp, VbSymbols.Callxoperator)))
				{
					retValue = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if((exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
				{
					retValue = exp;
				}
				else
				{
					throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return retValue;
		}
		/// <summary>
		/// Keeps closureid so the copy runs the same body in the new env.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{

			return new ProcedureClosure(closureid, env, null);
		}
	}
	/// <summary>
	/// Registers four ProcedureClosure methods and starts TypeKeyword at NegativeOne. Its match
	/// binds the single argument to X.
	/// </summary>
	[global::System.Serializable()]
	 public class ProcedureTypeConstructor : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		public static global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			return env.defineVariable(functor, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new ProcedureTypeConstructor(env, globals))));
		}
		/// <summary>
		/// Unlike the other constructors, TypeKeyword starts as VbKeywordAtoms.NegativeOne rather
		/// than an AmpString call, and SetType can later replace it. Only the first run on an
		/// environment defines the methods, but every run calls defineVariable for TypeKeyword.
		/// </summary>
		public override void execbody(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			 if((env.IsInitialized() == false))
			{
				// These ids must match the cases in ProcedureClosure.apply, or a method name will
				// run the wrong body.
				env.defineMethod(VbSymbols.GetStr, new ProcedureClosure(0, env, globals));
				env.defineMethod(VbSymbols.GetTypeSymbol, new ProcedureClosure(1, env, globals));
				env.defineMethod(VbSymbols.SetType, new ProcedureClosure(2, env, globals));
				env.defineMethod(VbSymbols.ToRes, new ProcedureClosure(3, env, globals));
			}
			env.defineVariable(VbSymbols.TypeKeyword, VbKeywordAtoms.NegativeOne);
		}
		/// <summary>
		/// Uses the same one-argument rule as MatchSetType but binds X. Example: (v) gives a frame
		/// with X bound to v, while () or (a b) gives theEmptyStream.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame retValue = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(ReferenceEquals(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(ReferenceEquals(exp.cdr, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
			{
				retValue = retValue.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.X, exp.car));
				return retValue;
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// base receives AmpPrintItem. type and the VbPrintItem binding match the other
		/// constructors in this file.
		/// </summary>
		public ProcedureTypeConstructor(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment e, global::Zenletia.Kablok.Runtime.evaluator.Globals g) : base(VbSymbols.AmpPrintItem)
		{

			env = e;
			globals = g;
			type = VbSymbols.VbPrintItem;
			e.defineVariable(VbSymbols.VbPrintItem, this);
		}
	}
}
