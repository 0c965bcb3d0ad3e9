/*
 * Runs one of four bodies chosen by closureid, after matching the argument list; each body runs in
 * the captured env adjoined with the matched frame. Ids 0 and 2 take one argument and copy it into
 * Module or ChangeInterface. Ids 1 and 3 take no arguments and work on shared variables such as
 * Item, Id, Self, Result and Info. Id 1 builds NewType with AmpTypeDot and copies Self's Info onto
 * it. Id 3 builds Result with AmpType and, unless Self is already being reduced, fills in its dot
 * left side, info, complete name and original type. ReducingTypeDotExpression is saved, set to
 * Self and restored around that reduction, so it marks the expression in progress.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq
{
	[Serializable()]
	public class LoopClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Body for id 3. It defines Result as AmpType applied to the OriginalName of Id, and
		/// forces the define before Result is read. The reduction below then works on that Result
		/// through its setters, and the same Result is what gets returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAmpType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.Result, env.lookupVariable(SymbolCatalog.AmpType).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.OriginalName,env.lookupVariable(SymbolCatalog.Id)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			// The reduction runs only when IsEqual of ReducingTypeDotExpression and Self yields
			// FALSE. ReduceTypeDotLeftSide holds the marker at Self while SetTypeDotLeftSide and
			// GetInfo run. So an EvaluateAmpType call for the same Self that starts in that window
			// skips the reduction and just returns Result.
			if(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.ReducingTypeDotExpression).crossCons(env.lookupVariable(SymbolCatalog.Self).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				ReduceTypeDotLeftSide(env, globals).forceAllSolutions();
			}
			return env.lookupVariable(SymbolCatalog.Result);
		}
		/// <summary>
		/// Updates Result in a fixed order: dot left side, cache info, complete name, then original
		/// type. It returns SetOriginalType's answer.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceTypeDotLeftSide(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.TempReducingTypeDotExpression, env.lookupVariable(SymbolCatalog.ReducingTypeDotExpression))).forceAllSolutions();
			env.setVariable(SymbolCatalog.ReducingTypeDotExpression, env.lookupVariable(SymbolCatalog.Self)).forceAllSolutions();
			// Sets Result's dot left side to the type that IdToType yields for Item.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.SetTypeDotLeftSide,env.lookupVariable(SymbolCatalog.Result)).apply(env.lookupVariable(SymbolCatalog.IdToType).apply(env.lookupVariable(SymbolCatalog.Item).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// Asks the SymbolTableCache's GetInfo about Result. The answer is forced but not kept
			// here.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetInfo,env.lookupVariable(SymbolCatalog.SymbolTableCache)).apply(env.lookupVariable(SymbolCatalog.Result).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// Restores the saved marker before the last steps. Next, SetCompleteName is called
			// with CompleteName only when IsNull of Self's Info yields FALSE; otherwise nil is
			// produced.
			env.setVariable(SymbolCatalog.ReducingTypeDotExpression, env.lookupVariable(SymbolCatalog.TempReducingTypeDotExpression)).forceAllSolutions();
			(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolCatalog.IsNull).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.Info,env.lookupVariable(SymbolCatalog.Self)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil:Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.SetCompleteName,env.lookupVariable(SymbolCatalog.Result)).apply(env.lookupVariable(SymbolCatalog.CompleteName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			// Copies OriginalType onto Result. EvaluateAmpType forces this answer but returns
			// Result instead.
			return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.SetOriginalType,env.lookupVariable(SymbolCatalog.Result)).apply(env.lookupVariable(SymbolCatalog.OriginalType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Matcher for id 2. It takes exactly one argument and binds it to Value, so (v) gives
		/// Value = v. An empty list or (a b) gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChangeInterfaceArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame unificationFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				unificationFrame = unificationFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Value, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return unificationFrame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for id 2. It assigns the matched Value to ChangeInterface and returns setVariable's
		/// answer.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetChangeInterface(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.setVariable(SymbolCatalog.ChangeInterface, env.lookupVariable(SymbolCatalog.Value));
		}
		/// <summary>
		/// Body for id 1. It defines NewType as AmpTypeDot of Item and Id and forces the define
		/// before SetInfo reads it. It then copies Self's Info onto NewType and returns NewType.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildNewType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.NewType, env.lookupVariable(SymbolCatalog.AmpTypeDot).apply(env.lookupVariable(SymbolCatalog.Item).crossCons(env.lookupVariable(SymbolCatalog.Id).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.SetInfo,env.lookupVariable(SymbolCatalog.NewType)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.Info,env.lookupVariable(SymbolCatalog.Self)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.NewType);
		}
		/// <summary>
		/// Matcher for id 0. It takes exactly one argument and binds it to NewModuleName; any other
		/// length gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModuleArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame unificationFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				unificationFrame = unificationFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NewModuleName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return unificationFrame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for id 0. It assigns NewModuleName to Module and returns setVariable's answer.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetModule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.setVariable(SymbolCatalog.Module, env.lookupVariable(SymbolCatalog.NewModuleName));
		}
		/// <summary>
		/// Picks the body that apply runs. Only 0 to 3 have a case, and getcopy carries the value
		/// over to copies.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Globals is not kept; only the captured environment goes to the base constructor.
		/// </summary>
		public LoopClosureAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):
			base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Ids 3 and 1 match only an empty argument list, using the empty PairFrame.nil frame. Ids
		/// 2 and 0 use their matchers. A match runs the body in env adjoined with the matched
		/// frame, and a mismatch leaves bindings as theEmptyStream for the check below.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
			switch (closureid)
			{
				case 3: 
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = EvaluateAmpType(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()), globals);
					}
					else
					{
						bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;					
				case 2: 
					bindings = MatchChangeInterfaceArgs(args, env, globals);
					if (bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = SetChangeInterface(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()), globals);
					}
					break;					
				case 1: 
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = BuildNewType(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()), globals);
					}
					else
					{
						bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;					
				case 0: 
					bindings = MatchModuleArgs(args, env, globals);
					if (bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = SetModule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()), globals);
					}
					break;
			}
			// A mismatch yields theEmptyStream when exp is Callxoperator and returns exp when it
			// is any other symbol. Anything else throws OutOfTheLanguageException.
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
		/// A copy keeps closureid and captures the given environment. Null is passed for globals,
		/// which the constructor does not keep.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new LoopClosureAtom(closureid, env, null);
		}
	}

}
