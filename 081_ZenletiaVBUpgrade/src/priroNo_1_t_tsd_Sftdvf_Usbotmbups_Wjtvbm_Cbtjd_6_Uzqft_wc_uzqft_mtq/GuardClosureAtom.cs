/*
 * Runs one of four bodies chosen by closureid. Each call first matches the argument list, then
 * runs the body in the captured env adjoined with the matched frame. Ids 1 and 2 take no
 * arguments. Id 0 takes one argument, binds it to NewType and copies it into SymbolType. Id 3
 * takes one argument that must itself be nil, and returns nil. The bodies share variables such as
 * Result, Item, Id, Self and SymbolTableCache through the environment, and the cache supplies
 * complete names and dot-type symbols.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq
{
	[Serializable()]
	public class GuardClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Matcher for id 3. It succeeds only for a one-element list whose element is nil: (())
		/// gives an empty frame with no bindings. An empty list, (x) or (() y) give theEmptyStream,
		/// which apply treats as no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame unificationFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (exp.car == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return unificationFrame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnNil(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		/// <summary>
		/// Body for id 2. It asks the SymbolTableCache for the complete name of Self and defines it
		/// as Result. The define is forced with forceAllSolutions before the IsString check below
		/// reads Result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCompleteName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.Result, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCompleteName,env.lookupVariable(SymbolCatalog.SymbolTableCache)).apply(env.lookupVariable(SymbolCatalog.Self).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			// When IsString of Result yields FALSE, the name is rebuilt with StringAppend from
			// GetStr of Item, DotSeparatorText and GetStr of Id, in that order. For any other
			// IsString answer, Result is returned unchanged.
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolCatalog.IsString).apply(env.lookupVariable(SymbolCatalog.Result).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?env.lookupVariable(SymbolCatalog.StringAppend).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetStr,env.lookupVariable(SymbolCatalog.Item)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) UpgradeAtoms.DotSeparatorText).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetStr,env.lookupVariable(SymbolCatalog.Id)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals):env.lookupVariable(SymbolCatalog.Result);
		}
		/// <summary>
		/// Body for id 1. It gets the type symbol for Item from the SymbolTableCache, then passes
		/// that symbol, Id and TRUE, in that order, to the cache's GetDotType and returns its
		/// answer.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetDotTypeSymbol(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetDotType,env.lookupVariable(SymbolCatalog.SymbolTableCache)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetTypeSymbol,env.lookupVariable(SymbolCatalog.SymbolTableCache)).apply(env.lookupVariable(SymbolCatalog.Item).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Id).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		/// <summary>
		/// Matcher for id 0. It accepts exactly one argument and binds it to NewType, so (t) gives
		/// a frame with NewType = t. An empty list, or a list of two or more, gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame unificationFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				unificationFrame = unificationFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NewType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return unificationFrame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for id 0. It assigns the matched NewType to SymbolType with setVariable and returns
		/// setVariable's answer.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetSymbolType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.setVariable(SymbolCatalog.SymbolType, env.lookupVariable(SymbolCatalog.NewType));
		}
		/// <summary>
		/// Picks the body that apply runs. Only 0 to 3 have a case, and getcopy carries the value
		/// over to copies.
		/// </summary>
		public int closureid = 0;
		public GuardClosureAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):
			base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Each case sets bindings to a frame on a match or to theEmptyStream on a mismatch. On a
		/// match the frame is taken back with getHead and adjoined to env, so the body sees its
		/// parameter through that frame.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
			switch (closureid)
			{
				case 3: 
					bindings = MatchEmptyArgs(args, env, globals);
					if (bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = ReturnNil(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()), globals);
					}
					break;					
				case 2: 
					// Ids 2 and 1 match only an empty argument list, using the empty PairFrame.nil
					// as their frame. Any argument at all makes them fail.
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = BuildCompleteName(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()), globals);
					}
					else
					{
						bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;					
				case 1: 
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = GetDotTypeSymbol(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()), globals);
					}
					else
					{
						bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;					
				case 0: 
					bindings = MatchSymbolTypeArgs(args, env, globals);
					if (bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = SetSymbolType(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()), globals);
					}
					break;
			}
			// On a mismatch the outcome depends on exp. For Callxoperator the call yields
			// theEmptyStream, any other symbol is returned as it is, and anything else raises
			// OutOfTheLanguageException.
			if (bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.Callxoperator)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					result = exp;
				}
				else 
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}

		/// <summary>
		/// A copy keeps closureid but captures the given environment. Null is passed for globals,
		/// which the constructor does not keep.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new GuardClosureAtom(closureid, env, null);
		}
	}

}
