/*
 * Implements four clause bodies for one closure type, chosen by closureid. Clause 3 hands a
 * segment built from PpinfoTypeCorrectorTable to SaveFile, under a file name built from a target
 * directory. Clause 2 merges a project's control-array file into PpinfoControlArrays unless
 * ProbeFile reports FALSE. Clause 1 hands SegmentUnique of PpinfoControlArrays to SaveFile. Clause
 * 0 appends one name's segment to PpinfoControlArrays. In apply, the id's binder either returns a
 * Frame, and the paired body runs in env extended by it, or returns theEmptyStream, which sends
 * control to a fallback. The clauses share state only through environment variables, chiefly
 * PpinfoControlArrays and PpinfoTypeCorrectorTable.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Constants = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_OfxJoefy_mtq.Constants;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsf_qspdfttjoh_jogp_mtq {
	/// <summary>
	/// An instance holds only closureid and the env given to the base ClosureAtom, so getcopy can
	/// put the same clause on another environment.
	/// </summary>
	[Serializable]
	public class AssignmentFormClosure
		: ClosureAtom {

			/// <summary>
			/// Matches an argument list of exactly one element: for (d) it returns a frame binding
			/// TargetDir to d, while () or (a b) return theEmptyStream so that apply falls back.
			/// </summary>
			public Flowable BindFirstOperand(Compound exp, Environment env, Globals globals) {
				Frame returnFrame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					 if (exp!=Compound.nil && exp.cdr==Compound.nil) {
						returnFrame=returnFrame.addBinding(
							new Binding(Symbols.TargetDir,
								(Flowable)exp.car));
						return returnFrame;
					} else {
						return KStream.theEmptyStream;
					} 
			}
		
			/// <summary>
			/// Binds FileInfoName to NewFileInfoName applied to TargetDir and the type-corrector
			/// file-name constant, then returns SaveFile's result.
			/// </summary>
			public Flowable EvaluateAndDefine(Environment env, Globals globals) {	
					((Sexp)env.defineVariable(Symbols.FileInfoName,
								env.lookupVariable(Symbols.NewFileInfoName
).apply(
									env.lookupVariable(Symbols.TargetDir
).
									crossCons(
										((Sexp)Constants.TypeCorrectorFileName
).crossCons((Flowable)Compound.nil)), null, globals))).
					forceAllSolutions();
					// The define above must run first, since this lookup of FileInfoName reads the
					// binding it creates; the table passes through HashtableToSegment and then
					// SaveSegmentWithProjectName before SaveFile receives it.
					return 
						env.lookupVariable(Symbols.SaveFile
).apply(
						env.lookupVariable(Symbols.FileInfoName
).crossCons(
							env.lookupVariable(Symbols.SaveSegmentWithProjectName
).
							apply(
								env.lookupVariable(Symbols.HashtableToSegment
).apply(
										env.lookupVariable(Symbols.PpinfoTypeCorrectorTable
).crossCons((Flowable)Compound.nil), null, globals).
									crossCons((Flowable)Compound.nil), null, globals).
							crossCons((Flowable)Compound.nil)), null, globals);
			}
		
			/// <summary>
			/// Same one-element pattern as BindFirstOperand, but the single argument is bound to
			/// Prj.
			/// </summary>
			public Flowable BindSymbolOperand(Compound exp, Environment env, Globals globals) {
				Frame returnFrame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					 if (exp!=Compound.nil && exp.cdr==Compound.nil) {
						returnFrame=returnFrame.addBinding(
							new Binding(Symbols.Prj,
								(Flowable)exp.car));
						return returnFrame;
					} else {
						return KStream.theEmptyStream;
					} 
			}
		
			/// <summary>
			/// Builds FileInfoName from Prj and the control-arrays file-name constant before the
			/// probe below reads it.
			/// </summary>
			public Flowable SetVariableOrTrue(Environment env, Globals globals) {	
					((Sexp)env.defineVariable(Symbols.FileInfoName,
								env.lookupVariable(Symbols.NewFileInfoName
).apply(
									env.lookupVariable(Symbols.Prj
).
									crossCons(
										((Sexp)Constants.ControlArraysFileName
).crossCons((Flowable)Compound.nil)), null, globals))).
					forceAllSolutions();
					// If ProbeFile's first result is Globals.FALSE, the method returns
					// Globals.TRUE and leaves PpinfoControlArrays unchanged. Otherwise the file is
					// read with LoadMultilingual and joined onto the current PpinfoControlArrays
					// with crossAppend; Segment is applied to that, and the result is stored back
					// with setVariable.
					return 
						env.lookupVariable(Symbols.ProbeFile
).apply(
						env.lookupVariable(Symbols.FileInfoName
).crossCons((Flowable)Compound.nil), null, globals).
						getHead()==Globals.FALSE ? 
							Globals.TRUE : 
							env.setVariable(Symbols.PpinfoControlArrays,
							env.lookupVariable(Symbols.Segment
).apply(
									env.lookupVariable(Symbols.PpinfoControlArrays
).
									crossAppend(
												env.lookupVariable(Symbols.LoadMultilingual
).apply(
										env.lookupVariable(Symbols.FileInfoName
).crossCons((Flowable)Compound.nil), null, globals).
									crossAppend((Flowable)Compound.nil)), null, globals));
			}
		
			/// <summary>
			/// One-argument pattern identical to BindFirstOperand: the argument is bound to
			/// TargetDir, and any other length yields theEmptyStream.
			/// </summary>
			public Flowable BindFirstSymbol(Compound exp, Environment env, Globals globals) {
				Frame returnFrame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					 if (exp!=Compound.nil && exp.cdr==Compound.nil) {
						returnFrame=returnFrame.addBinding(
							new Binding(Symbols.TargetDir,
								(Flowable)exp.car));
						return returnFrame;
					} else {
						return KStream.theEmptyStream;
					} 
			}
		
			/// <summary>
			/// Builds the control-arrays file name under TargetDir and hands SaveFile that name
			/// together with SegmentUnique of PpinfoControlArrays.
			/// </summary>
			public Flowable DefineFromOperand(Environment env, Globals globals) {	
					((Sexp)env.defineVariable(Symbols.FileInfoName,
								env.lookupVariable(Symbols.NewFileInfoName
).apply(
									env.lookupVariable(Symbols.TargetDir
).
									crossCons(
										((Sexp)Constants.ControlArraysFileName
).crossCons((Flowable)Compound.nil)), null, globals))).
					forceAllSolutions();
					return 
						env.lookupVariable(Symbols.SaveFile
).apply(
						env.lookupVariable(Symbols.FileInfoName
).crossCons(
							env.lookupVariable(Symbols.SegmentUnique
).
							apply(
								env.lookupVariable(Symbols.PpinfoControlArrays
).crossCons((Flowable)Compound.nil), null, globals).
							crossCons((Flowable)Compound.nil)), null, globals);
			}
		
			/// <summary>
			/// One-argument pattern binding VarName.
			/// </summary>
			public Flowable BindOperandSymbol(Compound exp, Environment env, Globals globals) {
				Frame returnFrame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					 if (exp!=Compound.nil && exp.cdr==Compound.nil) {
						returnFrame=returnFrame.addBinding(
							new Binding(Symbols.VarName,
								(Flowable)exp.car));
						return returnFrame;
					} else {
						return KStream.theEmptyStream;
					} 
			}
		
			/// <summary>
			/// Replaces PpinfoControlArrays with AppendSegment of the old value and Segment applied
			/// to VarName, returning setVariable's result.
			/// </summary>
			public Flowable UpdateListVariable(Environment env, Globals globals) {	
					return env.setVariable(Symbols.PpinfoControlArrays,
								env.lookupVariable(Symbols.AppendSegment
).apply(
									env.lookupVariable(Symbols.PpinfoControlArrays
).
									crossCons(
										env.lookupVariable(Symbols.Segment
).
										apply(
											env.lookupVariable(Symbols.VarName
).
											crossCons((Flowable)Compound.nil), null, globals).
										crossCons((Flowable)Compound.nil)), null, globals));
			}
		
		/// <summary>
		/// Selects which binder/body pair apply uses; it is set by the constructor and carried over
		/// by getcopy.
		/// </summary>
		public int closureid = 0;
		
			/// <summary>
			/// globals is not stored; only cid and env are kept.
			/// </summary>
			public AssignmentFormClosure(int cid, Environment env, Globals globals)
				: base(env) {
					closureid = cid;
				}
		
			/// <summary>
			/// Runs the binder for closureid against args; on a match, only the head frame of the
			/// solution extends env for the body.
			/// </summary>
			public override Flowable apply(Compound args, Flowable exp,
					Globals globals) {
					Flowable body = null;
					Flowable solution = null;
					switch(closureid) {
						case 3: { 
										solution = BindFirstOperand(args, env, globals);
					if (solution != KStream.theEmptyStream) {
						body = EvaluateAndDefine(env.adjoin((Frame)
											solution.getHead()), globals);
					}break;
								}

						case 2: { 
										solution = BindSymbolOperand(args, env, globals);
					if (solution != KStream.theEmptyStream) {
						body = SetVariableOrTrue(env.adjoin((Frame)
											solution.getHead()), globals);
					}break;
								}

						case 1: { 
										solution = BindFirstSymbol(args, env, globals);
					if (solution != KStream.theEmptyStream) {
						body = DefineFromOperand(env.adjoin((Frame)
											solution.getHead()), globals);
					}break;
								}

						case 0: { 
										solution = BindOperandSymbol(args, env, globals);
					if (solution != KStream.theEmptyStream) {
						body = UpdateListVariable(env.adjoin((Frame)
											solution.getHead()), globals);
					}break;
								}

					}
					// Fallback for a failed match: a CallxOperator exp yields theEmptyStream, any
					// other symbol is returned as itself, and anything else raises
					// OutOfTheLanguageException. An id outside 0 to 3 leaves solution null, skips
					// this block and returns null.
					if (solution == KStream.theEmptyStream) {
						if (exp == Symbols.CallxOperator
) {
							body = KStream.theEmptyStream;
						} else if (exp is SymbolAtom) {
							body = exp;
						} else {
							throw new OutOfTheLanguageException(exp);
						}
					}
					return body;
				}
		
			/// <summary>
			/// Passes null for globals because the constructor ignores it.
			/// </summary>
			public override ClosureAtom getcopy(Environment env) {
				return new AssignmentFormClosure(closureid, env, null);
			}
		}

}
