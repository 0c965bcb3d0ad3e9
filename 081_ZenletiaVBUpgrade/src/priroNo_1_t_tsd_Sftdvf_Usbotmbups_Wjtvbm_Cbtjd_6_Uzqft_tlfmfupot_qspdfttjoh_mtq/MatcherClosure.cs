/*
 * Pattern-matching closures that process one module skeleton. closureid picks which of nine
 * argument patterns and bodies apply runs, and call resumes matching or guard work from a numeric
 * label plus a captured state array whenever a step yields several solutions. With closureid 3, a
 * skeleton form and a file name are matched, then DefineAndRunProgram resets and fills
 * module-level variables in the environment. It also records names in renaming, symbol and hash
 * tables, and maps or iterates new MatcherClosure instances (ids 2, 4, 5, 6, 7, 8) over parameter,
 * type and enum segments. Matching extends frames with addBinding, and KStream.theEmptyStream
 * means no match; segment variables are SegmentAtoms whose end moves forward as a scan advances.
 * The static InternalFunction.addjoinresult and ActiveXTypeAtoms.ReservedCompound8/9 fields are
 * shared by all instances, and the library register save and restore must bracket the per-module
 * resets.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh_mtq
{
	/// <summary>
	/// Marked serializable; closureid is the only state declared here, and the environment given to
	/// the constructor is passed to the ClosureAtom base, whose env field the bodies read.
	/// </summary>
	[System.Serializable]
	public class MatcherClosure : ClosureAtom
	{
		
		/// <summary>
		/// globals is accepted but not stored; only the id and the environment define the closure,
		/// which is why getcopy can pass null for it.
		/// </summary>
		public MatcherClosure(int cid, Environment env, Globals globals) : base(env){ closureid = cid; }

		/// <summary>
		/// Chooses the pattern and body apply runs. Ids 0 to 8 have cases in apply.
		/// DefineAndRunProgram creates instances with ids 4, 5, 6 and 7, ApplyWithEnvironment with
		/// id 8, and CompileRuleAndDefine with id 2.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Each case first matches args into a fresh PairFrame; a result other than the empty
		/// stream means the pattern fit, and its head frame is adjoined to the closure environment
		/// before the body runs. exp tells how the caller wants the result: for
		/// SymbolNames.CallXOperator, ids 1, 3 and 6 flatmap the body over every match frame; in
		/// every other case only the first frame is used.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable retval = null;
			Flowable result = null;
			switch (closureid)
			{
				// Id 8 is mapped by ApplyWithEnvironment over the Rest of a class form, so each
				// call receives one class member, bound as Element; the Cls the body reads comes
				// from the environment this closure was created with.
				case 8: 
					result = this.BindRuleFirst(args, env, globals);
					if (result != KStream.theEmptyStream)
					{
						retval = this.EvaluateRuleRest(env.adjoin((Frame) result.getHead()), globals);
					}
					
					break;
				
				// Id 7 is mapped over the module's Params; each element is bound as Cls and then
				// tested against class and sub-declaration shapes.
				case 7: 
					result = this.BindFirstArgument(args, env, globals);
					if (result != KStream.theEmptyStream)
					{
						retval = this.AdjoinAndApply(env.adjoin((Frame) result.getHead()), globals);
					}
					
					break;
				
				// Id 6 is mapped over EnumDeclTmpSegment; the single argument must be an Epair
				// form of a name and a three-value segment, or the fallback after the switch
				// handles the failed match.
				case 6: 
					result = this.MatchPairHead(args, env, globals);
					if (result != KStream.theEmptyStream)
					{
						if (exp != SymbolNames.CallXOperator)
						{
							retval = this.IfBranchCheck(env.adjoin((Frame) result.getHead()), globals);
						}
						else
						{
							// Label 7 in call adjoins each match frame and runs the same
							// IfBranchCheck, so every match contributes to the returned stream.
							retval = result.flatmap((InternalFunction)new GenericInternalFunction(this, 7, new object[]{globals}));
						}
					}
					
					break;
				
				// Id 5 is mapped over TypeDeclTmpSegment; each type declaration name is checked
				// for a duplicate and renamed when one is found.
				case 5: 
					result = this.BindPrimaryValue(args, env, globals);
					if (result != KStream.theEmptyStream)
					{
						retval = this.TestPrimaryValue(env.adjoin((Frame) result.getHead()), globals);
					}
					
					break;
				
				// Id 4 is iterated over Params, handing each parameter to ToSkeletonEval.
				case 4: 
					result = this.BindLeftOperand(args, env, globals);
					if (result != KStream.theEmptyStream)
					{
						retval = this.ApplyLeftOperand(env.adjoin((Frame) result.getHead()), globals);
					}
					
					break;
				
				// Id 2 is mapped by CompileRuleAndDefine over an argument segment so that each
				// argument goes through EvalDepthFirst before the functor is applied.
				case 2: 
					result = this.BindLeftPair(args, env, globals);
					if (result != KStream.theEmptyStream)
					{
						retval = this.ApplyLeftRule(env.adjoin((Frame) result.getHead()), globals);
					}
					
					break;
				
				// Id 3 takes a skeleton form followed by exactly one file name; on a match
				// DefineAndRunProgram processes the whole module in the adjoined environment.
				case 3: 
					result = this.EvaluateSequence(args, env, globals);
					if (result != KStream.theEmptyStream)
					{
						if (exp != SymbolNames.CallXOperator)
						{
							retval = this.DefineAndRunProgram(env.adjoin((Frame) result.getHead()), globals);
						}
						else
						{
							// Label 17 runs DefineAndRunProgram once per match frame.
							retval = result.flatmap((InternalFunction)new GenericInternalFunction(this, 17, new object[]{globals}));
						}
					}
					
					break;
				
				// Id 1 takes one compound expression, splits it into Functor and Rest, and
				// rebuilds it from evaluated parts.
				case 1: 
					result = this.BindFirstPattern(args, env, globals);
					if (result != KStream.theEmptyStream)
					{
						if (exp != SymbolNames.CallXOperator)
						{
							retval = this.CompileRuleAndDefine(env.adjoin((Frame) result.getHead()), globals);
						}
						else
						{
							retval = result.flatmap((InternalFunction)new GenericInternalFunction(this, 1, new object[]{globals}));
						}
					}
					
					break;
				
				// Id 0 takes one expression, bound as X, and evaluates it in the optimized
				// environment.
				case 0: 
					result = this.BindRulesArgs(args, env, globals);
					if (result != KStream.theEmptyStream)
					{
						retval = this.ApplyOptimizedRule(env.adjoin((Frame) result.getHead()), globals);
					}
					
					break;
				}

			// No pattern matched. A CallXOperator caller gets the empty stream, which means zero
			// solutions. A symbol expression is returned unchanged. Any other expression raises
			// OutOfTheLanguageException.
			if (result == KStream.theEmptyStream)
			{
				if (exp == SymbolNames.CallXOperator)
				{
					retval = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					retval = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			
			return retval;
		}
		/// <summary>
		/// Makes a closure with the same id on another environment; globals is null because the
		/// constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new MatcherClosure(this.closureid, env, null);
		}
		/// <summary>
		/// Continuation dispatcher, reached through GenericInternalFunction and GenericPromise with
		/// the label they were created with. state holds the values captured at that point, in the
		/// order their creator listed them, and arg is the current solution: a match frame, a
		/// stream whose head is a frame, or a guard value.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable retval = null;
			switch (label)
			{
				// All-solutions path of id 3: each match frame is adjoined and the module body
				// runs for it. The adjoined environment passes through the static
				// InternalFunction.addjoinresult, which every instance shares.
				case 17: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					retval = this.DefineAndRunProgram(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				// Continues EvaluateSequence after the skeleton form matched into arg: the
				// remaining arguments must be exactly one file name.
				case 16: 
					retval = this.BindSingleValue((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				// Resumes MatchSegmentSequence when one renames-to element produced several
				// frames; the scan restarts from the remaining list with each frame and the same
				// segment start.
				case 15: 
					retval = this.MatchSegmentSequence((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				
				// Backtracking promise of MatchSegmentRecursive. state[0] is the list position
				// where the last solution was found, so its cdr continues the scan one element
				// further with the frame from before the segment binding, giving the next, longer
				// segment. Labels 13, 10, 3 and 2 work the same way for the other scanners.
				case 14: 
					retval = this.MatchSegmentRecursive(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 13: 
					retval = this.MatchSecondSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				// Follows a successful string guard in the sub-declaration scan and binds the
				// elements after the string as S2.
				case 12: 
					retval = this.MatchThirdPattern((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				// Filters a guard that produced several values: a FALSE value drops that branch,
				// and any other value yields the saved match frame in state[0]. Label 8 is the
				// same filter for CheckRuleResult.
				case 11: 
					if (arg == Globals.FALSE)
					{
						return KStream.theEmptyStream;
					}
					
					retval = (Flowable) state[0];
					break;
				
				case 10: 
					retval = this.MatchRuleSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 9: 
					// Counterpart of label 12 for MatchRuleSegment.
					retval = this.BindRuleSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 8: 
					if (arg == Globals.FALSE)
					{
						return KStream.theEmptyStream;
					}
					
					retval = (Flowable) state[0];
					break;
				
				case 7: 
					// All-solutions path of id 6; each frame is adjoined before IfBranchCheck.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					retval = this.IfBranchCheck(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 6: 
					// Labels 6, 5 and 4 chain the ReduceCondition steps, so the renaming test in
					// IfBranchCheck is evaluated value by value as a short-circuit or.
					retval = this.ReduceConditionTrue(arg, (Environment) state[0], (Globals) state[1]);
					break;
				
				case 5: 
					retval = this.ReduceConditionAlt(arg, (Environment) state[0], (Globals) state[1]);
					break;
				
				case 4: 
					retval = this.ReduceConditionFalse(arg, (Environment) state[0], (Globals) state[1]);
					break;
				
				case 3: 
					retval = this.MatchSegmentRangeRecursive(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 2: 
					retval = this.MatchStringRecursive(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 1: 
					// All-solutions path of id 1.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					retval = this.CompileRuleAndDefine(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 0: 
					// Adds OriginalStructure to each frame that CompileExpression produced.
					retval = this.BindPatternValue((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			
			return retval;
		}
		/// <summary>
		/// Matches the argument list of id 3. The first element must be a SkeletonMarkerType form,
		/// whose arguments are split into a leading run of renames-to forms, a name and parameters.
		/// Each resulting frame goes to label 16, which requires exactly one more argument. An
		/// empty argument list fails at once.
		/// </summary>
		public Flowable EvaluateSequence(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				Flowable guard = this.MatchHead(exp.car, cframe, env, globals);
				return guard.flatmap((InternalFunction)new GenericInternalFunction(this, 16, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only when exp has exactly one element, bound as FileName on top of the skeleton
		/// frame: for (f) FileName is f, while () and (f g) give the empty stream.
		/// </summary>
		public Flowable BindSingleValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.FileName, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression yields null unless exp has the SkeletonMarkerType functor;
			// on success the cdr, the list after the functor, is scanned.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.SkeletonMarkerType)) != null)
			{
				return this.MatchTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchSegmentSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Collects the leading run of renames-to forms as the IsRenames segment. Elements are
		/// matched against saveframe, which starts as the incoming frame and takes each match's
		/// frame, while cframe holds only the incoming frame plus IsRenames. So the bindings
		/// gathered in saveframe, such as S, do not reach MatchFirstElement. segitem's end is moved
		/// past each matched element, so the binding already stored in cframe sees the final
		/// length.
		/// </summary>
		public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			Frame saveframe = cframe;
			SegmentAtom segitem = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolNames.IsRenames, segitem));
			while (exp != Compound.nil)
			{
				// Matching on saveframe means every renames-to form after the first is checked
				// against the S bound by the first, through MatchWithCheck.
				if ((result = this.MatchElement(exp.car, saveframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (result.isSingletonStream())
					{
						saveframe = (Frame) result.getHead();
					}
					else
					{
						// Several frames: the rest of the scan is handed to label 15 for each
						// frame, and that call builds its own IsRenames segment from the same
						// start iseg.
						return result.flatmap((InternalFunction)new GenericInternalFunction(this, 15, new object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					return this.MatchFirstElement(exp, cframe, env, globals);
				}
				
				segitem.setEnd(exp);
			}
			
			// Reached when every element was a renames-to form; MatchFirstElement then fails on
			// the empty list, so a skeleton needs at least one element after them.
			return this.MatchFirstElement(exp, cframe, env, globals);
		}
		
		public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchWithFunctor(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds the first element after the renames-to run as Name and the remainder as the Params
		/// segment: for (n p1 p2), Name is n and Params covers (p1 p2). An empty list fails.
		/// </summary>
		public Flowable MatchFirstElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.Name, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return this.BindRemainder(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The Params segment runs from exp to the end of the list.
		/// </summary>
		public Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolNames.Params, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchWithFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts only a RenamesToType form and passes its argument list on.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.RenamesToType)) != null)
			{
				return this.MatchWithCheck(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first renames-to form binds S to its argument list. Once S is in the frame, each
		/// later form must have an argument list equal to it, element by element.
		/// </summary>
		public Flowable MatchWithCheck(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (cframe.getValue(SymbolNames.S) != null)
			{
				return this.MatchBoundSegment(exp, cframe, env, globals);
			}
			else
			{
				return this.MatchSegmentRecursive(exp, exp, cframe, env, globals);
			}
		}
		
		/// <summary>
		/// Binds S as a segment that starts at iseg and grows by one element per iteration.
		/// MatchEmptyEnd accepts only an empty remainder, so the scan reaches the end and S covers
		/// the whole argument list; for example, (a b) binds S to (a b). A match inside the loop
		/// would be interleaved with a label 14 promise resuming at the next position.
		/// </summary>
		public Flowable MatchSegmentRecursive(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame saveframe = cframe;
			Flowable result = null;
			SegmentAtom segitem = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolNames.S, segitem));
			while (exp != Compound.nil)
			{
				if ((result = this.MatchEmptyEnd(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return result.interleave(new GenericPromise(this, 14, new object[]{exp, iseg, saveframe, env, globals}));
				}
				
				exp = exp.cdr;
				segitem.setEnd(exp);
			}
			
			return this.MatchEmptyEnd(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Compares exp with the segment already bound to S, from its start to its end, using
		/// equalp, then requires exp to be exhausted. With S = (a b): (a b) matches, (a) fails for
		/// running out, (a c) fails on the mismatch, and (a b c) fails in MatchEndOfInput. A value
		/// of S that is not a SegmentAtom throws.
		/// </summary>
		public Flowable MatchBoundSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound iremain = null;
			Compound savevar = null;
			Sexp bngval = cframe.getBinding(SymbolNames.S).firstValue();
			if (bngval is SegmentAtom)
			{
				SegmentAtom sgitem = (SegmentAtom) bngval;
				iremain = sgitem.getEnd();
				savevar = sgitem.getStart();
			}
			else
			{
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			while (savevar != iremain)
			{
				if (exp != Compound.nil)
				{
					if (!exp.car.equalp(savevar.car))
					{
						return KStream.theEmptyStream;
					}
				}
				else
				{
					return KStream.theEmptyStream;
				}

				savevar = savevar.cdr;
				exp = exp.cdr;
			}
			
			return this.MatchEndOfInput(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds with the unchanged frame only when nothing is left.
		/// </summary>
		public Flowable MatchEndOfInput(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same test, used as the success check of MatchSegmentRecursive.
		/// </summary>
		public Flowable MatchEmptyEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Runs the module body in the environment of the id 3 match, where Name, Params, IsRenames
		/// and FileName are bound. It makes fresh segments and hash tables for the per-module
		/// variables and resolves ModuleName and CurrentModuleName. It records renamings, evaluates
		/// each parameter with closure 4, processes type and enum declarations with closures 5 and
		/// 6, and checks members with closure 7, then publishes the module's tables. Each
		/// statement's result is forced with forceAllSolutions before the next starts, so the order
		/// below is the order of the side effects.
		/// </summary>
		public Flowable DefineAndRunProgram(Environment env, Globals globals)
		{
			// CurrentClassEvents is reset to a new empty Segment before anything else.
			env.setVariable(SymbolNames.CurrentClassEvents, env.lookupVariable(SymbolNames.Segment).apply(Compound.nil, null, globals)).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolNames.OldTypesToBeProcessed, Compound.nil)).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolNames.OldModuleName, Compound.nil)).forceAllSolutions();
			// When IsEqual reports CurrentLibraryName different from ActiveXTypeAtoms.EmptyString,
			// SwapRegisters saves ModuleTmpTable, LocalTypesToBeProcessed and CurrentModuleName.
			// This must precede the resets below, which overwrite the first two, and
			// RestoreRegisters undoes it near the end under the same test.
			if (env.lookupVariable(SymbolNames.IsEqual).apply(env.lookupVariable(SymbolNames.CurrentLibraryName).crossCons(ActiveXTypeAtoms.EmptyString.crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE)
			{
				this.SwapRegisters(env, globals).forceAllSolutions();
			}
			
			// The one-element argument list (FALSE) for MultipleHashtable is built once and kept
			// in a static field shared by all instances.
			if (ActiveXTypeAtoms.ReservedCompound9 == null)
			{
				ActiveXTypeAtoms.ReservedCompound9 = new Compound(Globals.FALSE, Compound.nil);
			}
			
			// ModuleTmpTable and CurrentModuleEventDefinition get new MultipleHashtable instances,
			// and the three type segments below start empty for this module.
			env.setVariable(SymbolNames.ModuleTmpTable, env.lookupVariable(SymbolNames.MultipleHashtable).apply(ActiveXTypeAtoms.ReservedCompound9, null, globals)).forceAllSolutions();
			env.setVariable(SymbolNames.LocalTypesToBeProcessed, env.lookupVariable(SymbolNames.Segment).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolNames.CurrentModuleEventDefinition, env.lookupVariable(SymbolNames.MultipleHashtable).apply(ActiveXTypeAtoms.ReservedCompound9, null, globals)).forceAllSolutions();
			env.setVariable(SymbolNames.TypeDeclTmpSegment, env.lookupVariable(SymbolNames.Segment).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolNames.EnumDeclTmpSegment, env.lookupVariable(SymbolNames.Segment).apply(Compound.nil, null, globals)).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolNames.ModuleName, this.ResolveTarget(env, globals))).forceAllSolutions();
			Flowable currentModuleName;
			// With a library name set, the current module name is CurrentLibraryName, DotSeparator
			// and ModuleName joined by StringAppend; otherwise FinishRange reports status and
			// returns ModuleName as is.
			if (env.lookupVariable(SymbolNames.IsEqual).apply(env.lookupVariable(SymbolNames.CurrentLibraryName).crossCons(ActiveXTypeAtoms.EmptyString.crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE)
			{
				currentModuleName = env.lookupVariable(SymbolNames.StringAppend).apply(env.lookupVariable(SymbolNames.CurrentLibraryName).crossCons(ActiveXTypeAtoms.DotSeparator.crossCons(env.lookupVariable(SymbolNames.ModuleName).crossCons(Compound.nil))), null, globals);
			}
			else
			{
				currentModuleName = this.FinishRange(env, globals);
			}
			
			env.setVariable(SymbolNames.CurrentModuleName, currentModuleName).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolNames.Renames, Compound.nil)).forceAllSolutions();
			// Only a non-empty IsRenames segment, meaning leading renames-to forms in the
			// skeleton, replaces the nil Renames through ProcessRangeResults.
			if (env.lookupVariable(SymbolNames.IsEmptySegment).apply(env.lookupVariable(SymbolNames.IsRenames).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)
			{
				this.ProcessRangeResults(env, globals).forceAllSolutions();
			}
			
			((Sexp) env.defineVariable(SymbolNames.ExtensibilityRename, env.lookupVariable(SymbolNames.ExtensibilityRemaning).apply(MUtils.the_sexecuting(SymbolNames.Module, env.lookupVariable(SymbolNames.RenamingTable)).crossCons(env.lookupVariable(SymbolNames.ModuleName).crossCons(env.lookupVariable(SymbolNames.Segment).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals))).forceAllSolutions();
			// The module renaming is added with ModuleName as both the old and the new name, plus
			// Renames and the ExtensibilityRename just defined, so both have to be set first.
			MUtils.the_sexecuting(SymbolNames.AddRenaming, env.lookupVariable(SymbolNames.RenamingTable)).apply(MUtils.the_sexecuting(SymbolNames.Module, env.lookupVariable(SymbolNames.RenamingTable)).crossCons(env.lookupVariable(SymbolNames.ModuleName).crossCons(env.lookupVariable(SymbolNames.ModuleName).crossCons(env.lookupVariable(SymbolNames.Renames).crossCons(env.lookupVariable(SymbolNames.ExtensibilityRename).crossCons(Compound.nil))))), null, globals).forceAllSolutions();
			// When LoadingUserSkeletons is non-FALSE, the file-to-module maps are updated before
			// the module is registered.
			if (env.lookupVariable(SymbolNames.LoadingUserSkeletons).getHead() != Globals.FALSE)
			{
				this.CheckRangeOrder(env, globals).forceAllSolutions();
			}
			
			// Registers Name in the symbol table when at least one parameter is not a ClassType
			// form.
			this.EvaluateSegmentRange(env, globals).forceAllSolutions();
			// ProcessingAGlobalClass is cleared just before the parameters are evaluated, so the
			// check after the iteration sees only what that evaluation set.
			env.setVariable(SymbolNames.ProcessingAGlobalClass, Globals.FALSE).forceAllSolutions();
			env.setVariable(SymbolNames.HasCurrentModuleDeftypes, Globals.FALSE).forceAllSolutions();
			env.setVariable(SymbolNames.UserEventsDefined, env.lookupVariable(SymbolNames.Segment).apply(Compound.nil, null, globals)).forceAllSolutions();
			// IterSegment calls closure 4 with each element of Params, which runs ToSkeletonEval
			// on it; the result is not kept.
			env.lookupVariable(SymbolNames.IterSegment).apply(new MatcherClosure(4, env, globals).crossCons(env.lookupVariable(SymbolNames.Params).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			// moduleKind is UserKeyword unless ProcessingActiveX is non-FALSE, in which case it is
			// LibraryKeyword.
			Flowable moduleKind = ActiveXTypeAtoms.UserKeyword;
			if (env.lookupVariable(SymbolNames.ProcessingActiveX).getHead() != Globals.FALSE)
			{
				moduleKind = ActiveXTypeAtoms.LibraryKeyword;
			}
			
			// Prepends, with ConsSegment, an Epair of the current module name, its kind and its
			// local type list to GlobalTypesToBeProcessed.
			env.setVariable(SymbolNames.GlobalTypesToBeProcessed, env.lookupVariable(SymbolNames.ConsSegment).apply(env.lookupVariable(SymbolNames.Epair).apply(env.lookupVariable(SymbolNames.CurrentModuleName).crossCons(moduleKind.crossCons(env.lookupVariable(SymbolNames.LocalTypesToBeProcessed).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolNames.GlobalTypesToBeProcessed).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			if (env.lookupVariable(SymbolNames.ProcessingAGlobalClass).getHead() != Globals.FALSE)
			{
				// ReservedCompound8 is built once as (GlobalClassKey TRUE) and handed to Put on
				// ModuleTmpTable.
				if (ActiveXTypeAtoms.ReservedCompound8 == null)
				{
					ActiveXTypeAtoms.ReservedCompound8 = new Compound(ActiveXTypeAtoms.GlobalClassKey, new Compound(Globals.TRUE, Compound.nil));
				}
				
				MUtils.the_sexecuting(SymbolNames.Put, env.lookupVariable(SymbolNames.ModuleTmpTable)).apply(ActiveXTypeAtoms.ReservedCompound8, null, globals).forceAllSolutions();
			}
			
			// The type and enum segments, emptied at the start, are mapped with closures 5 and 6
			// only when IsEmptySegment reports them non-empty.
			if (env.lookupVariable(SymbolNames.IsEmptySegment).apply(env.lookupVariable(SymbolNames.TypeDeclTmpSegment).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)
			{
				env.lookupVariable(SymbolNames.MapSegment).apply(new MatcherClosure(5, env, globals).crossCons(env.lookupVariable(SymbolNames.TypeDeclTmpSegment).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			}
			
			if (env.lookupVariable(SymbolNames.IsEmptySegment).apply(env.lookupVariable(SymbolNames.EnumDeclTmpSegment).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)
			{
				env.lookupVariable(SymbolNames.MapSegment).apply(new MatcherClosure(6, env, globals).crossCons(env.lookupVariable(SymbolNames.EnumDeclTmpSegment).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			}
			
			// Closure 7 goes over Params again, checking method names inside class and
			// sub-declaration forms; the mapped result is discarded.
			env.lookupVariable(SymbolNames.MapSegment).apply(new MatcherClosure(7, env, globals).crossCons(env.lookupVariable(SymbolNames.Params).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			// Event definitions are stored under CurrentModuleName joined with EventsKey, and only
			// when that table is not empty.
			if (MUtils.the_sexecuting(SymbolNames.IsEmpty, env.lookupVariable(SymbolNames.CurrentModuleEventDefinition)).apply(Compound.nil, null, globals).getHead() == Globals.FALSE)
			{
				env.lookupVariable(SymbolNames.UpdatehashMultiple).apply(env.lookupVariable(SymbolNames.StringAppend).apply(env.lookupVariable(SymbolNames.CurrentModuleName).crossCons(ActiveXTypeAtoms.EventsKey.crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolNames.CurrentModuleName).crossCons(env.lookupVariable(SymbolNames.UserTypes).crossCons(env.lookupVariable(SymbolNames.CurrentModuleEventDefinition).crossCons(Compound.nil)))), null, globals).forceAllSolutions();
			}
			
			// User skeletons are published to the project definition and user tables through
			// ExecuteSequenceMatch; otherwise the module's type goes into LibraryGlobals unless
			// CheckPatternEmpty returns TRUE.
			if (env.lookupVariable(SymbolNames.LoadingUserSkeletons).getHead() != Globals.FALSE)
			{
				this.ExecuteSequenceMatch(env, globals).forceAllSolutions();
			}
			else if (this.CheckPatternEmpty(env, globals).getHead() == Globals.FALSE)
			{
				env.lookupVariable(SymbolNames.PuthashMultiple).apply(env.lookupVariable(SymbolNames.ModuleName).crossCons(env.lookupVariable(SymbolNames.CurrentModuleName).crossCons(env.lookupVariable(SymbolNames.LibraryGlobals).crossCons(env.lookupVariable(SymbolNames.TypeType).apply(env.lookupVariable(SymbolNames.ModuleName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))), null, globals).forceAllSolutions();
			}
			
			// Asp is called with no arguments, and a non-FALSE head enables
			// AddAspAutoInstanceObjsOrig.
			if (env.lookupVariable(SymbolNames.Asp).apply(Compound.nil, null, globals).getHead() != Globals.FALSE)
			{
				env.lookupVariable(SymbolNames.AddAspAutoInstanceObjsOrig).apply(Compound.nil, null, globals).forceAllSolutions();
			}
			
			((Sexp) env.defineVariable(SymbolNames.TmpType, Compound.nil)).forceAllSolutions();
			// Restores the registers saved at the start; the library name test is evaluated again
			// here, not remembered from the start.
			if (env.lookupVariable(SymbolNames.IsEqual).apply(env.lookupVariable(SymbolNames.CurrentLibraryName).crossCons(ActiveXTypeAtoms.EmptyString.crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE)
			{
				this.RestoreRegisters(env, globals).forceAllSolutions();
			}
			
			// The value of setting CurrentSubName back to DefaultSubName is what id 3 returns.
			return env.setVariable(SymbolNames.CurrentSubName, env.lookupVariable(SymbolNames.DefaultSubName));
		}
		
		/// <summary>
		/// Reverses SwapRegisters: LocalTypesToBeProcessed, CurrentModuleName and ModuleTmpTable
		/// take back the saved values, and LibraryTmpTable is set to nil.
		/// </summary>
		public Flowable RestoreRegisters(Environment env, Globals globals)
		{
			env.setVariable(SymbolNames.LocalTypesToBeProcessed, env.lookupVariable(SymbolNames.OldTypesToBeProcessed)).forceAllSolutions();
			env.setVariable(SymbolNames.CurrentModuleName, env.lookupVariable(SymbolNames.OldModuleName)).forceAllSolutions();
			env.setVariable(SymbolNames.ModuleTmpTable, env.lookupVariable(SymbolNames.LibraryTmpTable)).forceAllSolutions();
			return env.setVariable(SymbolNames.LibraryTmpTable, Compound.nil);
		}
		
		/// <summary>
		/// Publishes a user module. ProjectDefinition gets two Put calls keyed by ModuleName: one
		/// with TRUE and the module table, one with FALSE, the qualified name and TypeType of the
		/// module. The type then goes into UserGlobals, and the module table is merged into
		/// UserTypes.
		/// </summary>
		public Flowable ExecuteSequenceMatch(Environment env, Globals globals)
		{
			MUtils.the_sexecuting(SymbolNames.Put, env.lookupVariable(SymbolNames.ProjectDefinition)).apply(env.lookupVariable(SymbolNames.ModuleName).crossCons(Globals.TRUE.crossCons(env.lookupVariable(SymbolNames.ModuleTmpTable).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			MUtils.the_sexecuting(SymbolNames.Put, env.lookupVariable(SymbolNames.ProjectDefinition)).apply(env.lookupVariable(SymbolNames.ModuleName).crossCons(Globals.FALSE.crossCons(env.lookupVariable(SymbolNames.CurrentModuleName).crossCons(env.lookupVariable(SymbolNames.TypeType).apply(env.lookupVariable(SymbolNames.ModuleName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolNames.PuthashMultiple).apply(env.lookupVariable(SymbolNames.ModuleName).crossCons(env.lookupVariable(SymbolNames.CurrentModuleName).crossCons(env.lookupVariable(SymbolNames.UserGlobals).crossCons(env.lookupVariable(SymbolNames.TypeType).apply(env.lookupVariable(SymbolNames.ModuleName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolNames.UpdatehashMultiple).apply(env.lookupVariable(SymbolNames.ModuleName).crossCons(env.lookupVariable(SymbolNames.CurrentModuleName).crossCons(env.lookupVariable(SymbolNames.UserTypes).crossCons(env.lookupVariable(SymbolNames.ModuleTmpTable).crossCons(Compound.nil)))), null, globals);
		}
		
		/// <summary>
		/// Returns TRUE when Params is a segment of exactly one element, a ClassType form with at
		/// least one argument whose first argument is not a bare GlobalType form. Everything else,
		/// including an empty Params, gives FALSE. The bindings made by the match are discarded.
		/// </summary>
		public Flowable CheckPatternEmpty(Environment env, Globals globals)
		{
			Sexp instr = env.lookupVariable(SymbolNames.Params).getHead();
			Flowable regout = null;
			Frame cframe = PairFrame.nil;
			if ((regout = this.MatchSegmentAtom(instr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				regout = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		
		public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return this.MatchSegmentValue(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one element is required; (x) passes x on, while () and (x y) fail.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return this.MatchFunctorAtom(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchFunctorAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.ClassType)) != null)
			{
				return this.MatchFunctorArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Negated test: if the first argument matches MatchFunctorHead the whole match fails. For
		/// a ClassType form with arguments (g x), where g is a bare GlobalType form, the result is
		/// the empty stream; with (y x) it binds ClassContent to (x).
		/// </summary>
		public Flowable MatchFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (this.MatchFunctorHead(exp.car, cframe, env, globals) != KStream.theEmptyStream)
				{
					return KStream.theEmptyStream;
				}
				else
				{
					exp = exp.cdr;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return this.BindFunctorSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindFunctorSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolNames.ClassContent, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Matches a GlobalType form with no arguments, since MatchFunctorEnd requires its list to
		/// be empty.
		/// </summary>
		public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.GlobalType)) != null)
			{
				return this.MatchFunctorEnd(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchFunctorEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly one argument, bound as Cls; any other count gives the empty stream.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.Cls, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable AdjoinAndApply(Environment env, Globals globals)
		{
			return this.ApplyWithEnvironment(env, globals);
		}
		
		/// <summary>
		/// Tries two shapes on Cls in order. A ClassType form maps closure 8 over its arguments,
		/// bound as Rest, to check each member. A SubDeclType form with a string element calls
		/// CheckForMethodNameWithSimilarNameToProperty with that string and Params, which this
		/// match does not bind, so it comes from the module environment. Only the first match frame
		/// is used, and any other shape returns nil.
		/// </summary>
		public Flowable ApplyWithEnvironment(Environment env, Globals globals)
		{
			Sexp instr = env.lookupVariable(SymbolNames.Cls).getHead();
			Flowable regout = null;
			Frame cframe = PairFrame.nil;
			if ((regout = this.MatchStartExpression(instr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) regout.getHead());
				return env.lookupVariable(SymbolNames.MapSegment).apply(new MatcherClosure(8, env, globals).crossCons(env.lookupVariable(SymbolNames.Rest).crossCons(Compound.nil)), null, globals);
			}
			else if ((regout = this.MatchSecondPattern(instr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) regout.getHead());
				return env.lookupVariable(SymbolNames.CheckForMethodNameWithSimilarNameToProperty).apply(env.lookupVariable(SymbolNames.Name).crossCons(env.lookupVariable(SymbolNames.Params).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				regout = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		public Flowable MatchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.SubDeclType)) != null)
			{
				return this.MatchSecondArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSecondArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchSecondSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Finds a string element among a sub-declaration's arguments: S1 is the prefix before it,
		/// Name the string and S2 the rest. Positions are tried from the left, and the first
		/// success is interleaved with a label 13 promise that resumes after it. For (a "x" b "y")
		/// the first solution is S1=(a), Name="x", S2=(b "y"), and the promise gives S1=(a "x" b),
		/// Name="y", S2=().
		/// </summary>
		public Flowable MatchSecondSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame saveframe = cframe;
			Flowable result = null;
			SegmentAtom segitem = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolNames.S1, segitem));
			while (exp != Compound.nil)
			{
				if ((result = this.MatchSecondTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return result.interleave(new GenericPromise(this, 13, new object[]{exp, iseg, saveframe, env, globals}));
				}
				
				exp = exp.cdr;
				segitem.setEnd(exp);
			}
			
			return this.MatchSecondTail(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds the element at exp as Name and keeps the frame only if IsString accepts it, then
		/// binds the elements after it as S2 through label 12. An empty remainder fails, so the
		/// call after the scan loop fails too.
		/// </summary>
		public Flowable MatchSecondTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable guard = this.CheckMatchResult(this.BindRuleExpression(exp.car, cframe, env, globals), env, globals);
				return guard.flatmap((InternalFunction)new GenericInternalFunction(this, 12, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchThirdPattern(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindThirdSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindThirdSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolNames.S2, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Evaluates the guard with the candidate frame adjoined. A single non-FALSE value keeps
		/// matchresult, while a single FALSE or an empty stream drops it. A stream of several
		/// values is filtered value by value through label 11, yielding matchresult once for each
		/// non-FALSE value.
		/// </summary>
		public Flowable CheckMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}

			Flowable guardsucceed = null;
			guardsucceed = this.AdjoinRuleArgs(env.adjoin((Frame) matchresult), globals);
			if (guardsucceed == KStream.theEmptyStream)
			{
				guardsucceed = KStream.theEmptyStream;
			}
			else if (guardsucceed.isSingletonStream())
			{
				if (guardsucceed != Globals.FALSE)
				{
					guardsucceed = matchresult;
				}
				else
				{
					guardsucceed = KStream.theEmptyStream;
				}
			}
			else
			{
				guardsucceed = guardsucceed.flatmap((InternalFunction)new GenericInternalFunction(this, 11, new object[]{matchresult}));
			}
			
			return guardsucceed;
		}
		
		/// <summary>
		/// Guard of the sub-declaration scan: IsString applied to the candidate Name.
		/// </summary>
		public Flowable AdjoinRuleArgs(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.IsString).apply(env.lookupVariable(SymbolNames.Name).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable BindRuleExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolNames.Name, exp));
			return cframe;
		}
		
		/// <summary>
		/// Exactly one argument, bound as Element.
		/// </summary>
		public Flowable BindRuleFirst(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.Element, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateRuleRest(Environment env, Globals globals)
		{
			return this.EvaluateRuleBody(env, globals);
		}
		
		/// <summary>
		/// For a class member that is a SubDeclType form with a string element, calls
		/// CheckForMethodNameWithSimilarNameToProperty with that string and the enclosing Cls from
		/// closure 7's match. Any other member gives nil.
		/// </summary>
		public Flowable EvaluateRuleBody(Environment env, Globals globals)
		{
			Sexp instr = env.lookupVariable(SymbolNames.Element).getHead();
			Flowable regout = null;
			Frame cframe = PairFrame.nil;
			if ((regout = this.MatchRuleFunctor(instr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) regout.getHead());
				return env.lookupVariable(SymbolNames.CheckForMethodNameWithSimilarNameToProperty).apply(env.lookupVariable(SymbolNames.Name).crossCons(env.lookupVariable(SymbolNames.Cls).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				regout = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		public Flowable MatchRuleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.SubDeclType)) != null)
			{
				return this.MatchRuleArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchRuleArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchRuleSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same scan as MatchSecondSegment, with label 10 for backtracking and label 9 for binding
		/// S2; EvaluateRuleBody reads only the first solution.
		/// </summary>
		public Flowable MatchRuleSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame saveframe = cframe;
			Flowable result = null;
			SegmentAtom segitem = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolNames.S1, segitem));
			while (exp != Compound.nil)
			{
				if ((result = this.MatchRuleTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return result.interleave(new GenericPromise(this, 10, new object[]{exp, iseg, saveframe, env, globals}));
				}
				
				exp = exp.cdr;
				segitem.setEnd(exp);
			}
			
			return this.MatchRuleTail(exp, cframe, env, globals);
		}
		
		public Flowable MatchRuleTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable guard = this.CheckRuleResult(this.BindRuleHead(exp.car, cframe, env, globals), env, globals);
				return guard.flatmap((InternalFunction)new GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindRuleSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindRuleSegmentTail(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRuleSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolNames.S2, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Same guard handling as CheckMatchResult, filtering multi-valued guards through label 8.
		/// </summary>
		public Flowable CheckRuleResult(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}

			Flowable guardsucceed = null;
			guardsucceed = this.AdjoinRuleResult(env.adjoin((Frame) matchresult), globals);
			if (guardsucceed == KStream.theEmptyStream)
			{
				guardsucceed = KStream.theEmptyStream;
			}
			else if (guardsucceed.isSingletonStream())
			{
				if (guardsucceed != Globals.FALSE)
				{
					guardsucceed = matchresult;
				}
				else
				{
					guardsucceed = KStream.theEmptyStream;
				}
			}
			else
			{
				guardsucceed = guardsucceed.flatmap((InternalFunction)new GenericInternalFunction(this, 8, new object[]{matchresult}));
			}
			
			return guardsucceed;
		}
		
		public Flowable AdjoinRuleResult(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.IsString).apply(env.lookupVariable(SymbolNames.Name).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable BindRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolNames.Name, exp));
			return cframe;
		}
		
		/// <summary>
		/// Matches any ClassType form and binds its whole argument list as Rest, even an empty one.
		/// </summary>
		public Flowable MatchStartExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.ClassType)) != null)
			{
				return this.MatchStartArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchStartArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchStartSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable MatchStartSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolNames.Rest, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Pattern of closure 6: exactly one argument, which must be an Epair form.
		/// </summary>
		public Flowable MatchPairHead(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return this.MatchPairFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchPairFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Epair)) != null)
			{
				return this.MatchPairArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly two Epair arguments. The first is bound as EnumDeclName, and the second
		/// must be a SegmentAtom whose value has exactly three elements. For an Epair of n and a
		/// segment (c p e), the bindings are EnumDeclName=n, CompleteName=c, ParserName=p and
		/// ExtensibilityRename=e.
		/// </summary>
		public Flowable MatchPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable varsreg = null;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.EnumDeclName, exp.car));
				exp = exp.cdr;
				if (exp.car is SegmentAtom)
				{
					varsreg = this.MatchTripleArguments(((SegmentAtom) exp.car).segmentValue(), cframe, env, globals);
					if (varsreg == KStream.theEmptyStream)
					{
						return KStream.theEmptyStream;
					}
					
					cframe = (Frame) varsreg;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the three values in order; any other length fails, and so does the enclosing
		/// match.
		/// </summary>
		public Flowable MatchTripleArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.CompleteName, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolNames.ParserName, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolNames.ExtensibilityRename, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Decides whether an enum needs renaming: EnumRequiresRename(EnumDeclName), or a non-null
		/// ParserName, or a non-null ExtensibilityRename, each later test run only when the
		/// previous value is FALSE (labels 6, 5 and 4). If the head of that chain is FALSE, the
		/// enum is left alone and TRUE is returned; otherwise DefineConditionalBindings records the
		/// renaming.
		/// </summary>
		public Flowable IfBranchCheck(Environment env, Globals globals)
		{
			Flowable regout = env.lookupVariable(SymbolNames.EnumRequiresRename).apply(env.lookupVariable(SymbolNames.EnumDeclName).crossCons(Compound.nil), null, globals);
			return regout.flatmap((InternalFunction)new GenericInternalFunction(this, 6, new object[]{env, globals})).getHead() == Globals.FALSE?Globals.TRUE:this.DefineConditionalBindings(env, globals);
		}
		
		/// <summary>
		/// A symbolic value cannot be decided and raises UnknownErrorException. A non-FALSE value
		/// is the answer; FALSE moves on to the ParserName test, where a null ParserName gives
		/// FALSE and anything else gives TRUE.
		/// </summary>
		public Flowable ReduceConditionTrue(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}

			if (arg == Globals.FALSE)
			{
				Flowable reg = null;
				if (env.lookupVariable(SymbolNames.IsNull).apply(env.lookupVariable(SymbolNames.ParserName).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
				{
					reg = Globals.FALSE;
				}
				else
				{
					reg = Globals.TRUE;
				}
				
				return reg.flatmap((InternalFunction)new GenericInternalFunction(this, 5, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Second link: same symbolic check, then FALSE moves on to the ExtensibilityRename null
		/// test with the same FALSE/TRUE mapping.
		/// </summary>
		public Flowable ReduceConditionAlt(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}

			if (arg == Globals.FALSE)
			{
				Flowable reg = null;
				if (env.lookupVariable(SymbolNames.IsNull).apply(env.lookupVariable(SymbolNames.ExtensibilityRename).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
				{
					reg = Globals.FALSE;
				}
				else
				{
					reg = Globals.TRUE;
				}
				
				return reg.flatmap((InternalFunction)new GenericInternalFunction(this, 4, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Last link: after the symbolic check, the value itself, FALSE or not, is the result of
		/// the chain.
		/// </summary>
		public Flowable ReduceConditionFalse(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}

			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// RenamedName is EnumDeclName followed by RenamedEnumName. The renaming is added under the
		/// EnumDecl kind twice, once keyed by EnumDeclName and once by CompleteName, each carrying
		/// ParserName and ExtensibilityRename from the match frame.
		/// </summary>
		public Flowable DefineConditionalBindings(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolNames.RenamedName, env.lookupVariable(SymbolNames.StringAppend).apply(env.lookupVariable(SymbolNames.EnumDeclName).crossCons(ActiveXTypeAtoms.RenamedEnumName.crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			MUtils.the_sexecuting(SymbolNames.AddRenaming, env.lookupVariable(SymbolNames.RenamingTable)).apply(MUtils.the_sexecuting(SymbolNames.EnumDecl, env.lookupVariable(SymbolNames.RenamingTable)).crossCons(env.lookupVariable(SymbolNames.EnumDeclName).crossCons(env.lookupVariable(SymbolNames.RenamedName).crossCons(env.lookupVariable(SymbolNames.ParserName).crossCons(env.lookupVariable(SymbolNames.ExtensibilityRename).crossCons(Compound.nil))))), null, globals).forceAllSolutions();
			return MUtils.the_sexecuting(SymbolNames.AddRenaming, env.lookupVariable(SymbolNames.RenamingTable)).apply(MUtils.the_sexecuting(SymbolNames.EnumDecl, env.lookupVariable(SymbolNames.RenamingTable)).crossCons(env.lookupVariable(SymbolNames.CompleteName).crossCons(env.lookupVariable(SymbolNames.RenamedName).crossCons(env.lookupVariable(SymbolNames.ParserName).crossCons(env.lookupVariable(SymbolNames.ExtensibilityRename).crossCons(Compound.nil))))), null, globals);
		}
		
		/// <summary>
		/// Exactly one argument, bound as TypeDeclName.
		/// </summary>
		public Flowable BindPrimaryValue(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.TypeDeclName, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// When FindDuplicateNameForType gives FALSE for the name, nothing is renamed and TRUE is
		/// returned.
		/// </summary>
		public Flowable TestPrimaryValue(Environment env, Globals globals)
		{
			if (env.lookupVariable(SymbolNames.FindDuplicateNameForType).apply(env.lookupVariable(SymbolNames.TypeDeclName).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)
			{
				return Globals.TRUE;
			}
			else
			{
				return this.DefineSecondaryBindings(env, globals);
			}
		}
		
		/// <summary>
		/// RenamedName is TypeDeclName followed by RenamedTypeName. The renaming is added under the
		/// TypeDecl kind for the bare name and again for CurrentModuleName, DotSeparator and the
		/// name joined. Each call ends with the list (nil nil) that the nested crossCons builds.
		/// </summary>
		public Flowable DefineSecondaryBindings(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolNames.RenamedName, env.lookupVariable(SymbolNames.StringAppend).apply(env.lookupVariable(SymbolNames.TypeDeclName).crossCons(ActiveXTypeAtoms.RenamedTypeName.crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			MUtils.the_sexecuting(SymbolNames.AddRenaming, env.lookupVariable(SymbolNames.RenamingTable)).apply(MUtils.the_sexecuting(SymbolNames.TypeDecl, env.lookupVariable(SymbolNames.RenamingTable)).crossCons(env.lookupVariable(SymbolNames.TypeDeclName).crossCons(env.lookupVariable(SymbolNames.RenamedName).crossCons(Compound.nil.crossCons(Compound.nil.crossCons(Compound.nil))))), null, globals).forceAllSolutions();
			return MUtils.the_sexecuting(SymbolNames.AddRenaming, env.lookupVariable(SymbolNames.RenamingTable)).apply(MUtils.the_sexecuting(SymbolNames.TypeDecl, env.lookupVariable(SymbolNames.RenamingTable)).crossCons(env.lookupVariable(SymbolNames.StringAppend).apply(env.lookupVariable(SymbolNames.CurrentModuleName).crossCons(ActiveXTypeAtoms.DotSeparator.crossCons(env.lookupVariable(SymbolNames.TypeDeclName).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolNames.RenamedName).crossCons(Compound.nil.crossCons(Compound.nil.crossCons(Compound.nil))))), null, globals);
		}
		
		/// <summary>
		/// Exactly one argument, bound as X.
		/// </summary>
		public Flowable BindLeftOperand(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.X, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Hands X to ToSkeletonEval and returns its result.
		/// </summary>
		public Flowable ApplyLeftOperand(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.ToSkeletonEval).apply(env.lookupVariable(SymbolNames.X).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Registers the module's Name with RegisterModule on SymbolTable when Params is a segment
		/// with at least one element that is not a ClassType form. Otherwise nothing is registered
		/// and nil is returned. Name is not bound by this match, so the skeleton's Name is used.
		/// </summary>
		public Flowable EvaluateSegmentRange(Environment env, Globals globals)
		{
			Sexp instr = env.lookupVariable(SymbolNames.Params).getHead();
			Flowable regout = null;
			Frame cframe = PairFrame.nil;
			if ((regout = this.MatchSegmentRange(instr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) regout.getHead());
				return MUtils.the_sexecuting(SymbolNames.RegisterModule, env.lookupVariable(SymbolNames.SymbolTable)).apply(env.lookupVariable(SymbolNames.Name).crossCons(Compound.nil), null, globals);
			}
			else
			{
				regout = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		public Flowable MatchSegmentRange(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return this.MatchSegmentRangeBody(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSegmentRangeBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchSegmentRangeRecursive(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Scans positions from the left for the first element that is not a class form, with S1 as
		/// the prefix before it; the first success is interleaved with a label 3 promise for later
		/// positions.
		/// </summary>
		public Flowable MatchSegmentRangeRecursive(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame saveframe = cframe;
			Flowable result = null;
			SegmentAtom segitem = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolNames.S1, segitem));
			while (exp != Compound.nil)
			{
				if ((result = this.MatchSegmentRangeStep(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return result.interleave(new GenericPromise(this, 3, new object[]{exp, iseg, saveframe, env, globals}));
				}
				
				exp = exp.cdr;
				segitem.setEnd(exp);
			}
			
			return this.MatchSegmentRangeStep(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Negated test: a ClassType element makes this position fail, and any other element is
		/// stepped over, with the elements after it becoming S2. With Params ((ClassType a) x), the
		/// first position fails and the second succeeds with S1=((ClassType a)) and S2=().
		/// </summary>
		public Flowable MatchSegmentRangeStep(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (this.MatchRangeElement(exp.car, cframe, env, globals) != KStream.theEmptyStream)
				{
					return KStream.theEmptyStream;
				}
				else
				{
					exp = exp.cdr;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return this.BindSegmentRangeTail(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegmentRangeTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolNames.S2, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchRangeElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.ClassType)) != null)
			{
				return this.MatchRangeArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchRangeArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindRangeSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRangeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolNames.ClassContents, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Records FileName against CurrentModuleName in FileNames. If SegmentIncludes then finds
		/// FileName in SharedFiles, ModuleName is marked TRUE in SharedFileModules; otherwise nil
		/// is returned.
		/// </summary>
		public Flowable CheckRangeOrder(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolNames.Puthash).apply(env.lookupVariable(SymbolNames.FileName).crossCons(env.lookupVariable(SymbolNames.FileNames).crossCons(env.lookupVariable(SymbolNames.CurrentModuleName).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			if (env.lookupVariable(SymbolNames.SegmentIncludes).apply(env.lookupVariable(SymbolNames.FileName).crossCons(env.lookupVariable(SymbolNames.SharedFiles).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE)
			{
				return Compound.nil;
			}
			else
			{
				return env.lookupVariable(SymbolNames.Puthash).apply(env.lookupVariable(SymbolNames.ModuleName).crossCons(env.lookupVariable(SymbolNames.SharedFileModules).crossCons(Globals.TRUE.crossCons(Compound.nil))), null, globals);
			}
		}
		
		/// <summary>
		/// Sets Renames from the IsRenames segment, then uses PpinfoPutTypeMap to store type
		/// options and a constructor name (ProjectName, DotSeparator, Renames) under
		/// CurrentModuleName, and PpinfoPutMap to store field options.
		/// </summary>
		public Flowable ProcessRangeResults(Environment env, Globals globals)
		{
			env.setVariable(SymbolNames.Renames, this.SelectRangeResult(env, globals)).forceAllSolutions();
			env.lookupVariable(SymbolNames.PpinfoPutTypeMap).apply(env.lookupVariable(SymbolNames.CurrentModuleName).crossCons(env.lookupVariable(SymbolNames.StandardTypeOptions).apply(env.lookupVariable(SymbolNames.Renames).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.PpinfoConstructor).crossCons(env.lookupVariable(SymbolNames.StringAppend).apply(env.lookupVariable(SymbolNames.ProjectName).crossCons(ActiveXTypeAtoms.DotSeparator.crossCons(env.lookupVariable(SymbolNames.Renames).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)))), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolNames.PpinfoPutMap).apply(env.lookupVariable(SymbolNames.CurrentModuleName).crossCons(env.lookupVariable(SymbolNames.StandardFieldOptions).apply(env.lookupVariable(SymbolNames.Renames).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.PpinfoStandardFieldOptions).crossCons(env.lookupVariable(SymbolNames.Renames).crossCons(Compound.nil)))), null, globals);
		}
		
		/// <summary>
		/// When IsRenames holds exactly one RenamesToType form with at least one argument, its
		/// first argument, RenName, becomes the rename; otherwise the skeleton's Name is used. A
		/// single renames-to form with arguments (r f) yields r, while two such forms fall back to
		/// Name.
		/// </summary>
		public Flowable SelectRangeResult(Environment env, Globals globals)
		{
			Sexp instr = env.lookupVariable(SymbolNames.IsRenames).getHead();
			Flowable regout = null;
			Frame cframe = PairFrame.nil;
			if ((regout = this.MatchRangeTarget(instr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) regout.getHead());
				return env.lookupVariable(SymbolNames.RenName);
			}
			else
			{
				regout = PairFrame.nil;
				env = env.adjoin((Frame) regout.getHead());
				return env.lookupVariable(SymbolNames.Name);
			}
		}
		
		public Flowable MatchRangeTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return this.MatchRangeList(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchRangeList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return this.MatchRangeFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchRangeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.RenamesToType)) != null)
			{
				return this.MatchRangeArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first argument is bound as RenName and the rest as the VbCtrFlag segment; a form
		/// without arguments fails.
		/// </summary>
		public Flowable MatchRangeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.RenName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return this.BindRangeValue(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRangeValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolNames.VbCtrFlag, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Reports the user type library loading message with ModuleName through RsUpdateStatus,
		/// then returns ModuleName unqualified for use as the current module name.
		/// </summary>
		public Flowable FinishRange(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolNames.RsUpdateStatus).apply(env.lookupVariable(SymbolNames.IdsLoadingUserTypeLibMsg).crossCons(env.lookupVariable(SymbolNames.StringAppend).apply(env.lookupVariable(SymbolNames.ModuleName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolNames.ModuleName);
		}
		
		/// <summary>
		/// Uses Name unless IsEqual finds it equal to EmptyString, in which case FileName is used.
		/// A string is cut before the first SemicolonCharacter directly followed by SpaceCharacter,
		/// and StringName turns the characters before it back into a name. A string without that
		/// pair, or a non-string, is returned as it is through BindTargetValue.
		/// </summary>
		public Flowable ResolveTarget(Environment env, Globals globals)
		{
			Sexp instr = ((env.lookupVariable(SymbolNames.IsEqual).apply(env.lookupVariable(SymbolNames.Name).crossCons(ActiveXTypeAtoms.EmptyString.crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE)?env.lookupVariable(SymbolNames.Name):env.lookupVariable(SymbolNames.FileName)).getHead();
			Flowable regout = null;
			Frame cframe = PairFrame.nil;
			if ((regout = this.MatchStringAtom(instr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) regout.getHead());
				return env.lookupVariable(SymbolNames.StringName).apply(env.lookupVariable(SymbolNames.Name).crossAppend(Compound.nil), null, globals);
			}
			else if ((regout = this.BindTargetValue(instr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) regout.getHead());
				return env.lookupVariable(SymbolNames.Name);
			}
			else
			{
				throw new OutOfTheLanguageException(ActiveXTypeAtoms.MatchCaseFlag);
			}
		}
		
		public Flowable BindTargetValue(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolNames.Name, expr));
			return cframe;
		}
		
		public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return this.MatchStringChars(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchStringChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchStringRecursive(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Name to a growing character prefix and tries the suffix test at each position, so
		/// the first occurrence wins. For the characters a, b, SemicolonCharacter, SpaceCharacter,
		/// c, Name is (a b) and Rest is (c). The interleaved label 2 promise continues after that
		/// position.
		/// </summary>
		public Flowable MatchStringRecursive(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame saveframe = cframe;
			Flowable result = null;
			SegmentAtom segitem = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolNames.Name, segitem));
			while (exp != Compound.nil)
			{
				if ((result = this.MatchStringSuffix(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return result.interleave(new GenericPromise(this, 2, new object[]{exp, iseg, saveframe, env, globals}));
				}
				
				exp = exp.cdr;
				segitem.setEnd(exp);
			}
			
			return this.MatchStringSuffix(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Both characters are required, in this order; if either is missing at this position, the
		/// position fails.
		/// </summary>
		public Flowable MatchStringSuffix(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp(ActiveXTypeAtoms.SemicolonCharacter))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (exp != Compound.nil && exp.car.equalp(ActiveXTypeAtoms.SpaceCharacter))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return this.BindStringSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindStringSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolNames.Rest, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Saves ModuleTmpTable into LibraryTmpTable, LocalTypesToBeProcessed into
		/// OldTypesToBeProcessed, and CurrentModuleName into OldModuleName; RestoreRegisters copies
		/// them back.
		/// </summary>
		public Flowable SwapRegisters(Environment env, Globals globals)
		{
			env.setVariable(SymbolNames.LibraryTmpTable, env.lookupVariable(SymbolNames.ModuleTmpTable)).forceAllSolutions();
			env.setVariable(SymbolNames.OldTypesToBeProcessed, env.lookupVariable(SymbolNames.LocalTypesToBeProcessed)).forceAllSolutions();
			return env.setVariable(SymbolNames.OldModuleName, env.lookupVariable(SymbolNames.CurrentModuleName));
		}
		
		/// <summary>
		/// Exactly one argument, which must be an expression CompileExpression accepts.
		/// </summary>
		public Flowable BindFirstPattern(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return this.MatchPatternTail(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Each frame from CompileExpression gets OriginalStructure bound to the whole expression
		/// through label 0; an empty stream stays empty.
		/// </summary>
		public Flowable MatchPatternTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable matchresult = null;
			matchresult = this.CompileExpression(exp, cframe, env, globals);
			return matchresult.flatmap((InternalFunction)new GenericInternalFunction(this, 0, new object[]{exp, env, globals}));
		}
		
		public Flowable BindPatternValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolNames.OriginalStructure, exp));
			return cframe;
		}
		
		public Flowable CompileExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeCheckExpression yields null for input it rejects; otherwise the result is cast to
			// a compound and split into Functor and Rest.
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return this.MatchCompoundHead((Compound) exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// (f a b) binds Functor to f and Rest to the segment (a b); an empty compound fails.
		/// </summary>
		public Flowable MatchCompoundHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.Functor, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return this.BindCompoundSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindCompoundSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolNames.Rest, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// NewRest is Rest with each argument passed through EvalDepthFirst by closure 2. Functor
		/// is evaluated with Eval in env.optimize(), and the value is applied to NewRest spliced in
		/// with crossAppend. Result holds that value and is returned.
		/// </summary>
		public Flowable CompileRuleAndDefine(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolNames.NewRest, env.lookupVariable(SymbolNames.MapSegment).apply(new MatcherClosure(2, env, globals).crossCons(env.lookupVariable(SymbolNames.Rest).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolNames.Result, env.lookupVariable(SymbolNames.Eval).apply(env.lookupVariable(SymbolNames.Functor).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(SymbolNames.NewRest).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolNames.Result);
		}
		
		/// <summary>
		/// Exactly one argument, bound as X.
		/// </summary>
		public Flowable BindLeftPair(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.X, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Hands X to EvalDepthFirst and returns its result.
		/// </summary>
		public Flowable ApplyLeftRule(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.EvalDepthFirst).apply(env.lookupVariable(SymbolNames.X).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable BindRulesArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.X, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Evaluates X with Eval against env.optimize(), defines Result with that value, and
		/// returns the variable's value.
		/// </summary>
		public Flowable ApplyOptimizedRule(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolNames.Result, env.lookupVariable(SymbolNames.Eval).apply(env.lookupVariable(SymbolNames.X).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolNames.Result);
		}
	}
}
