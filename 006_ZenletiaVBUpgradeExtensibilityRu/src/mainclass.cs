/*
 * Runs a rule program in an interpreter. Main turns command-line strings into an argument list.
 * mainmethod sets up the interpreter environment once, loads three rule sets into it, then runs
 * the bound rule matcher on the bound rule input. Each match result goes back through ifmethod,
 * where label 86 runs DefineAppendFunction and label 85 yields TRUE. globals and env are shared
 * between calls: they are created only when both are null, so a later call reuses the same
 * bindings. InitializeEnvironment runs after the rule sets are loaded and before matching.
 */
#pragma warning disable
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
namespace  Zenletia.VBUpgrade.ExtensibilityRules{
	 [Serializable]
	public class mainclass : MainBase {
		public override Flowable mainmethod(SegmentAtom arguments) {
			// True only when both globals and env are null; the arguments are bound only on this
			// first set-up, so later calls keep the first call's arguments.
			if(!(globals != null || env != null)){
				globals=new Globals();
				globals.reinitializeKablok();
				env=globals.THE_USER_ENVIRONMENT;
				env.addBinding(new Binding (Symbols.TheArguments,arguments));
			}
			// Rule sets load in this order, each adding bindings to the same env and globals,
			// before InitializeEnvironment reads MainFunction from env.
			new RuleDefinitions().initialize(env,globals);
			new RecordsetBinding().initialize(env,globals);
			new SqlErrorRuleFile().initialize(env,globals);
			InitializeEnvironment(env,globals).forceAllSolutions();
			// The rule input is wrapped as a one-element list before the matcher is applied. Every
			// solution is then fed to ifinternalfunction carrying labels 86 and 85, which ifmethod
			// below dispatches on, and all solutions are forced eagerly.
			return MUtils.the_sexecuting(Symbols.RuleSymbol,env.lookupVariable(Symbols.RuleMatcher)
				).apply(env.lookupVariable(Symbols.RuleInput)
				.crossCons(Compound.nil)

				,(Flowable)null,globals)
				
				.flatmap(new ifinternalfunction(86,85,this,env,globals)).forceAllSolutions();
		}
		/// <summary>
		/// Appends a fresh pair list to Accumulated, passes the result through MainFunction and
		/// stores it back, then binds AppendFunction.
		/// </summary>
		public Flowable DefineAppendFunction(Environment env,Globals globals) {
			 Environment targetEnvironment = env;
			 SymbolAtom accumulatedSymbol = Symbols.Accumulated;
			 Flowable mainFunction = env.lookupVariable(Symbols.MainFunction);
			 Flowable accumulated = env.lookupVariable(Symbols.Accumulated);
			 Flowable listBuilder = env.lookupVariable(Symbols.ListBuilder);
			 Compound pairList;
			 // The two-element pair list is built once and cached in Constants.PairList, so later
			 // calls reuse the same list object.
			 if(Constants.PairList != null) {
				 pairList = Constants.PairList;
			 } else {
				 pairList = new Compound(Constants.PairElement, new Compound(Constants.PairElement, (Compound)Compound.nil));
				 Constants.PairList = pairList;
			 }
			// Accumulated becomes MainFunction applied to (Accumulated ++ (ListBuilder applied to
			// pairList)). Forcing makes the assignment happen before AppendFunction is defined.
			targetEnvironment.setVariable(accumulatedSymbol,
			 mainFunction.apply(
			 accumulated
				.crossAppend(listBuilder
				.apply(pairList,
				(Flowable)null,globals)
				.crossCons(Compound.nil)),(Flowable)null,globals)).forceAllSolutions();
				return   env.defineVariable(Symbols.AppendFunction,new LabeledFunction(3,env, globals));
		}
		/// <summary>
		/// Binds SharedValue and WrapperFunction in env, then returns the unforced result of
		/// calling MainFunction with no arguments, which mainmethod forces.
		/// </summary>
		public Flowable InitializeEnvironment(Environment env,Globals globals) {
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((env.defineVariable(Symbols.SharedValue,
			((Flowable)
			Constants.SharedValue
			)))).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((env.defineVariable(Symbols.WrapperFunction,
			((Flowable)new LabeledFunction(0,env, globals))))).forceAllSolutions();
			((env.defineVariable(Symbols.WrapperFunction,
			((Flowable)new LabeledFunction(1,env, globals))))).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			((Compound.nil)).forceAllSolutions();
			// MainFunction is called with the empty list as its argument list.
			return (
			env.lookupVariable(Symbols.MainFunction)
			.apply(((Compound)Compound.nil),(Flowable)null,globals));
		}
		/// <summary>
		/// Maps a branch label to its computation. Any label other than 85 or 86 returns null.
		/// </summary>
		public override Flowable ifmethod(int label,Environment env ,Globals globals) {
			Flowable computation=null;
			switch(label) {
				 case 85: computation = Globals.TRUE;
				 break;case 86: computation = DefineAppendFunction(env,globals);
				 break;}
			return computation;
		}
		/// <summary>
		/// Always returns 0, whatever the rule run produced.
		/// </summary>
		public static int Main(string[] args){
			Compound builtArgs=Compound.nil;
			for(int i = 0;i<args.Length;i++) {
				builtArgs=new Compound(new StringAtom(args[i]),builtArgs);
			}
			// Consing in loop order yields the arguments reversed, so reversing restores the
			// order: args ["a","b"] builds (b a), which becomes (a b).
			builtArgs=builtArgs.reverse();
			new mainclass().mainmethod(new SegmentAtom(builtArgs,(Compound)Compound.nil));
			return 0;
		}
	}
}
