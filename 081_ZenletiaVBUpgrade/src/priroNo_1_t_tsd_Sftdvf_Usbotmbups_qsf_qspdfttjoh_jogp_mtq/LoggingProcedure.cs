/*
 * Implements four interpreter-callable procedures in one ClosureAtom subclass, chosen by
 * closureid: put (3), get (2), load (1) and save (0), all working on the table bound to
 * PpinfoUcPropertiesMapsTable. apply first calls the matching Match*Args method, which checks the
 * argument count and binds each argument to a symbol in a new Frame, or returns
 * KStream.theEmptyStream on a count mismatch. On a match, the frame is adjoined to the closure's
 * environment and the paired *Body method runs there, reaching every helper (Puthash, Gethash,
 * ProbeFile, SaveFile and others) by symbol lookup. Load and save first define FileInfoName in
 * that environment and then read it back, so that definition must come before the lookup.
 */
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsf_qspdfttjoh_jogp_mtq;
using Constants = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_OfxJoefy_mtq.Constants;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsf_qspdfttjoh_jogp_mtq {
	//****************************************************
	//Class LoggingProcedure
	//****************************************************
	[System.Serializable]
	public class LoggingProcedure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		//****************************************************
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPutArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Bindings build up from the empty PairFrame, and each addBinding result is assigned
			// back into frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Takes exactly two arguments, in order: the key, bound to PropertyCompleteName, then
			// the value, bound to NewName. Any other count falls through to the empty-stream
			// result.
			if(exp.Length() == 2) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.PropertyCompleteName,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				// Moves to the next argument cell so the following car reads the second argument.
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.NewName,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return frame;
			}
			else {
			 	// The empty stream tells apply that the arguments did not match, sending it to its
			 	// symbol/CallxOperator fallback.
			 	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		//****************************************************
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PutBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Calls Puthash with the argument list (key, table, value), built right to left by
			// crossCons onto Compound.nil. The exp argument to apply is null.
			return env.lookupVariable(Symbols.Puthash).apply(env.lookupVariable(Symbols.PropertyCompleteName).crossCons(
				env.lookupVariable(Symbols.PpinfoUcPropertiesMapsTable).crossCons(env.lookupVariable(Symbols.NewName).crossCons(
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),       
				null,
				globals);
		}
		//****************************************************
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGetArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Takes exactly five arguments, bound in order to PropertyCompleteName, TypeSlot,
			// FullTypeName, ObjectTag and Name.
			if(exp.Length() == 5) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.PropertyCompleteName,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeSlot,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FullTypeName,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ObjectTag,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Name,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return frame;
			}
			else {
			 	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		//****************************************************
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Calls Gethash with the two-element list (key, table), where the key is the
			// PropertyCompleteName binding.
			return env.lookupVariable(Symbols.Gethash).apply(env.lookupVariable(Symbols.PropertyCompleteName).crossCons(
				env.lookupVariable(Symbols.PpinfoUcPropertiesMapsTable).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),       
				null,
				globals);
		}
		//****************************************************
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLoadArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The negated test holds only when exp is non-nil and its cdr is nil, so exactly one
			// argument matches. For example, (p) binds Prj to p, while () and (p q) both return
			// the empty stream.
			if(((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)==false) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Prj,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frame;
			}
			else {
			 	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		//****************************************************
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LoadBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.FileInfoName,env.lookupVariable(Symbols.NewFileInfoName).apply(env.lookupVariable(Symbols.Prj).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Constants.m204792).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals))).
				forceAllSolutions();
			// FileInfoName has just been defined from NewFileInfoName applied to Prj and the
			// constant m204792, and forceAllSolutions has evaluated it. If ProbeFile's head is the
			// Globals.FALSE object, the result is TRUE and the table is left unchanged. Otherwise
			// IncludeValuesInTable receives the table consed onto LoadMultilingual's result, which
			// has been appended to nil.
			return env.lookupVariable(Symbols.ProbeFile).apply(env.lookupVariable(Symbols.FileInfoName).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),       
				null,
				globals).getHead()==(object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE  ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.lookupVariable(Symbols.IncludeValuesInTable).apply(env.lookupVariable(Symbols.PpinfoUcPropertiesMapsTable).crossCons(
				env.lookupVariable(Symbols.LoadMultilingual).apply(env.lookupVariable(Symbols.FileInfoName).crossCons(
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),       
					null,
					globals).crossAppend(
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),       
				null,
				globals);
		}
		//****************************************************
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSaveArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Uses the same one-argument rule as MatchLoadArgs, but binds the single argument to
			// TargetDir.
			if(((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)==false) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TargetDir,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frame;
			}
			else {
			 	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		//****************************************************
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SaveBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.FileInfoName,env.lookupVariable(Symbols.NewFileInfoName).apply(env.lookupVariable(Symbols.TargetDir).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Constants.m204792).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals))).
				forceAllSolutions();
			// FileInfoName is first redefined from TargetDir and the same constant, as in
			// LoadBody. The table then goes through HashtableToSegment, that segment through
			// SaveSegmentWithProjectName, and the result is passed to SaveFile together with
			// FileInfoName.
			return env.lookupVariable(Symbols.SaveFile).apply(env.lookupVariable(Symbols.FileInfoName).crossCons(
				env.lookupVariable(Symbols.SaveSegmentWithProjectName).apply(env.lookupVariable(Symbols.HashtableToSegment).apply(env.lookupVariable(Symbols.PpinfoUcPropertiesMapsTable).crossCons(
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),       
					null,
					globals).crossCons(
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),       
					null,
					globals).crossCons(
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),       
				null,
				globals);
		}
		//****************************************************
		public int closureid=0;
		//****************************************************
		public LoggingProcedure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env) {
			// The id alone selects which procedure apply runs. The globals parameter is not
			// stored.
			closureid=cid;
		}
		//****************************************************
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Both result and frame start as null, so an id outside 0 to 3 skips every case and
			// apply returns null.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame=null;
			switch(closureid) {
				case 3:
				    // Each case follows the same pattern: match the arguments, then, only if a
				    // frame came back, run the body in the environment extended with that frame.
				    frame=  MatchPutArgs(args,env,globals);
				    if(((object)frame==(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)==false) {
				    	// The frame's head is cast to Frame and adjoined, so the bindings made in
				    	// MatchPutArgs are visible to PutBody's lookups.
				    	result= PutBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()),globals);
				    }
				    break;
				case 2:
				    // Get expects five arguments. A different count falls through to the fallback
				    // below.
				    frame=  MatchGetArgs(args,env,globals);
				    if(((object)frame==(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)==false) {
				    	result= GetBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()),globals);
				    }
				    break;
				case 1:
				    // Load expects exactly one argument, bound to Prj.
				    frame=  MatchLoadArgs(args,env,globals);
				    if(((object)frame==(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)==false) {
				    	result= LoadBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()),globals);
				    }
				    break;
				case 0:
				    // Save expects exactly one argument, bound to TargetDir.
				    frame=  MatchSaveArgs(args,env,globals);
				    if(((object)frame==(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)==false) {
				    	result= SaveBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead()),globals);
				    }
				    break;
			}
			// Handles an argument mismatch after the switch, and reads exp to decide the outcome.
			if(((object)frame==(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)==true) {
				// When the call came through the CallxOperator symbol (compared by reference), a
				// mismatch yields the empty stream rather than an error.
				if(((object)exp==(object)Symbols.CallxOperator)==true) {
					result= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
					// A symbol passed as exp is returned unevaluated as the result.
					result= exp;
				}
				else {
					// Any other exp on a mismatch is reported as outside the language.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		//****************************************************
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			// The copy keeps the same closureid but binds to the given environment, so it runs the
			// same procedure against different bindings.
			return new LoggingProcedure(closureid,env,null);
		}
		//****************************************************
	} //class LoggingProcedure
} //namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsf_qspdfttjoh_jogp_mtq
