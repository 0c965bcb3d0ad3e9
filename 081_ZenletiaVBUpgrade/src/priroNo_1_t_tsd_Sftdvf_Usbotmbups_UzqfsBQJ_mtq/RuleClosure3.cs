/*
 * Runs the steps for one file through a set of closures, each picked by closureid. Closure 1 binds
 * a file name, reports progress, and runs closure 2 under TryCatch with closure 3 as the handler.
 * Closure 2 calls ProcessFileCaught, closure 3 logs an error, and closure 4 returns its one
 * argument. Closure 0 checks its argument with IsString and then runs DefineRuleSet to set up
 * typer state. Each apply matches the argument list to a fixed arity, builds a Frame of bindings,
 * and runs the body in the closure's environment extended by that frame.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq
{
	[Serializable]
	public class RuleClosure3:ClosureAtom {
		/// <summary>
		/// Succeeds only when exp holds exactly one element, binding it to SymbolX; otherwise it
		/// returns the empty stream, which apply treats as a failed match.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals){
			Frame matchresult
			= PairFrame.nil;
			// The negated test means a non-empty list whose cdr is nil, so (a) matches while ()
			// and (a b) do not.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil  ))
			{
				matchresult = matchresult.addBinding(new Binding(SymbolCatalog.SymbolX,(Flowable)exp.car));
				return matchresult;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Returns the value that BindFirstArgument bound, so closure 4 hands back its single
		/// argument unchanged.
		/// </summary>
		public Flowable GetBoundValue(Environment env, Globals globals){
			
			return(
			env.lookupVariable(SymbolCatalog.SymbolX)
			);
		}

		/// <summary>
		/// Works like BindFirstArgument but binds the one argument to FileName, which ExecuteQuery
		/// and the closures it creates read later.
		/// </summary>
		public Flowable BindSecondArgument(Compound exp, Environment env, Globals globals){
			Frame matchresult
			= PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil  ))
			{
				matchresult = matchresult.addBinding(new Binding(SymbolCatalog.FileName,(Flowable)exp.car));
				return matchresult;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Calls NotifyFileProgress with FileName, an empty string and TwoInteger. It then runs the
		/// guarded work and reports again with ThreeInteger, so the second report follows the
		/// TryCatch whether or not the work failed.
		/// </summary>
		public Flowable ExecuteQuery(Environment env, Globals globals){
			
			env.lookupVariable(SymbolCatalog.NotifyFileProgress).apply(env.lookupVariable(SymbolCatalog.FileName).crossCons(((Sexp)TyperConstants.EmptyString).crossCons(((Sexp)TyperConstants.TwoInteger).crossCons((Flowable)Compound.nil))) ,	null /* (Flowable) tailPosition */ ,globals).forceAllSolutions();
			// Closures 2 and 3 are built over env, which already holds the FileName binding, so
			// QueryAll can look FileName up when TryCatch calls closure 2 with no arguments.
			env.lookupVariable(SymbolCatalog.TryCatch).apply(
			new RuleClosure3(2, env, globals).crossCons(
				new RuleClosure3(3, env, globals).crossCons((Flowable)Compound.nil))
			
			 ,		null /* (Flowable) tailPosition */ ,globals).forceAllSolutions();
			
			// This last notification is returned without being forced, so the caller decides how
			// far its solutions are run.
			return env.lookupVariable(SymbolCatalog.NotifyFileProgress).apply(env.lookupVariable(SymbolCatalog.FileName).crossCons(((Sexp)TyperConstants.EmptyString).crossCons(((Sexp)TyperConstants.ThreeInteger).crossCons((Flowable)Compound.nil))) ,	null /* (Flowable) tailPosition */ ,globals);
		}

		/// <summary>
		/// Needs exactly two arguments. The first is bound to ExceptionMessage and the second to
		/// StackTrace, which fits the argument pair that closure 3 gets as a TryCatch handler.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals){
			Frame matchresult
			= PairFrame.nil;
			if (exp.Length() == 2)
			{
				matchresult = matchresult.addBinding(new Binding(SymbolCatalog.ExceptionMessage,(Flowable)exp.car));
				exp = exp.cdr;
				matchresult = matchresult.addBinding(new Binding(SymbolCatalog.StackTrace,(Flowable)exp.car));
				exp = exp.cdr;
				return matchresult;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Builds a message with StringAppend from ProcessFileErrorMessage and CurrentModuleName.
		/// It logs it at VbLogLevelError and returns nil whatever the log call yields.
		/// </summary>
		public Flowable RunSolutions(Environment env, Globals globals){
			
			env.lookupVariable(SymbolCatalog.LogMessage).apply(
			env.lookupVariable(SymbolCatalog.StringAppend).apply(((Sexp)TyperConstants.ProcessFileErrorMessage).crossCons(
				env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons((Flowable)Compound.nil)) ,	null /* (Flowable) tailPosition */ ,globals).crossCons(env.lookupVariable(SymbolCatalog.VbLogLevelError).crossCons((Flowable)Compound.nil)) ,	null /* (Flowable) tailPosition */ ,globals).forceAllSolutions();
			
			return Compound.nil;
		}

		/// <summary>
		/// Body of closure 2: applies ProcessFileCaught to the FileName captured from closure 1's
		/// environment and returns that result.
		/// </summary>
		public Flowable QueryAll(Environment env, Globals globals){
			
			return(
			env.lookupVariable(SymbolCatalog.ProcessFileCaught).apply(
			env.lookupVariable(SymbolCatalog.FileName).crossCons((Flowable)Compound.nil)
			
			 ,		null /* (Flowable) tailPosition */ ,globals)
			);
		}

		/// <summary>
		/// Accepts exactly one argument, binds it to File through AddPatternBinding, and passes the
		/// frame to ProcessMatch for the IsString guard.
		/// </summary>
		public Flowable MatchPattern(Compound exp, Environment env, Globals globals){
			Frame matchresult
			= PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil  ))
			{
				return ProcessMatch(AddPatternBinding(exp.car, matchresult, env, globals), env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Turns the guard's outcome into frames. An empty stream fails, and one value keeps the
		/// frame unless it is FALSE. A stream of several values is flatmapped with label 0 of call,
		/// which yields the frame once for each non-FALSE value.
		/// </summary>
		public Flowable ProcessMatch(Flowable matchresult, Environment env, Globals globals){
			Flowable result;
			if (matchresult == KStream.theEmptyStream  )
				return KStream.theEmptyStream;
			
			result = null;
			result = ApplyRuleBody(env.adjoin((Frame)matchresult), globals);
			if (result == KStream.theEmptyStream  )
				result = KStream.theEmptyStream;
			
			else if (result.isSingletonStream() )
			{
				if (result != Globals.FALSE  )
					result = matchresult;
				else
					result = KStream.theEmptyStream;
			}
			else
				result = result.flatmap(new GenericInternalFunction(this, 0, new Object[]{matchresult} ));
			
			return result;
		}

		/// <summary>
		/// Guard for closure 0: runs IsString on the File binding in an environment that holds the
		/// candidate frame.
		/// </summary>
		public Flowable ApplyRuleBody(Environment env, Globals globals){
			
			return(
			env.lookupVariable(SymbolCatalog.IsString).apply(env.lookupVariable(SymbolCatalog.File).crossCons((Flowable)Compound.nil) ,	null /* (Flowable) tailPosition */ ,globals)
			);
		}

		/// <summary>
		/// Adds a File binding for exp to cframe and returns the new frame, which MatchPattern then
		/// checks.
		/// </summary>
		public Flowable AddPatternBinding(Sexp exp, Frame cframe, Environment env, Globals globals){
			cframe = cframe.addBinding(new Binding(SymbolCatalog.File,(Flowable)exp));
			
			return cframe;
		}

		/// <summary>
		/// Sets up typer state for File in order. It records the file name, defines ModuleName from
		/// ResolveHead and sets it, and updates status. Then it moves scopes, registers the module
		/// globally, loads the module to get ModuleKind and sets migration globals. Each step
		/// before the last is forced so its effects are finished before the next step reads them.
		/// </summary>
		public Flowable DefineRuleSet(Environment env, Globals globals){
			
			env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.SetTyperCurrentFileName).apply(env.lookupVariable(SymbolCatalog.File).crossCons((Flowable)Compound.nil) ,	null /* (Flowable) tailPosition */ ,globals).crossCons(
				env.lookupVariable(SymbolCatalog.TyperEnv).crossCons((Flowable)Compound.nil)) ,	null /* (Flowable) tailPosition */ ,globals).forceAllSolutions();
			
			((Sexp)env.defineVariable(SymbolCatalog.ModuleName,ResolveHead(env, globals))).forceAllSolutions();
			// Uses the ModuleName that the line above defined in env from ResolveHead.
			env.lookupVariable(SymbolCatalog.Eval).apply(
			env.lookupVariable(SymbolCatalog.SetModuleName).apply(env.lookupVariable(SymbolCatalog.ModuleName).crossCons((Flowable)Compound.nil) ,	null /* (Flowable) tailPosition */ ,globals).crossCons(
				env.lookupVariable(SymbolCatalog.TyperEnv).crossCons((Flowable)Compound.nil)) ,	null /* (Flowable) tailPosition */ ,globals).forceAllSolutions();
			env.lookupVariable(SymbolCatalog.RsUpdateStatus).apply(
			env.lookupVariable(SymbolCatalog.IdsTypingMsg).crossCons(env.lookupVariable(SymbolCatalog.ModuleName).crossCons((Flowable)Compound.nil))
			
			 ,		null /* (Flowable) tailPosition */ ,globals).forceAllSolutions();
			
			// Builds an unevaluated Compound from the symbols and has Eval run it in TyperEnv, not
			// in this closure's own environment.
			env.lookupVariable(SymbolCatalog.Eval).apply(((Sexp)new Compound(SymbolCatalog.SetBang,
				new Compound(SymbolCatalog.TyperCurrentProcScope,
				new Compound(SymbolCatalog.TyperCurrentModuleScope,
				(Compound)Compound.nil)))).crossCons(
				env.lookupVariable(SymbolCatalog.TyperEnv).crossCons((Flowable)Compound.nil)) ,	null /* (Flowable) tailPosition */ ,globals).forceAllSolutions();
			
			env.lookupVariable(SymbolCatalog.Eval).apply(((Sexp)new Compound(SymbolCatalog.SetTyperCurrentModuleScopeModuleName,
				(Compound)Compound.nil)).crossCons(
				env.lookupVariable(SymbolCatalog.TyperEnv).crossCons((Flowable)Compound.nil)) ,	null /* (Flowable) tailPosition */ ,globals).forceAllSolutions();
			
			env.lookupVariable(SymbolCatalog.Eval).apply(((Sexp)new Compound(SymbolCatalog.UpdateScopeGlobalRef,
				new Compound(SymbolCatalog.ModuleNameGlobal,
				new Compound(SymbolCatalog.TyperProjectScope,
				new Compound(SymbolCatalog.TyperCurrentModuleScope,
				(Compound)Compound.nil))))).crossCons(
				env.lookupVariable(SymbolCatalog.TyperEnv).crossCons((Flowable)Compound.nil)) ,	null /* (Flowable) tailPosition */ ,globals).forceAllSolutions();
			
			((Sexp)env.defineVariable(SymbolCatalog.ModuleKind,env.lookupVariable(SymbolCatalog.Eval).apply(((Sexp)new Compound(SymbolCatalog.LoadModuleAndReturnKind,
				(Compound)Compound.nil)).crossCons(
				env.lookupVariable(SymbolCatalog.TyperEnv).crossCons((Flowable)Compound.nil)) ,	null /* (Flowable) tailPosition */ ,globals))).forceAllSolutions();
			// Uses ModuleKind, defined just above from what LoadModuleAndReturnKind evaluates to,
			// together with ModuleName.
			env.lookupVariable(SymbolCatalog.SetMigrationGlobalVars).apply(env.lookupVariable(SymbolCatalog.ModuleKind).crossCons(env.lookupVariable(SymbolCatalog.ModuleName).crossCons((Flowable)Compound.nil)) ,	null /* (Flowable) tailPosition */ ,globals).forceAllSolutions();
			env.lookupVariable(SymbolCatalog.Eval).apply(((Sexp)new Compound(SymbolCatalog.TyperRecordLocalCurrentModuleScope,
				(Compound)Compound.nil)).crossCons(
				env.lookupVariable(SymbolCatalog.TyperEnv).crossCons((Flowable)Compound.nil)) ,	null /* (Flowable) tailPosition */ ,globals).forceAllSolutions();
			// The three-element list of EmptyString is built only on first use and then cached in
			// TyperConstants.VariantCompound, so every later call shares that same list.
			return env.lookupVariable(SymbolCatalog.ResetTranslateFileVars).apply(TyperConstants.VariantCompound ?? (TyperConstants.VariantCompound = new Compound((Sexp)TyperConstants.EmptyString,
				new Compound((Sexp)TyperConstants.EmptyString,
				new Compound((Sexp)TyperConstants.EmptyString,
				(Compound)Compound.nil))))
			
			 ,		null /* (Flowable) tailPosition */ ,globals);
		}

		/// <summary>
		/// Picks the module name. It takes the head of GetHash over File and FileNames2, returns
		/// File when that head is nil, and otherwise returns the head through the SymbolX binding.
		/// </summary>
		public Flowable ResolveHead(Environment env, Globals globals){
			Sexp head;
			Flowable lookupresult
			= null;
			Frame matchresult
			= PairFrame.nil;
			// Only the head of the GetHash result is used; any further solutions are ignored.
			head = env.lookupVariable(SymbolCatalog.GetHash).apply(env.lookupVariable(SymbolCatalog.File).crossCons(
				env.lookupVariable(SymbolCatalog.FileNames2).crossCons((Flowable)Compound.nil)) ,	null /* (Flowable) tailPosition */ ,globals).getHead();
			// CheckEmptyExpression succeeds only for nil, so a nil hash entry leads back to File
			// itself.
			if ((lookupresult
			 = CheckEmptyExpression(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream  )
			{
				env = env.adjoin((Frame)lookupresult.getHead());
				return env.lookupVariable(SymbolCatalog.File);
			}
			else
				if ((lookupresult
				 = AddResultBinding(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream  )
			{
				// The head was not nil, so it is bound to SymbolX and returned as the name.
				env = env.adjoin((Frame)lookupresult.getHead());
				return env.lookupVariable(SymbolCatalog.SymbolX);
			}
			else
				throw new OutOfTheLanguageException((Flowable)TyperConstants.MatchCaseKeyword);
		}

		public Flowable AddResultBinding(Sexp expr, Frame cframe, Environment env, Globals globals){
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX,(Flowable)expr));
			
			return cframe;
		}

		/// <summary>
		/// Returns cframe unchanged when expr is nil, or the empty stream for any other value,
		/// acting as a match that binds nothing.
		/// </summary>
		public Flowable CheckEmptyExpression(Sexp expr, Frame cframe, Environment env, Globals globals){
			if (!(expr == Compound.nil) )
				return KStream.theEmptyStream;
			
			return cframe;
		}

		/// <summary>
		/// Continuation used by flatmap. Label 1 adjoins each frame and runs DefineRuleSet with the
		/// Globals in state[0]. Label 0 keeps the frame in state[0] for each non-FALSE guard value.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg){
			switch(label)
			{
				case 1:
					// The extended environment is stored in the static
					// InternalFunction.addjoinresult before use, so it is shared by all instances.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					return DefineRuleSet(InternalFunction.addjoinresult, (Globals)state[0]);
				case 0:
					if (arg != Globals.FALSE  )
						return (Flowable)state[0];
					
					return KStream.theEmptyStream;
			}
			// Any label other than 0 or 1 yields null.
			return null;
		}
		/// <summary>
		/// Selects the body that apply runs: 0 to 4 are handled, and any other value leaves apply
		/// returning null.
		/// </summary>
		public int closureid
		= 0;
		/// <summary>
		/// Only cid and env are kept; globals is not stored, so each call gets it again as a
		/// parameter.
		/// </summary>
		public RuleClosure3(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Matches args for the chosen closureid and runs its body in env adjoined with the head of
		/// the match frame. A failed match sets matchFrame to the empty stream and falls through to
		/// the check after the switch.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals){
			Flowable returnValue = null;
			Flowable matchFrame = null;
			
			switch(closureid)
			{
				case 3:
					
					if ((matchFrame = BindTwoArguments(args, env, globals)) != KStream.theEmptyStream  )
						returnValue = RunSolutions(env.adjoin((Frame)matchFrame.getHead()), globals);
					break;
				case 2:
					
					// Closure 2 takes no arguments, and it still adjoins the head of an empty
					// PairFrame so that its body runs in a child environment.
					if (args == Compound.nil  )
						returnValue = QueryAll(env.adjoin((Frame)(matchFrame = PairFrame.nil).getHead()), globals);
					else
						matchFrame = KStream.theEmptyStream;
					break;
				case 4:
					
					if ((matchFrame = BindFirstArgument(args, env, globals)) != KStream.theEmptyStream  )
						returnValue = GetBoundValue(env.adjoin((Frame)matchFrame.getHead()), globals);
					break;
				case 1:
					
					if ((matchFrame = BindSecondArgument(args, env, globals)) != KStream.theEmptyStream  )
					{
						returnValue = ExecuteQuery(env.adjoin((Frame)matchFrame.getHead()), globals);
					}
					break;
				case 0:
					
					if ((matchFrame = MatchPattern(args, env, globals)) != KStream.theEmptyStream  )
					{
						// With CallXOperator as exp, DefineRuleSet runs lazily for each frame by
						// flatmap; otherwise it runs once on the first frame.
						if (exp != SymbolCatalog.CallXOperator  )
							returnValue = DefineRuleSet(env.adjoin((Frame)matchFrame.getHead()), globals);
						else
							returnValue = matchFrame.flatmap(new GenericInternalFunction(this, 1, new Object[]{globals} ));
					}
					break;
			}
			
			
			// On a failed match, CallXOperator gets the empty stream and any other SymbolAtom exp
			// is returned itself. Every other exp throws OutOfTheLanguageException.
			if ((matchFrame) == KStream.theEmptyStream  )
			{
				if (exp == SymbolCatalog.CallXOperator  )
					returnValue = KStream.theEmptyStream;
				else
					if (exp is SymbolAtom  )
					returnValue = exp;
				else
					throw new OutOfTheLanguageException(exp);
			}
			return returnValue;
		}

		/// <summary>
		/// The copy keeps closureid but uses the given environment, so its bodies resolve variables
		/// there.
		/// </summary>
		public override ClosureAtom getcopy(Environment env){
			
			return(
			new RuleClosure3(closureid, env, null)
			);
		}
	}
}
