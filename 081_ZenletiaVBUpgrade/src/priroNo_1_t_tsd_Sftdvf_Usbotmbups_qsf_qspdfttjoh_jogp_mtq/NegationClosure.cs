/*
 * Implements four one-argument procedures of an interpreted language as one closure object, and
 * closureid picks which body apply runs. For each id, apply first calls a Bind method that turns
 * the argument list into a one-binding frame. It then runs the matching Evaluate method in env
 * extended with that frame. The Evaluate methods reach the language's procedures and variables
 * only through env.lookupVariable. All four bodies read PpinfoIndexersTable: id 3 passes loaded
 * file data to IncludeValuesInTable with it, id 2 saves it, id 1 looks up a key in it and id 0
 * stores TRUE under a key. Ids 3 and 2 define FileInfoName before they read it.
 */
using System;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsf_qspdfttjoh_jogp_mtq;
using Constants = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_OfxJoefy_mtq.Constants;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsf_qspdfttjoh_jogp_mtq {
/// <summary>
/// An instance holds only closureid and the environment given to the base constructor, so a copy
/// with the same id over another environment runs the same body against that environment.
/// </summary>
[Serializable()]
public class NegationClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {


		/// <summary>
		/// Accepts only a one-element argument list and binds that element to Prj in a fresh frame
		/// built from PairFrame.nil. Any other shape yields KStream.theEmptyStream, which apply
		/// treats as a failed match. The frame itself is returned as the Flowable result, and apply
		/// reads it back with getHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        	// The condition holds only when exp is non-nil and its cdr is nil. For args (p) a
        	// frame is built; for () or (p q) the empty stream is returned.
        	if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
        		frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Prj, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
        		return frame;
        	}
        	 else {
        		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        	}
		}
		/// <summary>
		/// Builds a file info name from the bound Prj and Constants.PreprocessingInfoSuffix through
		/// NewFileInfoName, defines it as FileInfoName and probes that file. If the probe's head is
		/// the Globals.FALSE object, the result is TRUE and the table is not touched. Otherwise the
		/// result is what IncludeValuesInTable returns for PpinfoIndexersTable and the file's
		/// LoadMultilingual result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegatedGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.FileInfoName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Symbols.NewFileInfoName).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Symbols.Prj).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Constants.PreprocessingInfoSuffix).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
			// The head is compared by reference with Globals.FALSE, so any other head counts as a
			// found file. The loaded value joins the argument list through crossAppend, while
			// every other argument in this class is added with crossCons.
			return (object) env.lookupVariable(Symbols.ProbeFile).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Symbols.FileInfoName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.lookupVariable(Symbols.IncludeValuesInTable).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Symbols.PpinfoIndexersTable).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Symbols.LoadMultilingual).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Symbols.FileInfoName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Uses the same one-argument check as BindFirstFrame and binds the single argument to
		/// TargetDir.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        	if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
        		frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TargetDir, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
        		return frame;
        	}
        	 else {
        		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        	}
		}
		/// <summary>
		/// Defines FileInfoName from TargetDir and the same suffix that EvaluateNegatedGoal uses.
		/// It then hands that name to SaveFile together with the converted table, and returns
		/// SaveFile's result unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.FileInfoName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Symbols.NewFileInfoName).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Symbols.TargetDir).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Constants.PreprocessingInfoSuffix).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
			// The calls run innermost first: HashtableToSegment on PpinfoIndexersTable, then
			// SaveSegmentWithProjectName on that segment, then SaveFile with the list
			// (FileInfoName segment).
			return env.lookupVariable(Symbols.SaveFile).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Symbols.FileInfoName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Symbols.SaveSegmentWithProjectName).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Symbols.HashtableToSegment).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Symbols.PpinfoIndexersTable).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Uses the same one-argument check, binding the argument to PropertyCompleteName.
		/// BindFourthFrame is identical, so ids 1 and 0 read the same variable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        	if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
        		frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.PropertyCompleteName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
        		return frame;
        	}
        	 else {
        		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        	}
		}
		/// <summary>
		/// Looks PropertyCompleteName up in PpinfoIndexersTable with Gethash (key first, table
		/// second) and passes the value to IsNull. The answer is inverted: FALSE when IsNull's head
		/// is anything but the Globals.FALSE object, and TRUE when it is that object. The table is
		/// only read here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNotGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_ret = null;
			if ((object) env.lookupVariable(Symbols.IsNull).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Symbols.Gethash).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Symbols.PropertyCompleteName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Symbols.PpinfoIndexersTable).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_bool1260285054 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				temp_ret = temp_bool1260285054;
			}
			else {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_bool1460502853 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				temp_ret = temp_bool1460502853;
			}
			return temp_ret;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        	if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
        		frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.PropertyCompleteName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
        		return frame;
        	}
        	 else {
        		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        	}
		}
		/// <summary>
		/// Stores Globals.TRUE under PropertyCompleteName in PpinfoIndexersTable through Puthash,
		/// using the key, table, value order. Puthash's own result is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFourthGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.Puthash).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Symbols.PropertyCompleteName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Symbols.PpinfoIndexersTable).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		
		/// <summary>
		/// Chooses the body that apply runs: 3 EvaluateNegatedGoal, 2 EvaluateSecondGoal, 1
		/// EvaluateNotGoal, 0 EvaluateFourthGoal. Other values match no case.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// env goes to the base constructor, and cid is stored without a range check.
		/// </summary>
		public NegationClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		: base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// args is the caller's argument list, and exp is what the fallback below inspects when
		/// args does not fit. A body runs only after its Bind call returns something other than the
		/// empty stream, and it runs in env.adjoin of that frame, so its parameter lookups are
		/// evaluated with the frame in place.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_ret = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable unif_ret = null;
			bool temp_bool824882032;
			// For a closureid outside 0 to 3, no case runs and unif_ret stays null. Null is not
			// theEmptyStream, so the fallback below is skipped and apply returns null.
			switch (closureid) {
				
				
				
				case 3: 
					unif_ret = BindFirstFrame(args, env, globals);
					temp_bool824882032 = (object) unif_ret == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!(temp_bool824882032)) {
						temp_ret = EvaluateNegatedGoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) unif_ret.getHead()), globals);
					}
					break;
	
				case 2: 
					unif_ret = BindSecondFrame(args, env, globals);
					temp_bool824882032 = (object) unif_ret == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!(temp_bool824882032)) {
						temp_ret = EvaluateSecondGoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) unif_ret.getHead()), globals);
					}
					break;
	
				case 1: 
					unif_ret = BindThirdFrame(args, env, globals);
					temp_bool824882032 = (object) unif_ret == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!(temp_bool824882032)) {
						temp_ret = EvaluateNotGoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) unif_ret.getHead()), globals);
					}
					break;
	
				case 0: 
					unif_ret = BindFourthFrame(args, env, globals);
					temp_bool824882032 = (object) unif_ret == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!(temp_bool824882032)) {
						temp_ret = EvaluateFourthGoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) unif_ret.getHead()), globals);
					}
					break;
					
			}
			
			// The fallback runs only when the Bind call returned theEmptyStream. If exp is the
			// Symbols.CallxOperator object, the result is theEmptyStream. A SymbolAtom exp is
			// returned as it is, and any other exp raises OutOfTheLanguageException. For example,
			// id 0 called with args () and a symbol s as exp yields s.
			temp_bool824882032 = !((object) unif_ret == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (!temp_bool824882032) {
				temp_bool824882032 = !((object) exp == (object) Symbols.CallxOperator);
				if (!temp_bool824882032) {
					temp_ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else {
					temp_bool824882032 = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if (!temp_bool824882032) {
						temp_ret = exp;
					}
					else {
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return temp_ret;
		}		
		
		
		
		/// <summary>
		/// Rebuilds the closure with the same closureid over the given environment, so the copy
		/// differs from this instance only in env.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new NegationClosure(closureid, env, null);
		}
	}
}
