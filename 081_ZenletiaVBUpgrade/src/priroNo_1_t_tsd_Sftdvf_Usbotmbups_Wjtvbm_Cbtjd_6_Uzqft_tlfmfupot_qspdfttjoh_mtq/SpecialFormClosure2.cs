/*
 * A serializable closure whose closureid picks one of three procedures run by apply. Id 0 takes
 * one argument, binds it as LibraryName and, when it equals AspTypeLibraryName, calls
 * ProcessAxSkeletonException for two fixed name pairs. Id 1 takes two arguments, binds them as
 * SkeletonName and FileName, sets up module-level variables for that skeleton, adds it to the
 * global processing list, then restores the saved values. Id 2 takes one argument, binds it as
 * ClassName, records a type map and runs LoadAxSkeletonsExceptions with the class flags raised.
 * Each binder returns a frame for apply to adjoin to the inherited environment, or
 * KStream.theEmptyStream when the arguments do not fit. All state is shared through interpreter
 * variables that are looked up and set in that environment, so the order of the assignments
 * matters.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.VBUpgrade;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh_mtq
{	[Serializable()]
	public class SpecialFormClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Matches the argument list of the id 2 form. It succeeds only for a list of exactly one
		/// element, which is bound as ClassName in a new frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame temp_cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Fails on an empty list, and on a list whose tail is not nil, that is, two or more
			// arguments; both cases use reference comparison with Compound.nil.
			if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Returning the empty stream is the "no match" signal that apply checks for.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				// The argument is bound as it stands, without being evaluated. Nothing in this
				// class looks ClassName up; it is only visible to code that reads the adjoined
				// environment.
				temp_cframe = temp_cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ClassName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)));
				return temp_cframe;
			}
		}
		/// <summary>
		/// Body of the id 2 form. Each step's result is forced with forceAllSolutions before the
		/// next step starts, so the calls run in the written order.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolNames.UpgradeSupportType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			// The type map is recorded before the flags are raised, so it is written while both
			// flags still hold their earlier values.
			RunMatchLoop(env, globals).forceAllSolutions();
			// Both flags are TRUE only while LoadAxSkeletonsExceptions runs. DefiningAClass is
			// lowered first, and LoadingRenamedClass is lowered last.
			env.setVariable(SymbolNames.LoadingRenamedClass, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
			env.setVariable(SymbolNames.DefiningAClass, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
			// Called with an empty argument list, so anything it reads comes from the environment,
			// including the flags set just above.
			env.lookupVariable(SymbolNames.LoadAxSkeletonsExceptions).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
			env.setVariable(SymbolNames.DefiningAClass, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
			// LoadingRenamedClass is reset to FALSE on exit, after it was set TRUE for the load,
			// so the flag ends up FALSE as the last step.
			return env.setVariable(SymbolNames.LoadingRenamedClass, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
		}
		/// <summary>
		/// Records a type map for one module and returns the result of the PpinfoPutTypeMap call.
		/// It works like a match with ordered clauses: the first clause that yields a frame wins,
		/// and its frame is adjoined before its call is built.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunMatchLoop(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Asks GetActiveXToInstrinsicAllSources for an entry under CurrentModuleName and keeps
			// only the head of the result. That value decides which clause matches.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr1 = env.lookupVariable(SymbolNames.GetActiveXToInstrinsicAllSources).apply(env.lookupVariable(SymbolNames.CurrentModuleName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_cframe;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame temp_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// First clause: matches only when the lookup gave Compound.nil. It adds no bindings.
			if (! ((object) (temp_cframe = CheckEmptyExpression(expr1, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ( (object) temp_cframe.getHead() ));
				// Arguments, in order: CurrentModuleName, StandardTypeOptions of
				// CurrentModuleName, the PpinfoConstructor value, and StringAppend of ProjectName,
				// DotSeparator and CurrentModuleName. So with no source entry, the module
				// describes itself under its own name.
				return env.lookupVariable(SymbolNames.PpinfoPutTypeMap).apply(env.lookupVariable(SymbolNames.CurrentModuleName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolNames.StandardTypeOptions).apply(env.lookupVariable(SymbolNames.CurrentModuleName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolNames.PpinfoConstructor).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolNames.StringAppend).apply(env.lookupVariable(SymbolNames.ProjectName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ActiveXTypeAtoms.DotSeparator ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolNames.CurrentModuleName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			// Second clause: AddSolutionBinding binds whatever the lookup returned as NewName.
			if (! ((object) (temp_cframe = AddSolutionBinding(expr1, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ( (object) temp_cframe.getHead() ));
				// Same call as the first clause, except that NewName takes the place of
				// CurrentModuleName in the type options and in the appended name. For example,
				// with module M and lookup result N, the arguments are M, StandardTypeOptions(N),
				// PpinfoConstructor and ProjectName, DotSeparator, N joined. The first argument
				// stays M.
				return env.lookupVariable(SymbolNames.PpinfoPutTypeMap).apply(env.lookupVariable(SymbolNames.CurrentModuleName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolNames.StandardTypeOptions).apply(env.lookupVariable(SymbolNames.NewName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolNames.PpinfoConstructor).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolNames.StringAppend).apply(env.lookupVariable(SymbolNames.ProjectName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ActiveXTypeAtoms.DotSeparator ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolNames.NewName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			// Fallback when neither clause yielded a frame. It adjoins the empty PairFrame.nil
			// frame and repeats the first clause's call.
			temp_cframe = temp_frame;
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ( (object) temp_cframe.getHead() ));
			return env.lookupVariable(SymbolNames.PpinfoPutTypeMap).apply(env.lookupVariable(SymbolNames.CurrentModuleName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolNames.StandardTypeOptions).apply(env.lookupVariable(SymbolNames.CurrentModuleName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolNames.PpinfoConstructor).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolNames.StringAppend).apply(env.lookupVariable(SymbolNames.ProjectName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ActiveXTypeAtoms.DotSeparator ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolNames.CurrentModuleName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Pattern helper that binds NewName to expr in the given frame. env and globals are not
		/// used.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSolutionBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.NewName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) expr));
			return cframe;
		}
		/// <summary>
		/// Pattern helper: returns cframe unchanged when expr is the Compound.nil object, and
		/// otherwise returns the empty stream to mean no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// This is a reference comparison, so only the nil object itself matches, not some
			// other value that is equal to it.
			if (! ((object) expr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Matches the argument list of the id 1 form. A list of exactly two elements binds the
		/// first as SkeletonName and the second as FileName. Any other length gives the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame temp_cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2)
			{
				// The bindings are added in argument order, walking the list with car and cdr.
				temp_cframe = temp_cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.SkeletonName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)));
				exp = exp.cdr;
				temp_cframe = temp_cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.FileName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)));
				exp = exp.cdr;
				return temp_cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of the id 1 form. It saves the current module-level variables, installs fresh
		/// values for the skeleton's module, registers that module and records its events, then
		/// puts the saved values back. Restoring runs only if every earlier step returns normally.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetupEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// CurrentClassEvents receives a new Segment, and this value is not put back at the
			// end.
			env.setVariable(SymbolNames.CurrentClassEvents, env.lookupVariable(SymbolNames.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolNames.OldTypesToBeProcessed, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolNames.OldModuleName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			// LibraryTmpTable serves as the save slot for ModuleTmpTable, and it is cleared again
			// when the method finishes.
			env.setVariable(SymbolNames.LibraryTmpTable, env.lookupVariable(SymbolNames.ModuleTmpTable)).forceAllSolutions();
			// This reads OldTypesToBeProcessed, which was defined as nil just above, so the set
			// replaces that nil.
			env.setVariable(SymbolNames.OldTypesToBeProcessed, env.lookupVariable(SymbolNames.LocalTypesToBeProcessed)).forceAllSolutions();
			env.setVariable(SymbolNames.OldModuleName, env.lookupVariable(SymbolNames.CurrentModuleName)).forceAllSolutions();
			// A new MultipleHashtable for this module. The argument list holding FALSE is built on
			// first use and cached in ActiveXTypeAtoms.ReservedCompound9, so later calls reuse the
			// same list object.
			env.setVariable(SymbolNames.ModuleTmpTable, env.lookupVariable(SymbolNames.MultipleHashtable).apply( ActiveXTypeAtoms.ReservedCompound9 ?? ( ActiveXTypeAtoms.ReservedCompound9 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			// A fresh segment, so types collected for this module start empty.
			env.setVariable(SymbolNames.LocalTypesToBeProcessed, env.lookupVariable(SymbolNames.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			// The event table reuses the same cached FALSE argument list as the table above.
			env.setVariable(SymbolNames.CurrentModuleEventDefinition, env.lookupVariable(SymbolNames.MultipleHashtable).apply( ActiveXTypeAtoms.ReservedCompound9 ?? ( ActiveXTypeAtoms.ReservedCompound9 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolNames.ModuleName, env.lookupVariable(SymbolNames.SkeletonName))).forceAllSolutions();
			// Qualified module name: StringAppend of CurrentLibraryName, DotSeparator and
			// ModuleName, where ModuleName is the SkeletonName bound from the first argument. For
			// example, library L and skeleton S give L, DotSeparator and S joined.
			env.setVariable(SymbolNames.CurrentModuleName, env.lookupVariable(SymbolNames.StringAppend).apply(env.lookupVariable(SymbolNames.CurrentLibraryName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ActiveXTypeAtoms.DotSeparator ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolNames.ModuleName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			// Resets the per-module flags before the skeleton is evaluated.
			env.setVariable(SymbolNames.ProcessingAGlobalClass, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
			env.setVariable(SymbolNames.HasCurrentModuleDeftypes, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
			env.setVariable(SymbolNames.UserEventsDefined, env.lookupVariable(SymbolNames.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			// Runs SkeletonEvalClassException with the skeleton name while the new module's
			// variables are in place.
			env.lookupVariable(SymbolNames.SkeletonEvalClassException).apply(env.lookupVariable(SymbolNames.SkeletonName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
			// Prepends an Epair of CurrentModuleName, a keyword and this module's
			// LocalTypesToBeProcessed to GlobalTypesToBeProcessed. The keyword is LibraryKeyword
			// when the head of ProcessingActiveX is any value other than FALSE, and UserKeyword
			// otherwise. The next statement stores GlobalClassKey as TRUE in ModuleTmpTable only
			// if ProcessingAGlobalClass is not FALSE at that point, after the
			// SkeletonEvalClassException call.
			env.setVariable(SymbolNames.GlobalTypesToBeProcessed, env.lookupVariable(SymbolNames.ConsSegment).apply(env.lookupVariable(SymbolNames.Epair).apply(env.lookupVariable(SymbolNames.CurrentModuleName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ( ((object) env.lookupVariable(SymbolNames.ProcessingActiveX).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ) ? ActiveXTypeAtoms.LibraryKeyword : ActiveXTypeAtoms.UserKeyword ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolNames.LocalTypesToBeProcessed).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolNames.GlobalTypesToBeProcessed).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			(((object) env.lookupVariable(SymbolNames.ProcessingAGlobalClass).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ) ? Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolNames.Put, env.lookupVariable(SymbolNames.ModuleTmpTable)).apply( ActiveXTypeAtoms.ReservedCompound8 ?? ( ActiveXTypeAtoms.ReservedCompound8 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ActiveXTypeAtoms.GlobalClassKey, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) ), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals) : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
			((((( (object) Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolNames.IsEmpty, env.lookupVariable(SymbolNames.CurrentModuleEventDefinition)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE ) as Zenletia.Kablok.Runtime.evaluator.streams.Flowable ).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ) ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : env.lookupVariable(SymbolNames.PuthashMultiple).apply(env.lookupVariable(SymbolNames.StringAppend).apply(env.lookupVariable(SymbolNames.CurrentModuleName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ActiveXTypeAtoms.EventsKey ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolNames.CurrentModuleName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolNames.UserTypes).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolNames.CurrentModuleEventDefinition).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolNames.TmpType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			// Before this point, the event table has been stored with PuthashMultiple only when
			// IsEmpty reports that it is not empty. It is stored under CurrentModuleName joined
			// with EventsKey, together with the module name, UserTypes and the table. From here
			// on, the saved values are put back in place.
			env.setVariable(SymbolNames.LocalTypesToBeProcessed, env.lookupVariable(SymbolNames.OldTypesToBeProcessed)).forceAllSolutions();
			env.setVariable(SymbolNames.CurrentModuleName, env.lookupVariable(SymbolNames.OldModuleName)).forceAllSolutions();
			// CurrentSubName is not saved earlier, so it is reset to DefaultSubName rather than to
			// its earlier value.
			env.setVariable(SymbolNames.CurrentSubName, env.lookupVariable(SymbolNames.DefaultSubName)).forceAllSolutions();
			// ModuleTmpTable must be restored before LibraryTmpTable is cleared, because the saved
			// table is read from LibraryTmpTable.
			env.setVariable(SymbolNames.ModuleTmpTable, env.lookupVariable(SymbolNames.LibraryTmpTable)).forceAllSolutions();
			// The method returns whatever setVariable returns for this final assignment.
			return env.setVariable(SymbolNames.LibraryTmpTable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		}
		/// <summary>
		/// Matches the argument list of the id 0 form. It succeeds only for exactly one argument,
		/// which is bound as LibraryName. An empty list, or a list with more than one element,
		/// gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame temp_cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				temp_cframe = temp_cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.LibraryName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)));
				return temp_cframe;
			}
		}
		/// <summary>
		/// Body of the id 0 form, which passes straight through to EvaluateClauses.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateClauses(env, globals);
		}
		/// <summary>
		/// A two-clause match on the LibraryName value. When it equals AspTypeLibraryName,
		/// ApplyDefaultCall runs and its result is returned. Any other value falls through to a
		/// catch-all clause that returns Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the looked-up value is matched.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(SymbolNames.LibraryName).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_cframe;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame temp_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The first clause adjoins its frame, which holds no bindings, before making the call.
			if (! ((object) (temp_cframe = CheckKeywordMatch(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ( (object) temp_cframe.getHead() ));
				return ApplyDefaultCall(env, globals);
			}
			// The catch-all clause binds the value as Else, but that frame is not adjoined. The
			// clause only decides that nil is returned.
			if (! ((object) (temp_cframe = AddFailureBinding(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else
			{
				// Reached only if the catch-all clause also yields the empty stream. In that case
				// the exception is thrown with ActiveXTypeAtoms.MatchCaseFlag as its value.
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ActiveXTypeAtoms.MatchCaseFlag);
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddFailureBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Else, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) expr));
			return cframe;
		}
		/// <summary>
		/// Registers two fixed pairs with ProcessAxSkeletonException, one with the ASP error names
		/// and one with the browser type names. The result of the second call is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyDefaultCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The argument list is built once and cached in ReservedCompound2. The first call's
			// result is forced and then discarded.
			env.lookupVariable(SymbolNames.ProcessAxSkeletonException).apply(ActiveXTypeAtoms.ReservedCompound2 ?? ( ActiveXTypeAtoms.ReservedCompound2 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ActiveXTypeAtoms.AspErrorName, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ActiveXTypeAtoms.AspErrorTypeName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) ), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
			// The browser pair is cached in ReservedCompound1 in the same way.
			return env.lookupVariable(SymbolNames.ProcessAxSkeletonException).apply(ActiveXTypeAtoms.ReservedCompound1 ?? ( ActiveXTypeAtoms.ReservedCompound1 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ActiveXTypeAtoms.BrowserTypeName, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ActiveXTypeAtoms.BrowserTypeTypeName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) ), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Pattern helper: returns cframe when expr equals AspTypeLibraryName, and otherwise
		/// returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckKeywordMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Uses equalp rather than reference comparison, so a distinct object holding an equal
			// value also matches.
			if (! expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ActiveXTypeAtoms.AspTypeLibraryName))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Selects which of the three forms apply runs. Only 0, 1 and 2 have a case.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored. The environment is passed to the ClosureAtom base,
		/// and apply reads it through the inherited env.
		/// </summary>
		public SpecialFormClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Dispatches on closureid. The chosen binder checks args, and on success its frame is
		/// adjoined to the inherited environment, the matching body runs, and the body's result is
		/// returned. exp is used only when the arguments do not fit.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_atom = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_cframe = null;
			// For a closureid outside 0 to 2, no case runs and temp_cframe stays null. The
			// empty-stream check below is then false, and null is returned.
			switch (closureid)
			{
				// One argument, bound as ClassName, goes to ExecuteBody.
				case 2: 
					temp_cframe = BindSingleOperand(args, env, globals);
                    if (!((object) temp_cframe == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        temp_atom = ExecuteBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ( (object) temp_cframe.getHead() )), globals);
                    }
                    break;
                // Two arguments, bound as SkeletonName and FileName, go to SetupEnvironment.
                case 1: 
					temp_cframe = BindTwoOperands(args, env, globals);
                    if (!((object) temp_cframe == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        temp_atom = SetupEnvironment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ( (object) temp_cframe.getHead() )), globals);
                    }
                    break;
                // One argument, bound as LibraryName, goes to EvaluateBody.
                case 0: 
					temp_cframe = BindSingleExpression(args, env, globals);
                    if (!((object) temp_cframe == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        temp_atom = EvaluateBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ( (object) temp_cframe.getHead() )), globals);
                    }
                    break;
            }
            // The arguments did not fit the chosen form.
            if (((object) temp_cframe == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                // A reference comparison with CallXOperator. In that case the empty stream is
                // passed on to the caller as a no-match result.
                if ((object) exp == (object) SymbolNames.CallXOperator)
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    // A symbol is returned unchanged rather than reported as an error.
                    return exp;
                }
                else
                {
                    // Any other exp, including null, leads to this exception, which carries exp as
                    // its value.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			// Holds the body's result, or null when no case ran.
			return temp_atom;
        }
        /// <summary>
        /// Makes a closure with the same closureid bound to the given environment. The null globals
        /// argument is ignored by the constructor.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh_mtq.SpecialFormClosure2(this.closureid, env, null);
        }
    }
}
