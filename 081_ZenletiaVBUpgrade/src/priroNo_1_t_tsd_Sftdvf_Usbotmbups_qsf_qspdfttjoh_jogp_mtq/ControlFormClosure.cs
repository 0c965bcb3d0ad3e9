/*
 * Implements four clause bodies around PpinfoTypeCorrectorTable, chosen by closureid. Clause 3 is
 * a three-argument form that returns the empty list. Clause 2 stores an entry for an element name.
 * Clause 1 looks an entry up. Clause 0 loads a project's type-corrector file into the table unless
 * ProbeFile reports FALSE. In apply, the id's binder returns either a Frame, which extends env for
 * the paired body, or theEmptyStream, which routes to a fallback. The fallback yields
 * theEmptyStream for CallxOperator, returns any other symbol as itself, and otherwise throws.
 * Clauses 2 and 1 use the same table, keyed by ElementCompleteName.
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
	/// Has the same dispatch shape as AssignmentFormClosure; an instance holds only closureid and
	/// the env given to the base.
	/// </summary>
	[Serializable]
	public class ControlFormClosure
		: ClosureAtom {

			/// <summary>
			/// Accepts exactly three arguments but binds none: the three cdr steps only advance the
			/// local exp, so the returned frame is empty. Any other length gives theEmptyStream.
			/// </summary>
			public Flowable MatchThreeOperands(Compound exp, Environment env, Globals globals) {
				Frame returnFrame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					 if (exp.Length() == 3) {
						exp = exp.cdr;
exp = exp.cdr;
exp = exp.cdr;
						return returnFrame;
					} else {
						return KStream.theEmptyStream;
					} 
			}
		
			/// <summary>
			/// For the matched three-argument form, the result is the empty list whatever the
			/// arguments were.
			/// </summary>
			public Flowable ReturnEmptyList(Environment env, Globals globals) {	
			
					return Compound.nil;
					
			}
		
			/// <summary>
			/// For (e o n), binds ElementCompleteName to e, OldType to o and NewType to n, stepping
			/// with cdr after each binding; a list of any other length gives theEmptyStream.
			/// </summary>
			public Flowable BindThreeOperands(Compound exp, Environment env, Globals globals) {
				Frame returnFrame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					 if (exp.Length() == 3) {
						returnFrame=returnFrame.addBinding(
							new Binding(Symbols.ElementCompleteName,
								(Flowable)exp.car));exp = exp.cdr;
returnFrame=returnFrame.addBinding(
							new Binding(Symbols.OldType,
								(Flowable)exp.car));exp = exp.cdr;
returnFrame=returnFrame.addBinding(
							new Binding(Symbols.NewType,
								(Flowable)exp.car));exp = exp.cdr;
						return returnFrame;
					} else {
						return KStream.theEmptyStream;
					} 
			}
		
			/// <summary>
			/// Under the key ElementCompleteName in PpinfoTypeCorrectorTable, stores a Segment of
			/// four parts in order: TypeEntryPrefix, OldType, TypeEntrySeparator and NewType.
			/// Puthash's result is returned.
			/// </summary>
			public Flowable ApplyMappedBody(Environment env, Globals globals) {	
			
					return env.lookupVariable(Symbols.Puthash
).apply(
						env.lookupVariable(Symbols.ElementCompleteName
).crossCons(
							env.lookupVariable(Symbols.PpinfoTypeCorrectorTable
).
							crossCons(
								env.lookupVariable(Symbols.Segment
).
								apply(
									((Sexp)Constants.TypeEntryPrefix
).
											crossCons(
										env.lookupVariable(Symbols.OldType
).
											crossCons(
												((Sexp)Constants.TypeEntrySeparator).
												crossCons(
													env.lookupVariable(Symbols.NewType
).crossCons((Flowable)Compound.nil)))),null, globals).
									crossCons((Flowable)Compound.nil))), null, globals); 
			}
		
			/// <summary>
			/// One-argument pattern binding ElementCompleteName; () or two or more arguments fail.
			/// </summary>
			public Flowable BindSingleOperand(Compound exp, Environment env, Globals globals) {
				Frame returnFrame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					 if (exp!=Compound.nil && exp.cdr==Compound.nil) {
						returnFrame=returnFrame.addBinding(
							new Binding(Symbols.ElementCompleteName,
								(Flowable)exp.car));
						return returnFrame;
					} else {
						return KStream.theEmptyStream;
					} 
			}
		
			/// <summary>
			/// Returns Gethash's result for ElementCompleteName in PpinfoTypeCorrectorTable, the
			/// key that clause 2 writes under.
			/// </summary>
			public Flowable ApplyToSingleOperand(Environment env, Globals globals) {	
			
					return env.lookupVariable(Symbols.Gethash
).apply(
						env.lookupVariable(Symbols.ElementCompleteName
).crossCons(
							env.lookupVariable(Symbols.PpinfoTypeCorrectorTable
).
							crossCons((Flowable)Compound.nil)), null, globals); 
			}
		
			/// <summary>
			/// One-argument pattern binding Prj.
			/// </summary>
			public Flowable BindSingleValue(Compound exp, Environment env, Globals globals) {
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
			/// Defines FileInfoName from Prj and the type-corrector file-name constant before the
			/// probe below reads it.
			/// </summary>
			public Flowable EvaluateConditional(Environment env, Globals globals) {	
					((Sexp)env.defineVariable(Symbols.FileInfoName,
								env.lookupVariable(Symbols.NewFileInfoName
).apply(
									env.lookupVariable(Symbols.Prj
).
									crossCons(
										((Sexp)Constants.TypeCorrectorFileName
).crossCons((Flowable)Compound.nil)), null, globals))).
					forceAllSolutions();
					// A Globals.FALSE head from ProbeFile returns Globals.TRUE without touching
					// the table. Otherwise the contents read by LoadMultilingual are passed,
					// together with PpinfoTypeCorrectorTable, to IncludeValuesInTable.
					return 
						env.lookupVariable(Symbols.ProbeFile
).apply(
						env.lookupVariable(Symbols.FileInfoName
).crossCons((Flowable)Compound.nil), null, globals).
						getHead()==Globals.FALSE ? 
							Globals.TRUE : 
							env.lookupVariable(Symbols.IncludeValuesInTable
).apply(
								env.lookupVariable(Symbols.PpinfoTypeCorrectorTable
).
								crossCons(
									env.lookupVariable(Symbols.LoadMultilingual
).apply(
										env.lookupVariable(Symbols.FileInfoName
).crossCons((Flowable)Compound.nil), null, globals).
									crossAppend((Flowable)Compound.nil)), null, globals);
			}
		
		/// <summary>
		/// Chooses the binder/body pair that apply uses; it is fixed at construction and copied by
		/// getcopy.
		/// </summary>
		public int closureid = 0;
		
			public ControlFormClosure(int cid, Environment env, Globals globals)
				: base(env) {
					closureid = cid;
				}
		
			/// <summary>
			/// Dispatches on closureid; only the head frame of a successful match extends env for
			/// the body.
			/// </summary>
			public override Flowable apply(Compound args, Flowable exp,
					Globals globals) {
					Flowable body = null;
					Flowable solution = null;
					switch(closureid) {
						case 3: { 
										solution = MatchThreeOperands(args, env, globals);
					if (solution != KStream.theEmptyStream) {
						body = ReturnEmptyList(env.adjoin((Frame)
											solution.getHead()), globals);
					}break;
								}

						case 2: { 
										solution = BindThreeOperands(args, env, globals);
					if (solution != KStream.theEmptyStream) {
						body = ApplyMappedBody(env.adjoin((Frame)
											solution.getHead()), globals);
					}break;
								}

						case 1: { 
										solution = BindSingleOperand(args, env, globals);
					if (solution != KStream.theEmptyStream) {
						body = ApplyToSingleOperand(env.adjoin((Frame)
											solution.getHead()), globals);
					}break;
								}

						case 0: { 
										solution = BindSingleValue(args, env, globals);
					if (solution != KStream.theEmptyStream) {
						body = EvaluateConditional(env.adjoin((Frame)
											solution.getHead()), globals);
					}break;
								}

					}
					// On a failed match, CallxOperator gives theEmptyStream, another symbol is
					// returned unchanged, and anything else throws OutOfTheLanguageException. An
					// id outside 0 to 3 leaves solution null and returns null.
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
			/// Puts the same clause onto a new environment; globals is null because the constructor
			/// does not use it.
			/// </summary>
			public override ClosureAtom getcopy(Environment env) {
				return new ControlFormClosure(closureid, env, null);
			}
		}

}
