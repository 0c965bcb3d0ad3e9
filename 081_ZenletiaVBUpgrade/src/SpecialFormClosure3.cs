/*
 * Implements six interpreter closures for the Kablok runtime, chosen by the integer id given at
 * construction. Id 0 walks the project's user controls and stores each control's type name in the
 * inheritance table. Id 2 loads source and library skeletons and then runs ProcessPendingTypes. Id
 * 3 walks GlobalTypesToBeProcessed with an id-4 closure, which binds module, library and type list
 * and walks that list with an id-5 closure that calls SetInfo and GetInfo per type. Id 1 takes one
 * argument, yields nil and serves as the catch handler. Deferred steps re-enter through call,
 * keyed by a label and a state array.
 */
namespace Zenletia.VBUpgrade
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using System;
	
	/// <summary>
	/// Serializable closure atom that hands its captured environment to the base class; every body
	/// later runs in that environment extended with a fresh argument frame.
	/// </summary>
	[Serializable]
	public class SpecialFormClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the body apply runs. Apply handles 0 through 5; any other value leaves both
		/// bindings and result null, so apply returns null.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Keeps only the id here; env is stored by the ClosureAtom base constructor.
		/// </summary>
		public SpecialFormClosure3(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Each case first matches args against its body's arity, giving a frame of bindings or
		/// KStream.theEmptyStream on a mismatch. It then runs the body in env adjoined with that
		/// frame. A mismatch falls through to the check after the switch, which chooses between no
		/// solutions, returning exp, or throwing.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
			
			switch(closureid)
			{
				// Id 5 takes exactly one argument, bound to TypeKeyword; RunSequenceBody passes a
				// fresh id-5 closure to IterSegment together with TypeList.
				case 5:
				{
					bindings = BindSingleArgument(args, env, globals);
					// A reference comparison with the shared empty-stream instance marks an arity
					// mismatch; the body is skipped and the post-switch check handles it.
					if ((object) bindings != (object) KStream.theEmptyStream)
					{
						result = ApplyStoredProcedure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()), globals);
					}
					break;
				}
				
				// Id 4 takes one argument that must pass the Epair check with exactly three
				// operands (see EvaluateExpressionArgument).
				case 4:
				{
					bindings = EvaluateFirstArgument(args, env, globals);
					if ((object) bindings != (object) KStream.theEmptyStream)
					{
						// When the caller passes CallXOperator as exp, the body runs lazily for
						// each element of the bindings stream through flatmap; otherwise the head
						// frame is used directly.
						if ((object) exp != (object) KnownSymbols.CallXOperator)
						{
							result = RunSequence(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()), globals);
						}
						else
						{
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = bindings;
							SpecialFormClosure3 target = this;
							// Label 1 routes each flatmapped element back into call, whose state
							// array carries only globals; call then adjoins that element's frame
							// and runs RunSequence.
							int label = 1;
							object[] state = new object[1];
							state[0] = globals;
							
							result = source.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) target, label, state));
						}
					}
					break;
				}
				
				// Id 1 takes one argument, bound to XValue, and always yields nil; HandleUserThrow
				// uses this closure as the handler after a caught throw.
				case 1:
				{
					bindings = BindOneArgument(args, env, globals);
					if ((object) bindings != (object) KStream.theEmptyStream)
					{
						result = ReturnNil(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()), globals);
					}
					break;
				}
				
				// Id 3 takes no arguments: nil args binds the empty frame, and anything else
				// counts as a mismatch.
				case 3:
				{
					if ((object) args == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = StartDispatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()), globals);
					}
					else
					{
						bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				
				// Id 2 takes exactly two arguments, bound to LibrariesSkeletons and SourceFiles.
				case 2:
				{
					bindings = BindTwoArguments(args, env, globals);
					if ((object) bindings != (object) KStream.theEmptyStream)
					{
						result = RunDefinition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()), globals);
					}
					break;
				}
				
				// Id 0 takes no arguments, like id 3, and runs InitializeFrames.
				case 0:
				{
					if ((object) args == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						bindings = PairFrame.nil;
						result = InitializeFrames(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()), globals);
					}
					else
					{
						bindings = KStream.theEmptyStream;
					}
					break;
				}
				
			}
			
			// This is reached on an arity mismatch or a failed Epair check. Under CallXOperator
			// the mismatch gives the empty stream, so the call has no solutions. Otherwise a
			// symbol exp is returned unchanged, and any other exp raises
			// OutOfTheLanguageException.
			if ((object) bindings == (object) KStream.theEmptyStream)
			{
				if ((object) exp == (object) KnownSymbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// Builds a closure with the same id over another environment; globals goes in as null,
		/// which the constructor does not keep.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new SpecialFormClosure3(closureid, env, null);
		}
		
		/// <summary>
		/// Re-entry point for deferred work. Label 1 comes from apply's id-4 flatmap, with state
		/// [globals]. Label 0 comes from ForceResultStep's promise, with state [stream, env,
		/// globals]. Any other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			
			switch(label)
			{
				case 1:
				{
					// The adjoined environment is stored in the static
					// InternalFunction.addjoinresult, so any other reader of that field sees it,
					// and is then passed to RunSequence.
					InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = RunSequence(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				}
				
				case 0:
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable rest = null;
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable handled = null;
					try
					{
						// Taking the tail forces the next part of the stream, which is where a
						// user throw from a later solution surfaces. Catching it here gives later
						// solutions the same handling that RunProtected gives the first.
						rest = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]).tail();
					}
					catch (UserThrownKablokException thrown)
					{
						handled = HandleUserThrow(thrown, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					}
					
					// Only when nothing was caught does the tail go back through ForceResultStep,
					// which wraps it again so each further element stays guarded.
					if (handled == null)
					{
						handled = ForceResultStep(rest, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					}
					
					result = handled;
					break;
				}
				
			}
			
			return result;
		}
		
		/// <summary>
		/// Calls the IterSegment function with two arguments: a fresh id-4 closure over this env,
		/// and the value of GlobalTypesToBeProcessed. The id-4 apply expects one Epair expression
		/// per call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartDispatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(KnownSymbols.IterSegment).apply(new SpecialFormClosure3(4, env, globals).crossCons(env.lookupVariable(KnownSymbols.GlobalTypesToBeProcessed).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Accepts exactly one argument, because the test rejects both nil and lists longer than
		/// one. For example, (a) passes, while () and (a b) give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return EvaluateExpressionArgument(exp.car, bindings, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpressionArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The result of wfeFunctorCheckExpression replaces exp. A non-null result is treated
			// as a compound whose cdr holds the Epair's operands; null means the check failed and
			// gives the empty stream.
			if
			((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KnownSymbols.Epair)) != null)
			{
				return BindThreeArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the three operands in order to ModuleName, Lib and TypeList, so (m lib types)
		/// gives ModuleName=m, Lib=lib and TypeList=types. Any other length yields the empty stream
		/// and binds nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.ModuleName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Lib, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.TypeList, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				// The frame is returned as the Flowable result; apply takes its head and casts it
				// back to a Frame to adjoin.
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Forwards to RunSequenceBody; apply (id 4, direct path) and call (label 1) both enter
		/// here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return RunSequenceBody(env, globals);
		}
		
		/// <summary>
		/// Runs once per Epair: it sets the current module, picks that module's class definition,
		/// then hands the type list on to id-5 closures.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSequenceBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// CurrentModuleName is set from GetLeftSide of ModuleName and forced first, because
			// the next step reads it. That step is a three-way choice on Lib. If Lib equals
			// UserText, CurrentClassDefinition comes from GethashMultipleModule over UserTypes; if
			// it equals LibraryText, it comes from the same lookup over LibraryTypes. Otherwise
			// the test on Globals.TRUE serves as the catch-all arm and assigns NullKeyword's
			// value.
			env.setVariable(KnownSymbols.CurrentModuleName, env.lookupVariable(KnownSymbols.GetLeftSide).apply(env.lookupVariable(KnownSymbols.ModuleName).crossCons((Flowable) Compound.nil), (Flowable) null, globals)).forceAllSolutions();
			((object) env.lookupVariable(KnownSymbols.EqualPredicate).apply(env.lookupVariable(KnownSymbols.Lib).crossCons(((Sexp) MigrationConstants.UserText).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).getHead() == (object) Globals.FALSE ? (object) env.lookupVariable(KnownSymbols.EqualPredicate).apply(env.lookupVariable(KnownSymbols.Lib).crossCons(((Sexp) MigrationConstants.LibraryText).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).getHead() == (object) Globals.FALSE ? (object) ((Sexp) Globals.TRUE).getHead() == (object) Globals.FALSE ? Globals.FALSE : env.setVariable(KnownSymbols.CurrentClassDefinition, env.lookupVariable(KnownSymbols.NullKeyword)) : env.setVariable(KnownSymbols.CurrentClassDefinition, env.lookupVariable(KnownSymbols.GethashMultipleModule).apply(env.lookupVariable(KnownSymbols.CurrentModuleName).crossCons(env.lookupVariable(KnownSymbols.LibraryTypes).crossCons((Flowable) Compound.nil)), (Flowable) null, globals)) : env.setVariable(KnownSymbols.CurrentClassDefinition, env.lookupVariable(KnownSymbols.GethashMultipleModule).apply(env.lookupVariable(KnownSymbols.CurrentModuleName).crossCons(env.lookupVariable(KnownSymbols.UserTypes).crossCons((Flowable) Compound.nil)), (Flowable) null, globals))).forceAllSolutions();
			// IterSegment gets a fresh id-5 closure and TypeList. This call is returned unforced,
			// so the caller decides when it runs.
			return env.lookupVariable(KnownSymbols.IterSegment).apply(new SpecialFormClosure3(5, env, globals).crossCons(env.lookupVariable(KnownSymbols.TypeList).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Takes exactly one argument, bound to TypeKeyword, with the same arity test as
		/// EvaluateFirstArgument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.TypeKeyword, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return bindings;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Calls the function that MUtils.the_sexecuting gives for SetInfo and the bound type, and
		/// forces it. Then returns the GetInfo function from SymbolTableGlobal, applied to that
		/// type.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyStoredProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable setInfo = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(KnownSymbols.SetInfo, env.lookupVariable(KnownSymbols.TypeKeyword));
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound setInfoArguments;
			// The one-element argument list (nil) is built on first use and cached in
			// MigrationConstants.CompoundSlot22, so every later call reuses the same instance.
			if ((object) MigrationConstants.CompoundSlot22 != null)
			{
				setInfoArguments = MigrationConstants.CompoundSlot22;
			}
			else
			{
				setInfoArguments = new Compound((Sexp) Compound.nil, (Compound) Compound.nil);
				MigrationConstants.CompoundSlot22 = setInfoArguments;
			}
			// Forced so that SetInfo's effect is complete before the GetInfo call is built and
			// returned.
			setInfo.apply(setInfoArguments, (Flowable) null, globals).forceAllSolutions();
			return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(KnownSymbols.GetInfo, env.lookupVariable(KnownSymbols.SymbolTableGlobal)).apply(env.lookupVariable(KnownSymbols.TypeKeyword).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Takes exactly two arguments: LibrariesSkeletons gets the first and SourceFiles the
		/// second. (a b) binds both, while () or (a b c) yield the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (exp.Length() == 2)
			{
				bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.LibrariesSkeletons, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.SourceFiles, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return bindings;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Runs the project load as a fixed sequence; each step is forced with forceAllSolutions,
		/// so its effects finish in this order before the next step starts.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Registers ProjectNameGlobal through the AddPrjName function of RenamingTable.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(KnownSymbols.AddPrjName, env.lookupVariable(KnownSymbols.RenamingTable)).apply(env.lookupVariable(KnownSymbols.ProjectNameGlobal).crossCons((Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			// Opens an AdvanceControl block with the two time values and the length of
			// SourceFiles; the FinishBlock call below closes it.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(KnownSymbols.InitBlock, env.lookupVariable(KnownSymbols.AdvanceControl)).apply(env.lookupVariable(KnownSymbols.LoadSourceFilesTime).crossCons(env.lookupVariable(KnownSymbols.LoadLibrariesTime).crossCons(env.lookupVariable(KnownSymbols.SegmentLength).apply(env.lookupVariable(KnownSymbols.SourceFiles).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil))), (Flowable) null, globals).forceAllSolutions();
			// LoadingUserSkeletons is TRUE only while user skeletons are loaded and the project
			// entries are written; it is reset to FALSE after UpdatehashMultiple.
			env.setVariable(KnownSymbols.LoadingUserSkeletons, (Flowable) Globals.TRUE).forceAllSolutions();
			// LoadSkeletons receives the paths built from SkeletonExtension and SourceFiles, plus
			// SourceFiles itself.
			env.lookupVariable(KnownSymbols.LoadSkeletons).apply(env.lookupVariable(KnownSymbols.BuildWholePaths).apply(((Sexp) MigrationConstants.SkeletonExtension).crossCons(env.lookupVariable(KnownSymbols.SourceFiles).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(KnownSymbols.SourceFiles).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).forceAllSolutions();
			// Stores the AmpTypeKeyword result for the project in UserGlobals, keyed twice by the
			// project name. The next call updates UserTypes with ProjectDefinition under the same
			// two keys.
			env.lookupVariable(KnownSymbols.PuthashMultiple).apply(env.lookupVariable(KnownSymbols.ProjectNameGlobal).crossCons(env.lookupVariable(KnownSymbols.ProjectNameGlobal).crossCons(env.lookupVariable(KnownSymbols.UserGlobals).crossCons(env.lookupVariable(KnownSymbols.AmpTypeKeyword).apply(env.lookupVariable(KnownSymbols.ProjectNameGlobal).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil)))), (Flowable) null, globals).forceAllSolutions();
			env.lookupVariable(KnownSymbols.UpdatehashMultiple).apply(env.lookupVariable(KnownSymbols.ProjectNameGlobal).crossCons(env.lookupVariable(KnownSymbols.ProjectNameGlobal).crossCons(env.lookupVariable(KnownSymbols.UserTypes).crossCons(env.lookupVariable(KnownSymbols.ProjectDefinition).crossCons((Flowable) Compound.nil)))), (Flowable) null, globals).forceAllSolutions();
			env.setVariable(KnownSymbols.LoadingUserSkeletons, (Flowable) Globals.FALSE).forceAllSolutions();
			// After the block closes, the test that follows calls SegmentPredicate on
			// LibrariesSkeletons. FALSE skips library loading, and any other value runs
			// RunAlternateBranch; either result is forced.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(KnownSymbols.FinishBlock, env.lookupVariable(KnownSymbols.AdvanceControl)).apply((Compound) Compound.nil, (Flowable) null, globals).forceAllSolutions();
			((object) env.lookupVariable(KnownSymbols.SegmentPredicate).apply(env.lookupVariable(KnownSymbols.LibrariesSkeletons).crossCons((Flowable) Compound.nil), (Flowable) null, globals).getHead() == (object) Globals.FALSE ? Globals.TRUE : RunAlternateBranch(env, globals)).forceAllSolutions();
			// AllSkeletonsLoaded is set only after both skeleton phases. The pending-type
			// processing is returned unforced as the body's result.
			env.setVariable(KnownSymbols.AllSkeletonsLoaded, (Flowable) Globals.TRUE).forceAllSolutions();
			return env.lookupVariable(KnownSymbols.ProcessPendingTypes).apply((Compound) Compound.nil, (Flowable) null, globals);
		}
		
		/// <summary>
		/// Library phase: a second AdvanceControl block sized by the length of LibrariesSkeletons.
		/// Inside it, LoadActivexSkeletons receives the object found for the project's source
		/// module folder. The closing FinishBlock call is returned, and RunDefinition forces it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAlternateBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(KnownSymbols.InitBlock, env.lookupVariable(KnownSymbols.AdvanceControl)).apply(env.lookupVariable(KnownSymbols.LoadLibrariesTime).crossCons(env.lookupVariable(KnownSymbols.PreProcessFilesTime).crossCons(env.lookupVariable(KnownSymbols.SegmentLength).apply(env.lookupVariable(KnownSymbols.LibrariesSkeletons).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil))), (Flowable) null, globals).forceAllSolutions();
			env.lookupVariable(KnownSymbols.LoadActivexSkeletons).apply(env.lookupVariable(KnownSymbols.QualaraObjectGetSimpObject).apply(env.lookupVariable(KnownSymbols.QualaraProjectInfoGetSourceModuleFolder).apply(env.lookupVariable(KnownSymbols.GetProject).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(KnownSymbols.FinishBlock, env.lookupVariable(KnownSymbols.AdvanceControl)).apply((Compound) Compound.nil, (Flowable) null, globals);
		}
		
		/// <summary>
		/// Defines VbProject, then a user-control iterator built from it, then UserCtrl as nil. The
		/// iterator definition reads VbProject, so that order is required.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InitializeFrames(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Sexp) env.defineVariable(KnownSymbols.VbProject, env.lookupVariable(KnownSymbols.QualaraObjectGetSimpObject).apply(env.lookupVariable(KnownSymbols.GetProject).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(KnownSymbols.UsrCtrlItr, env.lookupVariable(KnownSymbols.CvbProjectGetVbUserControlIterator).apply(env.lookupVariable(KnownSymbols.VbProject).crossCons((Flowable) Compound.nil), (Flowable) null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(KnownSymbols.UserCtrl, (Flowable) Compound.nil)).forceAllSolutions();
			// Runs the control loop under catch handling, so the ExitLoop throw that ends it
			// becomes the handler's result.
			return RunProtected(env, globals);
		}
		
		/// <summary>
		/// AddCatchBinding binds the thrown type to ExitLoop. An empty-stream result rethrows the
		/// original exception unchanged. Otherwise the handler is a fresh id-1 closure, flatmapped
		/// through a KCatchInternalFunction that carries the exception.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HandleUserThrow(Zenletia.Kablok.Runtime.exceptions.UserThrownKablokException c, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) AddCatchBinding(c.type, PairFrame.nil, env, globals) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw c;
			}
			else
			{
				return new SpecialFormClosure3(1, env, globals).flatmap((InternalFunction) new KCatchInternalFunction(c, globals));
			}
		}
		
		/// <summary>
		/// Takes exactly one argument, bound to XValue.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOneArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.XValue, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return bindings;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body of id 1. It ignores its environment and always yields nil, so a caught throw ends
		/// in nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnNil(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Compound.nil;
		}
		
		/// <summary>
		/// Empty and single-element streams are returned as they are. A longer stream is rebuilt as
		/// its head interleaved with a promise; forcing the promise calls label 0, which takes the
		/// tail under the same catch and comes back here. For a, b, c: a comes at once, forcing
		/// wraps b, c again, and c alone is returned unwrapped.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceResultStep(Zenletia.Kablok.Runtime.evaluator.streams.Flowable result, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) result == (object) KStream.theEmptyStream || result.isSingletonStream())
			{
				return result;
			}
			else
			{
				Sexp head = result.getHead();
				SpecialFormClosure3 target = this;
				int label = 0;
				object[] state = new object[3];
				state[0] = result;
				state[1] = env;
				state[2] = globals;
				
				return head.interleave((Forzable) new GenericPromise((DelayedCallInterface) target, label, state));
			}
		}
		
		/// <summary>
		/// Runs RunLoop, and a UserThrownKablokException goes to HandleUserThrow. Without a throw,
		/// the loop's result goes through ForceResultStep so that later elements are guarded too.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunProtected(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ex = null;
			try
			{
				result = RunLoop(env, globals);
			}
			catch (UserThrownKablokException thrown)
			{
				ex = HandleUserThrow(thrown, env, globals);
			}
			
			if (ex == null)
			{
				ex = ForceResultStep(result, env, globals);
			}
			
			return ex;
		}
		
		/// <summary>
		/// Matches a thrown type by binding it to ExitLoop in the given frame; the frame is the
		/// match result, which HandleUserThrow compares with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddCatchBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.ExitLoop, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			result = cframe;
			return result;
		}
		
		/// <summary>
		/// running is never set to false, so leaving the loop takes an exception, such as the
		/// ExitLoop throw from RunLoopIteration that RunProtected catches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunLoop(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool running = true;
			while (running)
			{
				// Forced on each pass so the iterator advance and the table write finish before
				// the next pass.
				RunLoopIteration(env, globals).forceAllSolutions();
			}
			return Globals.TRUE;
		}
		
		/// <summary>
		/// One pass advances the iterator into UserCtrl. It then either throws ExitLoop when
		/// UserCtrl equals ZeroInteger, or records the control's type name in InheritanceTable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunLoopIteration(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Forced at once because the comparison below reads UserCtrl.
			env.setVariable(KnownSymbols.UserCtrl, env.lookupVariable(KnownSymbols.CvbUserControlIteratorGetNext).apply(env.lookupVariable(KnownSymbols.UsrCtrlItr).crossCons((Flowable) Compound.nil), (Flowable) null, globals)).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable outcome;
			// Any EqualPredicate result other than FALSE counts as a match, so only FALSE
			// continues the walk.
			if
			((object) env.lookupVariable(KnownSymbols.EqualPredicate).apply(env.lookupVariable(KnownSymbols.UserCtrl).crossCons(((Sexp) MigrationConstants.ZeroInteger).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).getHead() != (object) Globals.FALSE)
			{
				// The quoted ExitLoop symbol is the thrown type that AddCatchBinding later binds.
				outcome = env.lookupVariable(KnownSymbols.ThrowKeyword).apply(((Sexp)new QuotedAtom((Sexp) KnownSymbols.ExitLoop)).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
			}
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable puthash = env.lookupVariable(KnownSymbols.Puthash);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeName = env.lookupVariable(KnownSymbols.CvbUserControlModuleKGetTypename).apply(env.lookupVariable(KnownSymbols.UserCtrl).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable inheritanceTable = env.lookupVariable(KnownSymbols.InheritanceTable);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable ampType = env.lookupVariable(KnownSymbols.AmpTypeKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ampTypeArguments;
				// The argument list (UserControlTypeName) is built once and cached in
				// MigrationConstants.CompoundSlot23 for reuse on every pass.
				if ((object) MigrationConstants.CompoundSlot23 != null)
				{
					ampTypeArguments = MigrationConstants.CompoundSlot23;
				}
				else
				{
					ampTypeArguments = new Compound((Sexp) MigrationConstants.UserControlTypeName, (Compound) Compound.nil);
					MigrationConstants.CompoundSlot23 = ampTypeArguments;
				}
				// puthash gets the type name, InheritanceTable and the AmpTypeKeyword result for
				// UserControlTypeName, in that order. The call is returned unforced, and RunLoop
				// forces it.
				outcome = puthash.apply(typeName.crossCons(inheritanceTable.crossCons(ampType.apply(ampTypeArguments, (Flowable) null, globals).crossCons((Flowable) Compound.nil))), (Flowable) null, globals);
			}
			return outcome;
		}
		
	}
	
}
