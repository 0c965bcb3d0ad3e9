/*
 * Implements a set of closures, chosen by closureid, that load information for each project.
 * Closure 0 takes no arguments, stores the list from RetrieveAllProjectPpinfoPath in
 * ProjReferences and hands it with closure 1 to MapSegment. Closure 1 binds its single argument as
 * Prj and passes closures 2 and 3 to TryCatch: closure 2 runs the four Load calls on Prj and
 * closure 3 logs an error naming Prj. Closure 4 binds Prj and reads the classes and interfaces
 * info files when ProbeFile finds them. Each closure binds its arguments into a new frame over its
 * captured environment.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Constants = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_OfxJoefy_mtq.Constants;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsf_qspdfttjoh_jogp_mtq
{
[System.Serializable]
	public class KernelClosure : ClosureAtom
	{
		/// <summary>
		/// Succeeds only for a list of exactly one element, since the test passes when exp is
		/// non-empty and its tail is nil: (p) binds Prj to p, while () or (p q) give the empty
		/// stream.
		/// </summary>
		public Flowable ExtractSingleBindingFrame (Compound exp, Environment env, Globals globals)
		{
			Frame fr = PairFrame.nil;
			if (!((exp == Compound.nil) || exp.cdr != Compound.nil)) {
				fr = fr.addBinding (new Binding (Symbols.Prj, ((Flowable)exp.car)));
				return fr;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Defines FileInfoName from Prj and the classes suffix, then loads that file through the
		/// InterfacesManager's LoadClassesWithInterface only when the head of ProbeFile's result is
		/// not FALSE; a FALSE head yields TRUE and skips the load.
		/// </summary>
		public Flowable RunAssertionStep (Environment env, Globals globals)
		{
			(env.defineVariable (Symbols.FileInfoName, env.lookupVariable (Symbols.NewFileInfoName).apply (env.lookupVariable (Symbols.Prj).crossCons (Constants.ClassesInfoSuffix.crossCons ((Compound.nil))), (Flowable)null, globals))).forceAllSolutions ();
			((env.lookupVariable (Symbols.ProbeFile).apply (env.lookupVariable (Symbols.FileInfoName).crossCons ((Compound.nil)), (Flowable)null, globals)).getHead () == Globals.FALSE ? Globals.TRUE : MUtils.the_sexecuting (Symbols.LoadClassesWithInterface, env.lookupVariable (Symbols.InterfacesManager)).apply (env.lookupVariable (Symbols.LoadMultilingual).apply (env.lookupVariable (Symbols.FileInfoName).crossCons ((Compound.nil)), (Flowable)null, globals).crossCons ((Compound.nil)), (Flowable)null, globals)).forceAllSolutions ();
			// setVariable changes the binding defined above, so it must come after that define; it
			// points FileInfoName at the interfaces info file.
			env.setVariable (Symbols.FileInfoName, env.lookupVariable (Symbols.NewFileInfoName).apply (env.lookupVariable (Symbols.Prj).crossCons (Constants.InterfacesInfoSuffix.crossCons ((Compound.nil))), (Flowable)null, globals)).forceAllSolutions ();
			// Uses the same probe: a FALSE head returns TRUE, otherwise the loaded contents are
			// appended after InterfaceInfo and passed to IncludeValuesInTable, whose result is
			// returned.
			return (env.lookupVariable (Symbols.ProbeFile).apply (env.lookupVariable (Symbols.FileInfoName).crossCons ((Compound.nil)), (Flowable)null, globals)).getHead () == Globals.FALSE ? Globals.TRUE : env.lookupVariable (Symbols.IncludeValuesInTable).apply (MUtils.the_sexecuting (Symbols.InterfaceInfo, env.lookupVariable (Symbols.InterfacesManager)).crossCons (env.lookupVariable (Symbols.LoadMultilingual).apply (env.lookupVariable (Symbols.FileInfoName).crossCons ((Compound.nil)), (Flowable)null, globals).crossAppend ((Compound.nil))), (Flowable)null, globals);
		}
		/// <summary>
		/// ProjReferences is defined in the new frame first because the MapSegment call reads it
		/// back; closure 1 is created over this env and passed with the list.
		/// </summary>
		public Flowable InitializeState (Environment env, Globals globals)
		{
			(env.defineVariable (Symbols.ProjReferences, env.lookupVariable (Symbols.RetrieveAllProjectPpinfoPath).apply (Compound.nil, (Flowable)null, globals))).forceAllSolutions ();
			return env.lookupVariable (Symbols.MapSegment).apply ((new KernelClosure (1, env, globals)).crossCons (env.lookupVariable (Symbols.ProjReferences).crossCons ((Compound.nil))), (Flowable)null, globals);
		}
		/// <summary>
		/// Uses the same one-element test as ExtractSingleBindingFrame; closure 1 relies on it so
		/// that closures 2 and 3, built over the extended env, see this Prj.
		/// </summary>
		public Flowable ExtractSingleBinding (Compound exp, Environment env, Globals globals)
		{
			Frame fr = PairFrame.nil;
			if (!((exp == Compound.nil) || exp.cdr != Compound.nil)) {
				fr = fr.addBinding (new Binding (Symbols.Prj, ((Flowable)exp.car)));
				return fr;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Both closures capture this env, which already holds Prj, so the body and the handler
		/// refer to the same project.
		/// </summary>
		public Flowable RunPairedClosures (Environment env, Globals globals)
		{
			return env.lookupVariable (Symbols.TryCatch).apply ((new KernelClosure (2, env, globals)).crossCons ((new KernelClosure (3, env, globals)).crossCons ((Compound.nil))), (Flowable)null, globals);
		}
		/// <summary>
		/// Binds the arguments in order, message first and stack trace second; any length other
		/// than 2 gives the empty stream.
		/// </summary>
		public Flowable BindTwoArguments (Compound exp, Environment env, Globals globals)
		{
			Frame fr = PairFrame.nil;
			if ((((exp.Length () == (2)))?Globals.TRUE:Globals.FALSE) == Globals.TRUE) {
				fr = fr.addBinding (new Binding (Symbols.ExceptionMessage, ((Flowable)exp.car)));
				exp = exp.cdr;
				fr = fr.addBinding (new Binding (Symbols.StackTrace, ((Flowable)exp.car)));
				exp = exp.cdr;
				return fr;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Logs LoadErrorPrefix joined with Prj at VbLogLevelError; ExceptionMessage and StackTrace
		/// are bound but not read here.
		/// </summary>
		public Flowable AssertThenReturnNil (Environment env, Globals globals)
		{
			env.lookupVariable (Symbols.Logmessage).apply (env.lookupVariable (Symbols.StringAppend).apply (Constants.LoadErrorPrefix.crossCons (env.lookupVariable (Symbols.Prj).crossCons ((Compound.nil))), (Flowable)null, globals).crossCons (env.lookupVariable (Symbols.VbLogLevelError).crossCons ((Compound.nil))), (Flowable)null, globals).forceAllSolutions ();
			return Compound.nil;
		}
		/// <summary>
		/// The first three loads are forced in turn before the fourth call is made; only the result
		/// of LoadDuplicatedTypesInfo is returned.
		/// </summary>
		public Flowable RunThreeStepSequence (Environment env, Globals globals)
		{
			env.lookupVariable (Symbols.LoadSharedFilesInfo).apply (env.lookupVariable (Symbols.Prj).crossCons ((Compound.nil)), (Flowable)null, globals).forceAllSolutions ();
			env.lookupVariable (Symbols.LoadConstantsInfo).apply (env.lookupVariable (Symbols.Prj).crossCons ((Compound.nil)), (Flowable)null, globals).forceAllSolutions ();
			env.lookupVariable (Symbols.LoadArgumentsInfo).apply (env.lookupVariable (Symbols.Prj).crossCons ((Compound.nil)), (Flowable)null, globals).forceAllSolutions ();
			return env.lookupVariable (Symbols.LoadDuplicatedTypesInfo).apply (env.lookupVariable (Symbols.Prj).crossCons ((Compound.nil)), (Flowable)null, globals);
		}
		/// <summary>
		/// Selects which body apply runs; apply handles the values 0 to 4.
		/// </summary>
		public int closureid = 0;

		public KernelClosure (int cid, Environment env, Globals globals) : base (env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Each case first matches args: a match gives a frame adjoined to the captured env, while
		/// a mismatch sets envp to the empty stream. An id outside 0 to 4 leaves envp null, so the
		/// method returns null.
		/// </summary>
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			Flowable envp = null;
			switch (closureid) {
			case 3:
				envp = BindTwoArguments (args, env, globals);
				if (envp != KStream.theEmptyStream) {
					ret = AssertThenReturnNil (env.adjoin ((Frame)envp.getHead ()), globals);
				} 
				break;
			case 2:
				if (args == Compound.nil) {
					envp = PairFrame.nil;
					ret = RunThreeStepSequence (env.adjoin ((Frame)envp.getHead ()), globals);
				} else {
					envp = KStream.theEmptyStream;
				} 
				break;
			case 1:
				envp = ExtractSingleBinding (args, env, globals);
				if (envp != KStream.theEmptyStream) {
					ret = RunPairedClosures (env.adjoin ((Frame)envp.getHead ()), globals);
				} 
				break;
			case 4:
				envp = ExtractSingleBindingFrame (args, env, globals);
				if (envp != KStream.theEmptyStream) {
					ret = RunAssertionStep (env.adjoin ((Frame)envp.getHead ()), globals);
				} 
				break;
			case 0:
				if (args == Compound.nil) {
					envp = PairFrame.nil;
					ret = InitializeState (env.adjoin ((Frame)envp.getHead ()), globals);
				} else {
					envp = KStream.theEmptyStream;
				} 
				break;
			}
			
			// On a mismatch, a CallxOperator caller gets the empty stream, any other symbol is
			// returned unchanged, and anything else throws OutOfTheLanguageException.
			if (envp == KStream.theEmptyStream) {
				if (exp == Symbols.CallxOperator) {
          			ret = KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
          			ret = exp;
				} else {
					throw new OutOfTheLanguageException (exp);
				}
			}
			
			return ret;
		}
		
		/// <summary>
		/// Rebuilds the closure with the same id over the given environment; globals is passed as
		/// null, which the constructor does not read.
		/// </summary>
		public override ClosureAtom getcopy (Environment env)
		{
			return new KernelClosure (closureid, env, null);
		}

	}
}
