/*
 * Checks condition values that have already been reduced to constants, and fills an environment
 * with prelude bindings before starting the program. Seven checking methods share one body. A
 * symbolic argument raises UnknownErrorException, Globals.FALSE comes back as Globals.FALSE, and
 * any other value passes through unchanged. Six expanding methods use the same symbolic check, but
 * on Globals.FALSE they call an expand function taken from the environment and chain its results
 * into a GenericInternalFunction numbered 0, 2, 4, 6, 8 or 10. DefinePreludeAndRun forces each
 * prelude definition in turn and then applies the entry point.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq
{
	public partial class ScriptFile: Zenletia.Kablok.Runtime.utils.FileBase
	{
		/// <summary>
		/// Returns a value equal to its input for every non-symbolic argument: Globals.FALSE yields
		/// Globals.FALSE, and any other constant comes back as the same object.
		/// TestConstantCondition, PickConstantBranch, SelectConstantBranch,
		/// ResolveConstantCondition, ConstantConditionGate and ReduceConstantTest repeat this body
		/// exactly, so a change in behaviour has to be made in each of them.
		/// </summary>
		public Flowable GuardConstantCondition(Sexp arg, Environment env, Globals globals)
		{
			// Symbolic input is rejected here, before any comparison, so the caller gets an
			// exception rather than a Flowable.
			if ((arg.symbolicP()))
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			
			// The test is the != operator against the shared Globals.FALSE instance, so a
			// false-like value that is a different object takes the pass-through path.
			if ((arg != Globals.FALSE))
			{
				
			}
			else
			{
				return Globals.FALSE;
			}
			
			return arg;
		}
		/// <summary>
		/// On Globals.FALSE, runs the expand function and continues with GenericInternalFunction
		/// index 10; any other constant is returned unchanged. ExpandSolutionsFor8, 6, 4, 2 and 0
		/// differ from this method only in that index.
		/// </summary>
		public Flowable ExpandSolutionsFor10(Sexp arg, Environment env, Globals globals)
		{
			if ((arg.symbolicP()))
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			
			if ((arg == Globals.FALSE))
			{
				// Trace: the value bound to ExpandArgumentName is consed onto nil to form a
				// one-element argument list. The function bound to ExpandFunctionName is wrapped
				// by MUtils.the_sexecuting under ExpandCallName and applied with a null second
				// argument. Each result is flat-mapped through GenericInternalFunction(this, 10,
				// ...), which captures env and globals so the continuation runs against the same
				// environment. Both names are looked up at call time, so they must already be
				// bound in env.
				return MUtils.the_sexecuting(PreludeNames.ExpandCallName, env.lookupVariable(PreludeNames.ExpandFunctionName)).apply(env.lookupVariable(PreludeNames.ExpandArgumentName).crossCons(Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 10, new object[]{env, globals}));
			}
			else
			{
				
			}
			
			// Reached for every non-symbolic value other than Globals.FALSE.
			return arg;
		}
		/// <summary>
		/// Same body as GuardConstantCondition.
		/// </summary>
		public Flowable TestConstantCondition(Sexp arg, Environment env, Globals globals)
		{
			if ((arg.symbolicP()))
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			
			if ((arg != Globals.FALSE))
			{
				
			}
			else
			{
				return Globals.FALSE;
			}
			
			return arg;
		}
		/// <summary>
		/// Same as ExpandSolutionsFor10, with continuation index 8.
		/// </summary>
		public Flowable ExpandSolutionsFor8(Sexp arg, Environment env, Globals globals)
		{
			if ((arg.symbolicP()))
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			
			if ((arg == Globals.FALSE))
			{
				return MUtils.the_sexecuting(PreludeNames.ExpandCallName, env.lookupVariable(PreludeNames.ExpandFunctionName)).apply(env.lookupVariable(PreludeNames.ExpandArgumentName).crossCons(Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 8, new object[]{env, globals}));
			}
			else
			{
				
			}
			
			return arg;
		}
		public Flowable PickConstantBranch(Sexp arg, Environment env, Globals globals)
		{
			if ((arg.symbolicP()))
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			
			if ((arg != Globals.FALSE))
			{
				
			}
			else
			{
				return Globals.FALSE;
			}
			
			return arg;
		}
		/// <summary>
		/// Same as ExpandSolutionsFor10, with continuation index 6.
		/// </summary>
		public Flowable ExpandSolutionsFor6(Sexp arg, Environment env, Globals globals)
		{
			if ((arg.symbolicP()))
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			
			if ((arg == Globals.FALSE))
			{
				return MUtils.the_sexecuting(PreludeNames.ExpandCallName, env.lookupVariable(PreludeNames.ExpandFunctionName)).apply(env.lookupVariable(PreludeNames.ExpandArgumentName).crossCons(Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 6, new object[]{env, globals}));
			}
			else
			{
				
			}
			
			return arg;
		}
		public Flowable SelectConstantBranch(Sexp arg, Environment env, Globals globals)
		{
			if ((arg.symbolicP()))
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			
			if ((arg != Globals.FALSE))
			{
				
			}
			else
			{
				return Globals.FALSE;
			}
			
			return arg;
		}
		/// <summary>
		/// Same as ExpandSolutionsFor10, with continuation index 4.
		/// </summary>
		public Flowable ExpandSolutionsFor4(Sexp arg, Environment env, Globals globals)
		{
			if ((arg.symbolicP()))
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			
			if ((arg == Globals.FALSE))
			{
				return MUtils.the_sexecuting(PreludeNames.ExpandCallName, env.lookupVariable(PreludeNames.ExpandFunctionName)).apply(env.lookupVariable(PreludeNames.ExpandArgumentName).crossCons(Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 4, new object[]{env, globals}));
			}
			else
			{
				
			}
			
			return arg;
		}
		public Flowable ResolveConstantCondition(Sexp arg, Environment env, Globals globals)
		{
			if ((arg.symbolicP()))
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			
			if ((arg != Globals.FALSE))
			{
				
			}
			else
			{
				return Globals.FALSE;
			}
			
			return arg;
		}
		/// <summary>
		/// Same as ExpandSolutionsFor10, with continuation index 2.
		/// </summary>
		public Flowable ExpandSolutionsFor2(Sexp arg, Environment env, Globals globals)
		{
			if ((arg.symbolicP()))
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			
			if ((arg == Globals.FALSE))
			{
				return MUtils.the_sexecuting(PreludeNames.ExpandCallName, env.lookupVariable(PreludeNames.ExpandFunctionName)).apply(env.lookupVariable(PreludeNames.ExpandArgumentName).crossCons(Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 2, new object[]{env, globals}));
			}
			else
			{
				
			}
			
			return arg;
		}
		public Flowable ConstantConditionGate(Sexp arg, Environment env, Globals globals)
		{
			if ((arg.symbolicP()))
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			
			if ((arg != Globals.FALSE))
			{
				
			}
			else
			{
				return Globals.FALSE;
			}
			
			return arg;
		}
		/// <summary>
		/// Same as ExpandSolutionsFor10, with continuation index 0.
		/// </summary>
		public Flowable ExpandSolutionsFor0(Sexp arg, Environment env, Globals globals)
		{
			if ((arg.symbolicP()))
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			
			if ((arg == Globals.FALSE))
			{
				return MUtils.the_sexecuting(PreludeNames.ExpandCallName, env.lookupVariable(PreludeNames.ExpandFunctionName)).apply(env.lookupVariable(PreludeNames.ExpandArgumentName).crossCons(Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{env, globals}));
			}
			else
			{
				
			}
			
			return arg;
		}
		public Flowable ReduceConstantTest(Sexp arg, Environment env, Globals globals)
		{
			if ((arg.symbolicP()))
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			
			if ((arg != Globals.FALSE))
			{
				
			}
			else
			{
				return Globals.FALSE;
			}
			
			return arg;
		}
		/// <summary>
		/// Builds the prelude in env, then starts the program by applying the value bound to
		/// EntryPointName to an empty argument list.
		/// </summary>
		public Flowable DefinePreludeAndRun(Environment env, Globals globals)
		{
			// Each bare Compound.nil.forceAllSolutions() call forces the empty list and is tied to
			// no binding. These calls are interleaved with the define steps below, so the relative
			// order of the define calls has to be kept when this block is edited.
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			// Each defineVariable result is forced at once, so the binding exists in env before
			// the next step and before the entry-point lookup.
			env.defineVariable(PreludeNames.EmptyStringName, SstabConstantMappings.EmptyStringKey).forceAllSolutions();
			Compound.nil.forceAllSolutions();
			// ExpressionCheckName is defined twice, first with closure index 0 and then with index
			// 1. Which binding later lookups see depends on how defineVariable handles a repeated
			// name.
			env.defineVariable(PreludeNames.ExpressionCheckName, new ExpressionCheckClosure(0, env, globals)).forceAllSolutions();
			env.defineVariable(PreludeNames.ExpressionCheckName, new ExpressionCheckClosure(1, env, globals)).forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			// The lookup runs only after every definition above has been forced, so the entry
			// point is resolved in an environment that already holds the prelude bindings. Its
			// Flowable is returned unforced for the caller to consume.
			return env.lookupVariable(PreludeNames.EntryPointName).apply(Compound.nil, null, globals);
		}
	}
}
