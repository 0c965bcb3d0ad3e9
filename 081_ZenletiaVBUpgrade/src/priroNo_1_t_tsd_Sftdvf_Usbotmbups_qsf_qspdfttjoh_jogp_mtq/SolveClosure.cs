/*
 * Saves preprocessing tables to files under a target directory, as four closures that share one
 * class and are told apart by a numeric id. apply picks a Prepare/Run pair by closureid. The
 * Prepare method checks that exactly one argument was passed and binds it as TargetDir in a new
 * frame. The Run method then evaluates in the captured environment extended by that frame. Each
 * Run builds a file-info value from TargetDir and a constant name, stores it in FileInfoName, and
 * passes it with a table to SaveFile; some tables are first converted to a segment. When the
 * argument check fails, apply returns a value based on exp instead of running a step.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Constants = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_OfxJoefy_mtq.Constants;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsf_qspdfttjoh_jogp_mtq { 
[Serializable]

public class SolveClosure:ClosureAtom{

/// <summary>
/// Accepts only a one-element argument list. For (d) it returns a frame binding TargetDir to d; for
/// () or (d e) the condition fails and the shared empty stream is returned, which apply treats as a
/// mismatch. The other three Prepare methods have the same body.
/// </summary>
public Flowable PrepareFirstStep(Compound exp, Environment env, Globals globals) {
	Frame frame = PairFrame.nil;
if(!((exp == Compound.nil)|| (exp.cdr != Compound.nil))){
frame = frame.addBinding(new Binding(Symbols.TargetDir, (Flowable) (exp.car)));
return frame;
}else{
	return KStream.theEmptyStream;
}
}
/// <summary>
/// Selects the step apply runs: 3 for the first, 2 for the second, 1 for the third, 0 for the
/// fourth. With any other value no branch runs, o and res stay null, and apply returns null.
/// </summary>
public int closureid = 0;
public SolveClosure (int cid, Environment env, Globals globals) : base(env) { 
closureid = cid;

}
public override Flowable apply(Compound args, Flowable exp, Globals globals){
	Flowable res = null;
	Flowable o = null;
	switch(closureid){
case 3:
o = PrepareFirstStep(args, env, globals);
if(o != KStream.theEmptyStream){
	// The head of the Prepare result is cast to Frame and adjoined to the captured env, so the Run
	// method can look up TargetDir.
	res = RunFirstStep(env.adjoin((Frame) (o.getHead ())), globals);
}
break;
case 2:
o = PrepareSecondStep(args, env, globals);
if(o != KStream.theEmptyStream){
	res = RunSecondStep(env.adjoin((Frame) (o.getHead ())), globals);
}
break;
case 1:
o = PrepareThirdStep(args, env, globals);
if(o != KStream.theEmptyStream){
	res = RunThirdStep(env.adjoin((Frame) (o.getHead ())), globals);
}
break;
case 0:
o = PrepareFourthStep(args, env, globals);
if(o != KStream.theEmptyStream){
	res = RunFourthStep(env.adjoin((Frame) (o.getHead ())), globals);
}
break;
}

// Reached only when the argument count was wrong. The result is the empty stream if exp is
// CallxOperator, exp itself if it is any other symbol, and an OutOfTheLanguageException otherwise.
if(o==KStream.theEmptyStream){
	if(exp == Symbols.CallxOperator){
		return KStream.theEmptyStream;
	}
if(exp is SymbolAtom){
	return exp;
	}else{
	throw new OutOfTheLanguageException(exp);
	}
}
		return res;
	}
	/// <summary>
	/// Rebinds the same step to another environment. globals is passed as null because the
	/// constructor does not read it.
	/// </summary>
	public override ClosureAtom getcopy (Environment env) {
		return new SolveClosure(closureid, env, null );
	}
	
	/// <summary>
	/// Writes three files in order: renamings, maps and type maps. forceAllSolutions makes each
	/// intermediate call finish before the next one starts. The last save is returned unforced to
	/// the caller.
	/// </summary>
	public Flowable RunFirstStep(Environment env, Globals globals) {
		((Sexp)env.defineVariable(Symbols.FileInfoName, env.lookupVariable(Symbols.NewFileInfoName).apply(env.lookupVariable(Symbols.TargetDir).crossCons(((Sexp)Constants.z1203643).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals))).forceAllSolutions();
// Renamings are read through MUtils.the_sexecuting with RenamingTable rather than by a plain
// lookup. They then go through HashtableToSegment and SaveSegmentWithProjectName before SaveFile.
env.lookupVariable(Symbols.SaveFile).apply(env.lookupVariable(Symbols.FileInfoName).crossCons(env.lookupVariable(Symbols.SaveSegmentWithProjectName).apply(env.lookupVariable(Symbols.HashtableToSegment).apply(MUtils.the_sexecuting(Symbols.Renamings, env.lookupVariable(Symbols.RenamingTable)).crossCons(((Flowable)Compound.nil)), ((Flowable)null), globals).crossCons(((Flowable)Compound.nil)), ((Flowable)null), globals).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals).forceAllSolutions();
// Uses setVariable here, not defineVariable, because FileInfoName is already defined in this
// frame. Each later save therefore gets its own file info, built from a different constant.
env.setVariable(Symbols.FileInfoName, env.lookupVariable(Symbols.NewFileInfoName).apply(env.lookupVariable(Symbols.TargetDir).crossCons(((Sexp)Constants.m203646).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals)).forceAllSolutions();
env.lookupVariable(Symbols.SaveFile).apply(env.lookupVariable(Symbols.FileInfoName).crossCons(env.lookupVariable(Symbols.SaveSegmentWithProjectName).apply(env.lookupVariable(Symbols.HashtableToSegment).apply(env.lookupVariable(Symbols.PpinfoMapsTable).crossCons(((Flowable)Compound.nil)), ((Flowable)null), globals).crossCons(((Flowable)Compound.nil)), ((Flowable)null), globals).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals).forceAllSolutions();
env.setVariable(Symbols.FileInfoName, env.lookupVariable(Symbols.NewFileInfoName).apply(env.lookupVariable(Symbols.TargetDir).crossCons(((Sexp)Constants.m203648).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals)).forceAllSolutions();
return env.lookupVariable(Symbols.SaveFile).apply(env.lookupVariable(Symbols.FileInfoName).crossCons(env.lookupVariable(Symbols.SaveSegmentWithProjectName).apply(env.lookupVariable(Symbols.HashtableToSegment).apply(env.lookupVariable(Symbols.PpinfoTypeMapsTable).crossCons(((Flowable)Compound.nil)), ((Flowable)null), globals).crossCons(((Flowable)Compound.nil)), ((Flowable)null), globals).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
	}
	public Flowable PrepareSecondStep(Compound exp, Environment env, Globals globals) {
	Frame frame = PairFrame.nil;
if(!((exp == Compound.nil)|| (exp.cdr != Compound.nil))){
frame = frame.addBinding(new Binding(Symbols.TargetDir, (Flowable) (exp.car)));
return frame;
}else{
	return KStream.theEmptyStream;
}
}
	public Flowable RunSecondStep(Environment env, Globals globals) {
		((Sexp)env.defineVariable(Symbols.FileInfoName, env.lookupVariable(Symbols.NewFileInfoName).apply(env.lookupVariable(Symbols.TargetDir).crossCons(((Sexp)Constants.m203636).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals))).forceAllSolutions();
		// The byref-argument table goes to SaveFile as it is, without the HashtableToSegment
		// conversion used in the first and fourth steps.
		return env.lookupVariable(Symbols.SaveFile).apply(env.lookupVariable(Symbols.FileInfoName).crossCons(env.lookupVariable(Symbols.PpinfoByrefArgumentsTable).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
	}
	public Flowable PrepareThirdStep(Compound exp, Environment env, Globals globals) {
	Frame frame = PairFrame.nil;
if(!((exp == Compound.nil)|| (exp.cdr != Compound.nil))){
frame = frame.addBinding(new Binding(Symbols.TargetDir, (Flowable) (exp.car)));
return frame;
}else{
	return KStream.theEmptyStream;
}
}
	public Flowable RunThirdStep(Environment env, Globals globals) {
		((Sexp)env.defineVariable(Symbols.FileInfoName, env.lookupVariable(Symbols.NewFileInfoName).apply(env.lookupVariable(Symbols.TargetDir).crossCons(((Sexp)Constants.z1203631).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals))).forceAllSolutions();
		// The constants table is also saved without segment conversion.
		return env.lookupVariable(Symbols.SaveFile).apply(env.lookupVariable(Symbols.FileInfoName).crossCons(env.lookupVariable(Symbols.PpinfoConstantsTable).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
	}
	public Flowable PrepareFourthStep(Compound exp, Environment env, Globals globals) {
	Frame frame = PairFrame.nil;
if(!((exp == Compound.nil)|| (exp.cdr != Compound.nil))){
frame = frame.addBinding(new Binding(Symbols.TargetDir, (Flowable) (exp.car)));
return frame;
}else{
	return KStream.theEmptyStream;
}
}
	public Flowable RunFourthStep(Environment env, Globals globals) {
		((Sexp)env.defineVariable(Symbols.FileInfoName, env.lookupVariable(Symbols.NewFileInfoName).apply(env.lookupVariable(Symbols.TargetDir).crossCons(((Sexp)Constants.m203626).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals))).forceAllSolutions();
		// ExposedUserTypes goes through HashtableToSegment and SaveSegmentWithProjectName, like
		// the tables in the first step.
		return env.lookupVariable(Symbols.SaveFile).apply(env.lookupVariable(Symbols.FileInfoName).crossCons(env.lookupVariable(Symbols.SaveSegmentWithProjectName).apply(env.lookupVariable(Symbols.HashtableToSegment).apply(env.lookupVariable(Symbols.ExposedUserTypes).crossCons(((Flowable)Compound.nil)), ((Flowable)null), globals).crossCons(((Flowable)Compound.nil)), ((Flowable)null), globals).crossCons(((Flowable)Compound.nil))), ((Flowable)null), globals);
	}
	}
}
