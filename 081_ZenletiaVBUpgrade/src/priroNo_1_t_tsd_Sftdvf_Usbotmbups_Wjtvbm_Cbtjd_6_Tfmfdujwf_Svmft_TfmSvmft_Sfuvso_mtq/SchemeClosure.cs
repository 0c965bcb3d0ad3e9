/*
 * Implements a family of rewrite rules as one closure class, where an integer id picks which
 * argument pattern to match and which body to run. Each apply call first matches the argument list
 * into a binding frame, or the empty stream on failure. It then evaluates the chosen body in the
 * closure's environment extended with that frame. When the caller passes CallXOperator, every
 * matching frame is handled through flatmap continuations that re-enter call with a label. Closure
 * 2 runs three passes over the code in TempCode; each installs EvalNewStruct and
 * SchReplaceTempFunction closures that walk a structure, rewrite matching subterms and rebuild
 * only what changed, tracked through the shared Changed variable.
 */
using System;
using System.Windows.Forms;
using environments = Zenletia.Kablok.Runtime.evaluator.environments;
using exceptions = Zenletia.Kablok.Runtime.exceptions;
using matcher = Zenletia.Kablok.Runtime.matcher;
using parser = Zenletia.Kablok.Runtime.parser;
using sexpressions = Zenletia.Kablok.Runtime.parser.sexpressions;
using atoms = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using compounds = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using evaluator = Zenletia.Kablok.Runtime.evaluator;
using streams = Zenletia.Kablok.Runtime.evaluator.streams;
using utils = Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq
{
	/// <summary>
	/// Rule closure whose closureid, fixed at construction, selects one match/body pair in apply.
	/// The env inherited from ClosureAtom is the scope each body extends with its match frame. It
	/// is also the environment that call extends when a flatmap continuation resumes a body.
	/// </summary>
	[Serializable]
	public class SchemeClosure:atoms.ClosureAtom
	{
		/// <summary>
		/// Pattern of closure 18. It expects exactly three arguments, binding the first to
		/// NewVarName and the second to TypeKeyword. The third goes through MatchSchArgs with a
		/// PatternMatchFunc. Two or fewer arguments, or four or more, yield the empty stream. Each
		/// frame the matcher produces is passed on by the SchMatcherInternalFunction continuation,
		/// which is handed the Sch symbol that BuildSequenceExpansion reads later.
		/// </summary>
		public streams.Flowable MatchBinaryArguments(compounds.Compound exp, environments.Environment env, evaluator.Globals globals)
		{
			// Each addBinding result is stored back into the local, so later bindings stack onto
			// earlier ones and the final frame holds all of them.
			environments.Frame frame = environments.PairFrame.nil;
			if ((Object)(exp) != (Object)(compounds.Compound.nil))
			{
				frame = frame.addBinding(new environments.Binding(CodeRuleSymbols.NewVarName, (streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
			if ((Object)(exp) != (Object)(compounds.Compound.nil))
			{
				frame = frame.addBinding(new environments.Binding(CodeRuleSymbols.TypeKeyword, (streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
			// The third argument must also be the last one: exp.cdr being nil is what rules out a
			// fourth item.
			if ((Object)(exp) != (Object)(compounds.Compound.nil) && (Object)(exp.cdr) == (Object)(compounds.Compound.nil))
			{
				// A fresh PatternMatchFunc over env is built for the match and another for the
				// continuation. Both see the same env, so both compare against the same
				// CurrentSubTranslatedName.
				return (new matcher.MatchSchArgs()).apply(new matcher.SchMatcherFuncList(new PatternMatchFunc(env), null), exp.car, frame, env, globals).flatmap(new matcher.SchMatcherInternalFunction(CodeRuleSymbols.Sch, new matcher.SchMatcherFuncList(new PatternMatchFunc(env), null), exp.car, env));
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// Body of closure 18 and of label 17. It calls AddResultVar with NewVarName, TypeKeyword
		/// and PowerSymbol(Sch, VbRedimArraySymbol(Pres..., IdSymbol(NewVarName), Rest...)). Pres
		/// and Rest are the segments PatternMatchFunc bound around the IdSymbol form it accepted,
		/// so they are kept and only that identifier is swapped. Example: Pres = p1, matched
		/// IdSymbol(n), Rest = r1 gives a VbRedimArraySymbol form with operands p1,
		/// IdSymbol(NewVarName), r1.
		/// </summary>
		public streams.Flowable BuildSequenceExpansion(environments.Environment env, evaluator.Globals globals)
		{
			return (env.lookupVariable(CodeRuleSymbols.AddResultVar).apply(env.lookupVariable(CodeRuleSymbols.NewVarName).crossCons(env.lookupVariable(CodeRuleSymbols.TypeKeyword).crossCons(env.lookupVariable(CodeRuleSymbols.PowerSymbol).apply(env.lookupVariable(CodeRuleSymbols.Sch).crossCons(env.lookupVariable(CodeRuleSymbols.VbRedimArraySymbol).apply(env.lookupVariable(CodeRuleSymbols.Pres).crossAppend(env.lookupVariable(CodeRuleSymbols.IdSymbol).apply(env.lookupVariable(CodeRuleSymbols.NewVarName).crossCons(compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(CodeRuleSymbols.Rest).crossAppend(compounds.Compound.nil))), null, globals).crossCons(compounds.Compound.nil)), null, globals).crossCons(compounds.Compound.nil))), null, globals));
		}
		/// <summary>
		/// Pattern of closure 2. It requires a list of exactly three items and binds them, in
		/// order, to NewVarName, TypeKeyword and Code; any other length yields the empty stream.
		/// The frame itself is returned as the match result.
		/// </summary>
		public streams.Flowable MatchTernaryArguments(compounds.Compound exp, environments.Environment env, evaluator.Globals globals)
		{
			environments.Frame frame = environments.PairFrame.nil;
			if (exp.Length() == 3)
			{
				frame = frame.addBinding(new environments.Binding(CodeRuleSymbols.NewVarName, (streams.Flowable) exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new environments.Binding(CodeRuleSymbols.TypeKeyword, (streams.Flowable) exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new environments.Binding(CodeRuleSymbols.Code, (streams.Flowable) exp.car));
				exp = exp.cdr;
				return frame;
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// Body of closure 2. It copies Code into a new TempCode variable, then replaces TempCode
		/// with the output of three passes in a fixed order. Each pass reads TempCode and so sees
		/// the previous pass's result. Every define and set is forced with forceAllSolutions so the
		/// effect happens before the next step reads the variable. The rewritten code is finally
		/// handed to AddResultVar2 together with NewVarName and TypeKeyword.
		/// </summary>
		public streams.Flowable CompileDefinition(environments.Environment env, evaluator.Globals globals)
		{
			((sexpressions.Sexp) env.defineVariable(CodeRuleSymbols.TempCode, env.lookupVariable(CodeRuleSymbols.Code))).forceAllSolutions();
			// First pass, closures 3 to 7: rewrites DotSymbol forms whose first operand is a
			// guarded function reference.
			env.setVariable(CodeRuleSymbols.TempCode, CompileFilterSequence(env, globals)).forceAllSolutions();
			// Second pass, closures 8 to 12: rewrites ReturnSymbol forms over a function reference
			// into an assignment followed by a return.
			env.setVariable(CodeRuleSymbols.TempCode, CompileTransformSequence(env, globals)).forceAllSolutions();
			// Third pass, closures 13 to 17: replaces bare guarded function references with a
			// reference to the new variable.
			env.setVariable(CodeRuleSymbols.TempCode, ChainSequenceClauses(env, globals)).forceAllSolutions();
			// The argument list is (NewVarName TypeKeyword TempCode), built by consing each value
			// onto nil.
			return env.lookupVariable(CodeRuleSymbols.AddResultVar2).apply(env.lookupVariable(CodeRuleSymbols.NewVarName).crossCons(env.lookupVariable(CodeRuleSymbols.TypeKeyword).crossCons(env.lookupVariable(CodeRuleSymbols.TempCode).crossCons(compounds.Compound.nil))), null, globals);
		}
		/// <summary>
		/// Installs the third pass. EvalNewStruct becomes closure 13, which rebuilds a changed
		/// structure. SchReplaceTempFunction is defined first to its own symbol and then to
		/// closures 14, 15 and 17 in that order; how these successive definitions combine is up to
		/// defineVariable. The pass starts by calling SchReplaceTempFunction on TempCode. Closure
		/// 17 handles a lone function reference, 15 descends into a well-formed compound, and 14
		/// returns its single argument unchanged.
		/// </summary>
		public streams.Flowable ChainSequenceClauses(environments.Environment env, evaluator.Globals globals)
		{
			((sexpressions.Sexp) env.defineVariable(CodeRuleSymbols.EvalNewStruct, new SchemeClosure(13, env, globals))).forceAllSolutions();
			((sexpressions.Sexp) env.defineVariable(CodeRuleSymbols.SchReplaceTempFunction, CodeRuleSymbols.SchReplaceTempFunction)).forceAllSolutions();
			((sexpressions.Sexp) env.defineVariable(CodeRuleSymbols.SchReplaceTempFunction, new SchemeClosure(14, env, globals))).forceAllSolutions();
			((sexpressions.Sexp) env.defineVariable(CodeRuleSymbols.SchReplaceTempFunction, new SchemeClosure(15, env, globals))).forceAllSolutions();
			((sexpressions.Sexp) env.defineVariable(CodeRuleSymbols.SchReplaceTempFunction, new SchemeClosure(17, env, globals))).forceAllSolutions();
			return env.lookupVariable(CodeRuleSymbols.SchReplaceTempFunction).apply(env.lookupVariable(CodeRuleSymbols.TempCode).crossCons(compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Pattern of closure 17. It needs exactly one argument that AMHelper.isType accepts as
		/// CurrentTranslatedFunctionRef, bound to Id. The frame must then pass the CheckNotMatched
		/// guard in ResolveMatchResult. An empty list, or one with two or more items, fails at
		/// once.
		/// </summary>
		public streams.Flowable MatchSingleArgument(compounds.Compound exp, environments.Environment env, evaluator.Globals globals)
		{
			environments.Frame cframe = environments.PairFrame.nil;
			if ((Object)(exp) != (Object)(compounds.Compound.nil) && (Object)(exp.cdr) == (Object)(compounds.Compound.nil))
			{
				return ResolveMatchResult(BindMatchedSexp(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// Filters a candidate frame through CheckNotMatched, evaluated in env extended with that
		/// frame. An empty candidate or an empty guard result gives the empty stream. A single
		/// guard answer keeps the frame unless that answer is FALSE. A guard with several answers
		/// is flatmapped through label 15, which yields the saved frame once per non-FALSE answer.
		/// </summary>
		public streams.Flowable ResolveMatchResult(streams.Flowable matchresult, environments.Environment env, evaluator.Globals globals)
		{
			streams.Flowable value = null;
			if ((Object)(matchresult) == (Object)(streams.KStream.theEmptyStream))
			{
				return streams.KStream.theEmptyStream;
			}
			else
			{
				value = null;
				// The match result is cast straight to a Frame because a successful match is the
				// frame itself, not a stream around it.
				value = CheckNotMatched(env.adjoin((environments.Frame)(Object) matchresult), globals);
				if ((Object)(value) == (Object)(streams.KStream.theEmptyStream))
				{
					value = streams.KStream.theEmptyStream;
				}
				else
				{
					
					if (value.isSingletonStream())
					{
						// A singleton result is compared with Globals.FALSE directly, since a
						// single answer is the atom object itself.
						if ((Object)(value) != (Object)(evaluator.Globals.FALSE)) 
						{
							value = matchresult;
						}
						else
						{
							value = streams.KStream.theEmptyStream;
						}
					}
					else
					{
						value = value.flatmap(new utils.GenericInternalFunction(this, 15, new Object[]{matchresult}));
					}
				}
				return value;
			}
		}
		/// <summary>
		/// Guard for closure 17. It takes the type that AddressOfType gives for
		/// the_sexecuting(XSymbol, Id) and asks IsAEnum; if that answer is FALSE, the guard returns
		/// TRUE. Otherwise it compares CurrentModuleName with GetLeftSide of the complete name that
		/// SymbolTableName's GetCompleteNameSafe gives for that type: equal yields FALSE, unequal
		/// yields TRUE. So a reference is rejected only when both IsAEnum and the name comparison
		/// are non-FALSE.
		/// </summary>
		public streams.Flowable CheckNotMatched(environments.Environment env, evaluator.Globals globals)
		{
			return (((Object)(((Object)env.lookupVariable(CodeRuleSymbols.IsAEnum).apply(env.lookupVariable(CodeRuleSymbols.AddressOfType).apply(matcher.MUtils.the_sexecuting(CodeRuleSymbols.XSymbol, env.lookupVariable(CodeRuleSymbols.Id)).crossCons(compounds.Compound.nil), null, globals).crossCons(compounds.Compound.nil), null, globals).getHead() == (Object)evaluator.Globals.FALSE) ? evaluator.Globals.FALSE : env.lookupVariable(CodeRuleSymbols.EqualPredicate).apply(env.lookupVariable(CodeRuleSymbols.CurrentModuleName).crossCons(env.lookupVariable(CodeRuleSymbols.GetLeftSide).apply(matcher.MUtils.the_sexecuting(CodeRuleSymbols.GetCompleteNameSafe, env.lookupVariable(CodeRuleSymbols.SymbolTableName)).apply(env.lookupVariable(CodeRuleSymbols.AddressOfType).apply(matcher.MUtils.the_sexecuting(CodeRuleSymbols.XSymbol, env.lookupVariable(CodeRuleSymbols.Id)).crossCons(compounds.Compound.nil), null, globals).crossCons(compounds.Compound.nil), null, globals).crossCons(compounds.Compound.nil), null, globals).crossCons(compounds.Compound.nil)), null, globals)).getHead() != (Object)evaluator.Globals.FALSE)? evaluator.Globals.FALSE : evaluator.Globals.TRUE);
		}
		/// <summary>
		/// Binds the expression to Id only when AMHelper.isType classes it as
		/// CurrentTranslatedFunctionRef; otherwise the match fails with the empty stream.
		/// </summary>
		public streams.Flowable BindMatchedSexp(sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			if (matcher.AMHelper.isType(CodeRuleSymbols.CurrentTranslatedFunctionRef, exp, env, globals))
			{
				cframe = cframe.addBinding(new environments.Binding(CodeRuleSymbols.Id, (streams.Flowable) exp));
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Body of closure 17 and target of label 16; it forwards to EvaluateAssignment.
		/// </summary>
		public streams.Flowable EvaluateFirstStage(environments.Environment env, evaluator.Globals globals)
		{
			return EvaluateAssignment(env, globals);
		}
		/// <summary>
		/// Defines ResultSymbol as IdSymbol(NewVarName) and returns it, so each accepted reference
		/// is replaced by a reference to the new variable. NewVarName is visible because closure 17
		/// is created over the environment where closure 2 bound it. The definition is forced first
		/// because the next step looks up CloneInfo on the ResultSymbol value.
		/// </summary>
		public streams.Flowable EvaluateAssignment(environments.Environment env, evaluator.Globals globals)
		{
			((sexpressions.Sexp) env.defineVariable(CodeRuleSymbols.ResultSymbol, env.lookupVariable(CodeRuleSymbols.IdSymbol).apply(env.lookupVariable(CodeRuleSymbols.NewVarName).crossCons(compounds.Compound.nil), null, globals))).forceAllSolutions();
			// CloneInfo, reached through the new reference, is applied to the matched Id. This
			// carries Id's info over to the replacement before the replacement is returned.
			matcher.MUtils.the_sexecuting(CodeRuleSymbols.CloneInfo, env.lookupVariable(CodeRuleSymbols.ResultSymbol)).apply(env.lookupVariable(CodeRuleSymbols.Id).crossCons(compounds.Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(CodeRuleSymbols.ResultSymbol);
		}
		/// <summary>
		/// Pattern of closure 15: exactly one argument, which ProcessMatchedSexp accepts if it is a
		/// well-formed compound with a functor.
		/// </summary>
		public streams.Flowable MatchSingleSexp(compounds.Compound exp, environments.Environment env, evaluator.Globals globals)
		{
			environments.Frame cframe = environments.PairFrame.nil;
			if ((Object)(exp) != (Object)(compounds.Compound.nil) && (Object)(exp.cdr) == (Object)(compounds.Compound.nil))
			{
				return ProcessMatchedSexp(exp.car, cframe, env, globals);
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// Runs the well-formedness check, which binds Functor and Rest. It then flatmaps each
		/// resulting frame through label 13 so that BindSelfExpression also binds the whole
		/// expression as OriginalStructure. BuildLoopStep needs all three bindings.
		/// </summary>
		public streams.Flowable ProcessMatchedSexp(sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			streams.Flowable value = null;
			value = CheckWellFormedExpression(exp, cframe, env, globals);
			return value.flatmap(new utils.GenericInternalFunction(this, 13, new Object[]{exp, env, globals}));
		}
		/// <summary>
		/// Step for label 13. It keeps the untouched expression so that a walk with no changes can
		/// return the original object instead of a rebuilt copy.
		/// </summary>
		public streams.Flowable BindSelfExpression(sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new environments.Binding(CodeRuleSymbols.OriginalStructure, (streams.Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// WfeHelper.wfeCheckExpression returns null for input it rejects, which becomes the empty
		/// stream. Otherwise its result is treated as a Compound and split into head and tail.
		/// </summary>
		public streams.Flowable CheckWellFormedExpression(sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			if ((exp = matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return BindHeadAndRest((compounds.Compound)exp, cframe, env, globals);
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// Binds the first element as Functor and passes the tail on; an empty list fails. For a
		/// form (f a b), Functor is f and Rest covers a and b.
		/// </summary>
		public streams.Flowable BindHeadAndRest(compounds.Compound exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			if ((Object)(exp) != (Object)(compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new environments.Binding(CodeRuleSymbols.Functor, (streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Rest is a SegmentAtom spanning from exp up to nil, so it holds every remaining element,
		/// possibly none.
		/// </summary>
		public streams.Flowable BindRestSegment(compounds.Compound exp, compounds.Compound iseg, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new environments.Binding(CodeRuleSymbols.Rest, new atoms.SegmentAtom(exp, compounds.Compound.nil)));
		}
		/// <summary>
		/// Body of closure 15 and of label 14. It resets Changed to FALSE, then uses MapSegment to
		/// apply closure 16 to each element of Rest, collecting the results as NewElements. Closure
		/// 16 is built over this same environment, so its assignment to Changed lands on the
		/// variable defined here. If nothing changed, the original structure object is returned.
		/// Otherwise EvalNewStruct (closure 13) rebuilds it from OriginalStructure, Functor and
		/// NewElements.
		/// </summary>
		public streams.Flowable BuildLoopStep(environments.Environment env, evaluator.Globals globals)
		{
			((sexpressions.Sexp) env.defineVariable(CodeRuleSymbols.Changed, evaluator.Globals.FALSE)).forceAllSolutions();
			((sexpressions.Sexp) env.defineVariable(CodeRuleSymbols.NewElements, env.lookupVariable(CodeRuleSymbols.MapSegment).apply((new SchemeClosure(16, env, globals)).crossCons(env.lookupVariable(CodeRuleSymbols.Rest).crossCons(compounds.Compound.nil)), null, globals))).forceAllSolutions();
			// The test reads Changed only after NewElements has been forced, so every element has
			// already been visited.
			return (((Object)env.lookupVariable(CodeRuleSymbols.Changed).getHead() == (Object)evaluator.Globals.FALSE)? env.lookupVariable(CodeRuleSymbols.OriginalStructure) : env.lookupVariable(CodeRuleSymbols.EvalNewStruct).apply(env.lookupVariable(CodeRuleSymbols.OriginalStructure).crossCons(env.lookupVariable(CodeRuleSymbols.Functor).crossCons(env.lookupVariable(CodeRuleSymbols.NewElements).crossCons(compounds.Compound.nil))), null, globals));
		}
		/// <summary>
		/// Pattern of closure 16: exactly one argument of any kind, bound to XSymbol.
		/// </summary>
		public streams.Flowable MatchVariableArgument(compounds.Compound exp, environments.Environment env, evaluator.Globals globals)
		{
			environments.Frame cframe = environments.PairFrame.nil;
			if ((Object)(exp) != (Object)(compounds.Compound.nil) && (Object)(exp.cdr) == (Object)(compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new environments.Binding(CodeRuleSymbols.XSymbol, (streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// Body of closure 16, run once per element by BuildLoopStep. Res is the element rewritten
		/// by a recursive call to SchReplaceTempFunction. When EqualsPredicate finds X and Res
		/// different, Changed is set to TRUE. When they are equal the expression yields TRUE and
		/// nothing is set. Res is returned in both cases, so unchanged elements pass through as
		/// they are.
		/// </summary>
		public streams.Flowable ApplyVariableStep(environments.Environment env, evaluator.Globals globals)
		{
			((sexpressions.Sexp) env.defineVariable(CodeRuleSymbols.Res, env.lookupVariable(CodeRuleSymbols.SchReplaceTempFunction).apply(env.lookupVariable(CodeRuleSymbols.XSymbol).crossCons(compounds.Compound.nil), null, globals))).forceAllSolutions();
			((Object)(((Object)env.lookupVariable(CodeRuleSymbols.EqualsPredicate).apply(env.lookupVariable(CodeRuleSymbols.XSymbol).crossCons(env.lookupVariable(CodeRuleSymbols.Res).crossCons(compounds.Compound.nil)), null, globals).getHead() != (Object)evaluator.Globals.FALSE)? evaluator.Globals.FALSE : evaluator.Globals.TRUE).getHead() == (Object)evaluator.Globals.FALSE? evaluator.Globals.TRUE : env.setVariable(CodeRuleSymbols.Changed, evaluator.Globals.TRUE)).forceAllSolutions();
			// The rewritten element is returned even when equal to the input, so MapSegment always
			// gets one result per element.
			return env.lookupVariable(CodeRuleSymbols.Res);
		}
		/// <summary>
		/// Pattern of closure 14: exactly one argument of any kind, bound to XSymbol.
		/// </summary>
		public streams.Flowable MatchVariableSlot(compounds.Compound exp, environments.Environment env, evaluator.Globals globals)
		{
			environments.Frame cframe = environments.PairFrame.nil;
			if ((Object)(exp) != (Object)(compounds.Compound.nil) && (Object)(exp.cdr) == (Object)(compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new environments.Binding(CodeRuleSymbols.XSymbol, (streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// Body of closure 14: returns the bound argument unchanged.
		/// </summary>
		public streams.Flowable ReturnVariableValue(environments.Environment env, evaluator.Globals globals)
		{
			return env.lookupVariable(CodeRuleSymbols.XSymbol);
		}
		/// <summary>
		/// Pattern of closure 13, the third pass's EvalNewStruct. It needs exactly three items,
		/// bound in order to OldStruct, Functor and NewElements. BuildLoopStep passes them as
		/// OriginalStructure, Functor and NewElements.
		/// </summary>
		public streams.Flowable MatchTripleArguments(compounds.Compound exp, environments.Environment env, evaluator.Globals globals)
		{
			environments.Frame cframe = environments.PairFrame.nil;
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new environments.Binding(CodeRuleSymbols.OldStruct, (streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new environments.Binding(CodeRuleSymbols.Functor, (streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new environments.Binding(CodeRuleSymbols.NewElements, (streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// Body of closure 13; rebuilds a structure after some elements changed. If NullPredicate
		/// says the optimized environment is not null, Functor is passed to Eval with that
		/// environment and the result is applied to NewElements. Otherwise Functor itself is
		/// applied to them. The second step changes NewStruct only when NullPredicate answers FALSE
		/// for the argument list (nil), cached in CodeRuleAtoms.CompoundSlotC; NewStruct then
		/// becomes nil applied to OldStruct and NewStruct.
		/// </summary>
		public streams.Flowable EvaluateSubstitution(environments.Environment env, evaluator.Globals globals)
		{
			((sexpressions.Sexp) env.defineVariable(CodeRuleSymbols.NewStruct, (Object)env.lookupVariable(CodeRuleSymbols.NullPredicate).apply(((sexpressions.Sexp) env.optimize()).crossCons(compounds.Compound.nil), null, globals).getHead() == (Object)evaluator.Globals.FALSE? env.lookupVariable(CodeRuleSymbols.Eval).apply(env.lookupVariable(CodeRuleSymbols.Functor).crossCons(((sexpressions.Sexp) env.optimize()).crossCons(compounds.Compound.nil)), null, globals).apply(env.lookupVariable(CodeRuleSymbols.NewElements).crossAppend(compounds.Compound.nil), null, globals) : env.lookupVariable(CodeRuleSymbols.Functor).apply(env.lookupVariable(CodeRuleSymbols.NewElements).crossAppend(compounds.Compound.nil), null, globals))).forceAllSolutions();
			((Object)(((Object)env.lookupVariable(CodeRuleSymbols.NullPredicate).apply((CodeRuleAtoms.CompoundSlotC != null) ? CodeRuleAtoms.CompoundSlotC : (CodeRuleAtoms.CompoundSlotC = new compounds.Compound(compounds.Compound.nil, compounds.Compound.nil)), null, globals).getHead() != (Object)evaluator.Globals.FALSE)? evaluator.Globals.FALSE : evaluator.Globals.TRUE).getHead() == (Object)evaluator.Globals.FALSE? evaluator.Globals.TRUE : env.setVariable(CodeRuleSymbols.NewStruct, compounds.Compound.nil.apply(env.lookupVariable(CodeRuleSymbols.OldStruct).crossCons(env.lookupVariable(CodeRuleSymbols.NewStruct).crossCons(compounds.Compound.nil)), null, globals))).forceAllSolutions();
			// Returns whatever NewStruct holds after both steps.
			return env.lookupVariable(CodeRuleSymbols.NewStruct);
		}
		/// <summary>
		/// Installs the second pass in the same way as ChainSequenceClauses. EvalNewStruct is
		/// closure 8, and SchReplaceTempFunction is defined to its own symbol and then to closures
		/// 9, 10 and 12, in that order. The pass is then applied to TempCode. Closure 12 handles a
		/// ReturnSymbol form over a function reference, 10 walks compounds using closure 11 on each
		/// element, and 9 returns a single argument unchanged.
		/// </summary>
		public streams.Flowable CompileTransformSequence(environments.Environment env, evaluator.Globals globals)
		{
			((sexpressions.Sexp) env.defineVariable(CodeRuleSymbols.EvalNewStruct, new SchemeClosure(8, env, globals))).forceAllSolutions();
			((sexpressions.Sexp) env.defineVariable(CodeRuleSymbols.SchReplaceTempFunction, CodeRuleSymbols.SchReplaceTempFunction)).forceAllSolutions();
			((sexpressions.Sexp) env.defineVariable(CodeRuleSymbols.SchReplaceTempFunction, new SchemeClosure(9, env, globals))).forceAllSolutions();
			((sexpressions.Sexp) env.defineVariable(CodeRuleSymbols.SchReplaceTempFunction, new SchemeClosure(10, env, globals))).forceAllSolutions();
			((sexpressions.Sexp) env.defineVariable(CodeRuleSymbols.SchReplaceTempFunction, new SchemeClosure(12, env, globals))).forceAllSolutions();
			return env.lookupVariable(CodeRuleSymbols.SchReplaceTempFunction).apply(env.lookupVariable(CodeRuleSymbols.TempCode).crossCons(compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Pattern of closure 12. Its single argument must be a ReturnSymbol form whose only
		/// operand is a CurrentTranslatedFunctionRef, bound to Id. Unlike closures 7 and 17, no
		/// extra guard follows the match.
		/// </summary>
		public streams.Flowable MatchFunctorArgument(compounds.Compound exp, environments.Environment env, evaluator.Globals globals)
		{
			environments.Frame cframe = environments.PairFrame.nil;
			if ((Object)(exp) != (Object)(compounds.Compound.nil) && (Object)(exp.cdr) == (Object)(compounds.Compound.nil))
			{
				return CheckFunctorExpression(exp.car, cframe, env, globals);
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// wfeFunctorCheckExpression returns null unless the expression is a form headed by
		/// ReturnSymbol. The functor is then skipped and only its operands are matched.
		/// </summary>
		public streams.Flowable CheckFunctorExpression(sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			if ((exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, CodeRuleSymbols.ReturnSymbol)) != null)
			{
				return BindNonTypeArgument(((compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// Requires exactly one operand. The match fails if there are none, if there are two or
		/// more, or if the operand is not a CurrentTranslatedFunctionRef.
		/// </summary>
		public streams.Flowable BindNonTypeArgument(compounds.Compound exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			if ((Object)(exp) != (Object)(compounds.Compound.nil) && (Object)(exp.cdr) == (Object)(compounds.Compound.nil))
			{
				if (matcher.AMHelper.isType(CodeRuleSymbols.CurrentTranslatedFunctionRef, exp.car, env, globals))
				{
					cframe = cframe.addBinding(new environments.Binding(CodeRuleSymbols.Id, (streams.Flowable) exp.car));
				}
				else
				{
					return streams.KStream.theEmptyStream;
				}
				return cframe;
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// Body of closure 12 and of label 12; forwards to EvaluateFunctorStage.
		/// </summary>
		public streams.Flowable RunFunctorStage(environments.Environment env, evaluator.Globals globals)
		{
			return EvaluateFunctorStage(env, globals);
		}
		/// <summary>
		/// Turns a return of the reference into two statements. ResultSymbol first holds
		/// IdSymbol(NewVarName) with Id's info cloned onto it, and Id is marked with
		/// SetAlreadyProcessedOnPropMigration. ResultSymbol is then overwritten with
		/// SeqSymbol(AssignSymbol(new reference, Id), ReturnSymbol(new reference)). Example: with v
		/// as IdSymbol(NewVarName), a return of f becomes a sequence that assigns f to v and then
		/// returns v.
		/// </summary>
		public streams.Flowable EvaluateFunctorStage(environments.Environment env, evaluator.Globals globals)
		{
			((sexpressions.Sexp) env.defineVariable(CodeRuleSymbols.ResultSymbol, env.lookupVariable(CodeRuleSymbols.IdSymbol).apply(env.lookupVariable(CodeRuleSymbols.NewVarName).crossCons(compounds.Compound.nil), null, globals))).forceAllSolutions();
			matcher.MUtils.the_sexecuting(CodeRuleSymbols.CloneInfo, env.lookupVariable(CodeRuleSymbols.ResultSymbol)).apply(env.lookupVariable(CodeRuleSymbols.Id).crossCons(compounds.Compound.nil), null, globals).forceAllSolutions();
			// CompoundSlotB is created on first use and reused afterwards; it holds the
			// one-element argument list (TRUE).
			matcher.MUtils.the_sexecuting(CodeRuleSymbols.SetAlreadyProcessedOnPropMigration, env.lookupVariable(CodeRuleSymbols.Id)).apply((CodeRuleAtoms.CompoundSlotB != null) ? CodeRuleAtoms.CompoundSlotB : (CodeRuleAtoms.CompoundSlotB = new compounds.Compound(evaluator.Globals.TRUE, compounds.Compound.nil)), null, globals).forceAllSolutions();
			// The new reference is read from ResultSymbol before the overwrite, so both the
			// assignment and the return use the cloned reference, not the sequence.
			env.setVariable(CodeRuleSymbols.ResultSymbol, env.lookupVariable(CodeRuleSymbols.SeqSymbol).apply(env.lookupVariable(CodeRuleSymbols.AssignSymbol).apply(env.lookupVariable(CodeRuleSymbols.ResultSymbol).crossCons(env.lookupVariable(CodeRuleSymbols.Id).crossCons(compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(CodeRuleSymbols.ReturnSymbol).apply(env.lookupVariable(CodeRuleSymbols.ResultSymbol).crossCons(compounds.Compound.nil), null, globals).crossCons(compounds.Compound.nil)), null, globals)).forceAllSolutions();
			return env.lookupVariable(CodeRuleSymbols.ResultSymbol);
		}
		/// <summary>
		/// Pattern of closure 10, the second pass's version of MatchSingleSexp. It takes one
		/// well-formed compound argument and binds Functor, Rest and OriginalStructure through
		/// CheckWellFormedMatch and label 10.
		/// </summary>
		public streams.Flowable MatchSingleExpression(compounds.Compound exp, environments.Environment env, evaluator.Globals globals)
		{
			environments.Frame cframe = environments.PairFrame.nil;
			if ((Object)(exp) != (Object)(compounds.Compound.nil) && (Object)(exp.cdr) == (Object)(compounds.Compound.nil))
			{
				return ProcessDeferredMatch(exp.car, cframe, env, globals);
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// Checks the form, then flatmaps each frame through label 10 to add OriginalStructure.
		/// </summary>
		public streams.Flowable ProcessDeferredMatch(sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			streams.Flowable value = null;
			value = CheckWellFormedMatch(exp, cframe, env, globals);
			return value.flatmap(new utils.GenericInternalFunction(this, 10, new Object[]{exp, env, globals}));
		}
		/// <summary>
		/// Step for label 10: binds the whole expression so an unchanged walk can return it as is.
		/// </summary>
		public streams.Flowable BindSelfReference(sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new environments.Binding(CodeRuleSymbols.OriginalStructure, (streams.Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// A null result from wfeCheckExpression means the input was rejected and becomes the empty
		/// stream.
		/// </summary>
		public streams.Flowable CheckWellFormedMatch(sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			if ((exp = matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return BindHeadAndTail((compounds.Compound)exp, cframe, env, globals);
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// Binds the first element as Functor and the remaining elements as a Rest segment; an
		/// empty list fails.
		/// </summary>
		public streams.Flowable BindHeadAndTail(compounds.Compound exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			if ((Object)(exp) != (Object)(compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new environments.Binding(CodeRuleSymbols.Functor, (streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
			return BindTailSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Rest is a SegmentAtom from exp to the end of the list.
		/// </summary>
		public streams.Flowable BindTailSegment(compounds.Compound exp, compounds.Compound iseg, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new environments.Binding(CodeRuleSymbols.Rest, new atoms.SegmentAtom(exp, compounds.Compound.nil)));
		}
		/// <summary>
		/// Body of closure 10 and of label 11. It follows the same scheme as BuildLoopStep, but
		/// maps closure 11 over Rest and rebuilds through EvalNewStruct. CompileTransformSequence
		/// defines EvalNewStruct as closure 8 just before this pass starts. The original object is
		/// returned when Changed is still FALSE after the map.
		/// </summary>
		public streams.Flowable BuildRepeatStep(environments.Environment env, evaluator.Globals globals)
		{
			((sexpressions.Sexp) env.defineVariable(CodeRuleSymbols.Changed, evaluator.Globals.FALSE)).forceAllSolutions();
			((sexpressions.Sexp) env.defineVariable(CodeRuleSymbols.NewElements, env.lookupVariable(CodeRuleSymbols.MapSegment).apply((new SchemeClosure(11, env, globals)).crossCons(env.lookupVariable(CodeRuleSymbols.Rest).crossCons(compounds.Compound.nil)), null, globals))).forceAllSolutions();
			return (((Object)env.lookupVariable(CodeRuleSymbols.Changed).getHead() == (Object)evaluator.Globals.FALSE)? env.lookupVariable(CodeRuleSymbols.OriginalStructure) : env.lookupVariable(CodeRuleSymbols.EvalNewStruct).apply(env.lookupVariable(CodeRuleSymbols.OriginalStructure).crossCons(env.lookupVariable(CodeRuleSymbols.Functor).crossCons(env.lookupVariable(CodeRuleSymbols.NewElements).crossCons(compounds.Compound.nil))), null, globals));
		}
		/// <summary>
		/// Pattern of closure 11: exactly one argument of any kind, bound to XSymbol.
		/// </summary>
		public streams.Flowable MatchVariableSingle(compounds.Compound exp, environments.Environment env, evaluator.Globals globals)
		{
			environments.Frame cframe = environments.PairFrame.nil;
			if ((Object)(exp) != (Object)(compounds.Compound.nil) && (Object)(exp.cdr) == (Object)(compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new environments.Binding(CodeRuleSymbols.XSymbol, (streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// Body of closure 11. It follows the same change-tracking step as ApplyVariableStep: it
		/// rewrites X recursively into Res and sets Changed to TRUE only when EqualsPredicate finds
		/// them different. Res is returned either way.
		/// </summary>
		public streams.Flowable ApplyNegatedTest(environments.Environment env, evaluator.Globals globals)
		{
			((sexpressions.Sexp) env.defineVariable(CodeRuleSymbols.Res, env.lookupVariable(CodeRuleSymbols.SchReplaceTempFunction).apply(env.lookupVariable(CodeRuleSymbols.XSymbol).crossCons(compounds.Compound.nil), null, globals))).forceAllSolutions();
			((Object)(((Object)env.lookupVariable(CodeRuleSymbols.EqualsPredicate).apply(env.lookupVariable(CodeRuleSymbols.XSymbol).crossCons(env.lookupVariable(CodeRuleSymbols.Res).crossCons(compounds.Compound.nil)), null, globals).getHead() != (Object)evaluator.Globals.FALSE)? evaluator.Globals.FALSE : evaluator.Globals.TRUE).getHead() == (Object)evaluator.Globals.FALSE? evaluator.Globals.TRUE : env.setVariable(CodeRuleSymbols.Changed, evaluator.Globals.TRUE)).forceAllSolutions();
			return env.lookupVariable(CodeRuleSymbols.Res);
		}
		/// <summary>
		/// Pattern of closure 9: exactly one argument, bound to XSymbol.
		/// </summary>
		public streams.Flowable MatchVariableOnly(compounds.Compound exp, environments.Environment env, evaluator.Globals globals)
		{
			environments.Frame cframe = environments.PairFrame.nil;
			if ((Object)(exp) != (Object)(compounds.Compound.nil) && (Object)(exp.cdr) == (Object)(compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new environments.Binding(CodeRuleSymbols.XSymbol, (streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// Body of closure 9: returns the argument unchanged.
		/// </summary>
		public streams.Flowable ReturnVariableOnly(environments.Environment env, evaluator.Globals globals)
		{
			return env.lookupVariable(CodeRuleSymbols.XSymbol);
		}
		/// <summary>
		/// Pattern of closure 8, the second pass's EvalNewStruct: exactly three items, bound to
		/// OldStruct, Functor and NewElements.
		/// </summary>
		public streams.Flowable MatchTripleSlots(compounds.Compound exp, environments.Environment env, evaluator.Globals globals)
		{
			environments.Frame cframe = environments.PairFrame.nil;
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new environments.Binding(CodeRuleSymbols.OldStruct, (streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new environments.Binding(CodeRuleSymbols.Functor, (streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new environments.Binding(CodeRuleSymbols.NewElements, (streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// Body of closure 8, with the same rebuilding steps as EvaluateSubstitution. Functor,
		/// evaluated through Eval when NullPredicate says the optimized environment is not null, is
		/// applied to NewElements. NewStruct is replaced only when NullPredicate answers FALSE for
		/// the cached list in CompoundSlotC.
		/// </summary>
		public streams.Flowable EvaluateTripleSubstitution(environments.Environment env, evaluator.Globals globals)
		{
			((sexpressions.Sexp) env.defineVariable(CodeRuleSymbols.NewStruct, (Object)env.lookupVariable(CodeRuleSymbols.NullPredicate).apply(((sexpressions.Sexp) env.optimize()).crossCons(compounds.Compound.nil), null, globals).getHead() == (Object)evaluator.Globals.FALSE? env.lookupVariable(CodeRuleSymbols.Eval).apply(env.lookupVariable(CodeRuleSymbols.Functor).crossCons(((sexpressions.Sexp) env.optimize()).crossCons(compounds.Compound.nil)), null, globals).apply(env.lookupVariable(CodeRuleSymbols.NewElements).crossAppend(compounds.Compound.nil), null, globals) : env.lookupVariable(CodeRuleSymbols.Functor).apply(env.lookupVariable(CodeRuleSymbols.NewElements).crossAppend(compounds.Compound.nil), null, globals))).forceAllSolutions();
			((Object)(((Object)env.lookupVariable(CodeRuleSymbols.NullPredicate).apply((CodeRuleAtoms.CompoundSlotC != null) ? CodeRuleAtoms.CompoundSlotC : (CodeRuleAtoms.CompoundSlotC = new compounds.Compound(compounds.Compound.nil, compounds.Compound.nil)), null, globals).getHead() != (Object)evaluator.Globals.FALSE)? evaluator.Globals.FALSE : evaluator.Globals.TRUE).getHead() == (Object)evaluator.Globals.FALSE? evaluator.Globals.TRUE : env.setVariable(CodeRuleSymbols.NewStruct, compounds.Compound.nil.apply(env.lookupVariable(CodeRuleSymbols.OldStruct).crossCons(env.lookupVariable(CodeRuleSymbols.NewStruct).crossCons(compounds.Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(CodeRuleSymbols.NewStruct);
		}
		/// <summary>
		/// Installs the first pass. EvalNewStruct is closure 3, and SchReplaceTempFunction is
		/// defined to its own symbol and then to closures 4, 5 and 7, in that order. The pass is
		/// then applied to TempCode. Closure 7 handles DotSymbol forms, 5 walks compounds with
		/// closure 6 on each element, and 4 returns a single argument unchanged.
		/// </summary>
		public streams.Flowable CompileFilterSequence(environments.Environment env, evaluator.Globals globals)
		{
			((sexpressions.Sexp) env.defineVariable(CodeRuleSymbols.EvalNewStruct, new SchemeClosure(3, env, globals))).forceAllSolutions();
			((sexpressions.Sexp) env.defineVariable(CodeRuleSymbols.SchReplaceTempFunction, CodeRuleSymbols.SchReplaceTempFunction)).forceAllSolutions();
			((sexpressions.Sexp) env.defineVariable(CodeRuleSymbols.SchReplaceTempFunction, new SchemeClosure(4, env, globals))).forceAllSolutions();
			((sexpressions.Sexp) env.defineVariable(CodeRuleSymbols.SchReplaceTempFunction, new SchemeClosure(5, env, globals))).forceAllSolutions();
			((sexpressions.Sexp) env.defineVariable(CodeRuleSymbols.SchReplaceTempFunction, new SchemeClosure(7, env, globals))).forceAllSolutions();
			return env.lookupVariable(CodeRuleSymbols.SchReplaceTempFunction).apply(env.lookupVariable(CodeRuleSymbols.TempCode).crossCons(compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Pattern of closure 7. Its single argument must be a DotSymbol form with exactly two
		/// operands; the first must be a CurrentTranslatedFunctionRef, bound to Id, and the second
		/// is bound to Pme. Label 6 adds the whole form as FullId. Label 8 then keeps the frame
		/// only if CheckNoMatch, evaluated with that frame, is non-FALSE.
		/// </summary>
		public streams.Flowable MatchSingleClause(compounds.Compound exp, environments.Environment env, evaluator.Globals globals)
		{
			environments.Frame cframe = environments.PairFrame.nil;
			if ((Object)(exp) != (Object)(compounds.Compound.nil) && (Object)(exp.cdr) == (Object)(compounds.Compound.nil))
			{
				return DispatchClauseMatch(exp.car, cframe, env, globals).flatmap(new utils.GenericInternalFunction(this, 8, new Object[]{env, globals}));
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// The same test as CheckNotMatched. It gives TRUE when IsAEnum of the type reached from Id
		/// is FALSE, or when CurrentModuleName differs from the left side of that type's complete
		/// name. It gives FALSE only when both checks are non-FALSE.
		/// </summary>
		public streams.Flowable CheckNoMatch(environments.Environment env, evaluator.Globals globals)
		{
			return (((Object)(((Object)env.lookupVariable(CodeRuleSymbols.IsAEnum).apply(env.lookupVariable(CodeRuleSymbols.AddressOfType).apply(matcher.MUtils.the_sexecuting(CodeRuleSymbols.XSymbol, env.lookupVariable(CodeRuleSymbols.Id)).crossCons(compounds.Compound.nil), null, globals).crossCons(compounds.Compound.nil), null, globals).getHead() == (Object)evaluator.Globals.FALSE) ? evaluator.Globals.FALSE : env.lookupVariable(CodeRuleSymbols.EqualPredicate).apply(env.lookupVariable(CodeRuleSymbols.CurrentModuleName).crossCons(env.lookupVariable(CodeRuleSymbols.GetLeftSide).apply(matcher.MUtils.the_sexecuting(CodeRuleSymbols.GetCompleteNameSafe, env.lookupVariable(CodeRuleSymbols.SymbolTableName)).apply(env.lookupVariable(CodeRuleSymbols.AddressOfType).apply(matcher.MUtils.the_sexecuting(CodeRuleSymbols.XSymbol, env.lookupVariable(CodeRuleSymbols.Id)).crossCons(compounds.Compound.nil), null, globals).crossCons(compounds.Compound.nil), null, globals).crossCons(compounds.Compound.nil), null, globals).crossCons(compounds.Compound.nil)), null, globals)).getHead() != (Object)evaluator.Globals.FALSE)? evaluator.Globals.FALSE : evaluator.Globals.TRUE);
		}
		/// <summary>
		/// Forwards to ProcessClauseMatch; the frame passed in is nil when called from
		/// MatchSingleClause.
		/// </summary>
		public streams.Flowable DispatchClauseMatch(sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			return ProcessClauseMatch(exp, cframe, env, globals);
		}
		/// <summary>
		/// Checks the DotSymbol form, then flatmaps each frame through label 6 so the whole form is
		/// also bound.
		/// </summary>
		public streams.Flowable ProcessClauseMatch(sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			streams.Flowable value = null;
			value = CheckClauseFunctor(exp, cframe, env, globals);
			return value.flatmap(new utils.GenericInternalFunction(this, 6, new Object[]{exp, env, globals}));
		}
		/// <summary>
		/// Step for label 6. It binds the whole DotSymbol form as FullId, which EvaluateClauseStage
		/// uses as the source of cloned info.
		/// </summary>
		public streams.Flowable BindClauseValue(sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new environments.Binding(CodeRuleSymbols.FullId, (streams.Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// wfeFunctorCheckExpression returns null unless the expression is headed by DotSymbol.
		/// Only the operands after the functor are matched.
		/// </summary>
		public streams.Flowable CheckClauseFunctor(sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			if ((exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, CodeRuleSymbols.DotSymbol)) != null)
			{
				return MatchClauseArguments(((compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// Needs exactly two operands, and the first must be a CurrentTranslatedFunctionRef. For a
		/// DotSymbol form with operands f and m, Id is f and Pme is m.
		/// </summary>
		public streams.Flowable MatchClauseArguments(compounds.Compound exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				if (matcher.AMHelper.isType(CodeRuleSymbols.CurrentTranslatedFunctionRef, exp.car, env, globals))
				{
					cframe = cframe.addBinding(new environments.Binding(CodeRuleSymbols.Id, (streams.Flowable) exp.car));
				}
				else
				{
					return streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				cframe = cframe.addBinding(new environments.Binding(CodeRuleSymbols.Pme, (streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// Body of closure 7 and of label 9; forwards to EvaluateClauseStage.
		/// </summary>
		public streams.Flowable RunClauseStage(environments.Environment env, evaluator.Globals globals)
		{
			return EvaluateClauseStage(env, globals);
		}
		/// <summary>
		/// Builds DotSymbol(IdSymbol(NewVarName), Pme), so only the first operand is replaced by
		/// the new variable reference and Pme is kept. CloneInfo then copies info from the whole
		/// original form in FullId, not from Id alone. The result is returned as the rewritten
		/// element.
		/// </summary>
		public streams.Flowable EvaluateClauseStage(environments.Environment env, evaluator.Globals globals)
		{
			((sexpressions.Sexp) env.defineVariable(CodeRuleSymbols.ResultSymbol, env.lookupVariable(CodeRuleSymbols.DotSymbol).apply(env.lookupVariable(CodeRuleSymbols.IdSymbol).apply(env.lookupVariable(CodeRuleSymbols.NewVarName).crossCons(compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(CodeRuleSymbols.Pme).crossCons(compounds.Compound.nil)), null, globals))).forceAllSolutions();
			matcher.MUtils.the_sexecuting(CodeRuleSymbols.CloneInfo, env.lookupVariable(CodeRuleSymbols.ResultSymbol)).apply(env.lookupVariable(CodeRuleSymbols.FullId).crossCons(compounds.Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(CodeRuleSymbols.ResultSymbol);
		}
		/// <summary>
		/// Pattern of closure 5: exactly one well-formed compound argument, with Functor, Rest and
		/// OriginalStructure bound through ProcessClauseItem.
		/// </summary>
		public streams.Flowable MatchSingleClauseItem(compounds.Compound exp, environments.Environment env, evaluator.Globals globals)
		{
			environments.Frame cframe = environments.PairFrame.nil;
			if ((Object)(exp) != (Object)(compounds.Compound.nil) && (Object)(exp.cdr) == (Object)(compounds.Compound.nil))
			{
				return ProcessClauseItem(exp.car, cframe, env, globals);
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// Checks the form, then flatmaps through label 4 to add OriginalStructure.
		/// </summary>
		public streams.Flowable ProcessClauseItem(sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			streams.Flowable value = null;
			value = CheckClauseExpression(exp, cframe, env, globals);
			return value.flatmap(new utils.GenericInternalFunction(this, 4, new Object[]{exp, env, globals}));
		}
		/// <summary>
		/// Step for label 4: binds the whole expression as OriginalStructure.
		/// </summary>
		public streams.Flowable BindClauseSelf(sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new environments.Binding(CodeRuleSymbols.OriginalStructure, (streams.Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// A null result from wfeCheckExpression rejects the input.
		/// </summary>
		public streams.Flowable CheckClauseExpression(sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			if ((exp = matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return BindClauseHead((compounds.Compound)exp, cframe, env, globals);
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// Binds the first element as Functor and the rest as a segment; an empty list fails.
		/// </summary>
		public streams.Flowable BindClauseHead(compounds.Compound exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			if ((Object)(exp) != (Object)(compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new environments.Binding(CodeRuleSymbols.Functor, (streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
			return BindClauseSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Rest spans from exp to the end of the list.
		/// </summary>
		public streams.Flowable BindClauseSegment(compounds.Compound exp, compounds.Compound iseg, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new environments.Binding(CodeRuleSymbols.Rest, new atoms.SegmentAtom(exp, compounds.Compound.nil)));
		}
		/// <summary>
		/// Body of closure 5 and of label 5. It works like BuildLoopStep with closure 6 as the
		/// per-element step. The rebuild goes through EvalNewStruct, which CompileFilterSequence
		/// sets to closure 3 before this pass starts. When Changed stays FALSE, the original object
		/// comes back untouched.
		/// </summary>
		public streams.Flowable BuildAlternativeStep(environments.Environment env, evaluator.Globals globals)
		{
			((sexpressions.Sexp) env.defineVariable(CodeRuleSymbols.Changed, evaluator.Globals.FALSE)).forceAllSolutions();
			((sexpressions.Sexp) env.defineVariable(CodeRuleSymbols.NewElements, env.lookupVariable(CodeRuleSymbols.MapSegment).apply((new SchemeClosure(6, env, globals)).crossCons(env.lookupVariable(CodeRuleSymbols.Rest).crossCons(compounds.Compound.nil)), null, globals))).forceAllSolutions();
			return (((Object)env.lookupVariable(CodeRuleSymbols.Changed).getHead() == (Object)evaluator.Globals.FALSE)? env.lookupVariable(CodeRuleSymbols.OriginalStructure) : env.lookupVariable(CodeRuleSymbols.EvalNewStruct).apply(env.lookupVariable(CodeRuleSymbols.OriginalStructure).crossCons(env.lookupVariable(CodeRuleSymbols.Functor).crossCons(env.lookupVariable(CodeRuleSymbols.NewElements).crossCons(compounds.Compound.nil))), null, globals));
		}
		/// <summary>
		/// Pattern of closure 6: exactly one argument, bound to XSymbol.
		/// </summary>
		public streams.Flowable MatchClauseVariable(compounds.Compound exp, environments.Environment env, evaluator.Globals globals)
		{
			environments.Frame cframe = environments.PairFrame.nil;
			if ((Object)(exp) != (Object)(compounds.Compound.nil) && (Object)(exp.cdr) == (Object)(compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new environments.Binding(CodeRuleSymbols.XSymbol, (streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// Body of closure 6: rewrites X recursively into Res and sets Changed to TRUE when
		/// EqualsPredicate finds them different. Res is returned either way.
		/// </summary>
		public streams.Flowable ApplyClauseCondition(environments.Environment env, evaluator.Globals globals)
		{
			((sexpressions.Sexp) env.defineVariable(CodeRuleSymbols.Res, env.lookupVariable(CodeRuleSymbols.SchReplaceTempFunction).apply(env.lookupVariable(CodeRuleSymbols.XSymbol).crossCons(compounds.Compound.nil), null, globals))).forceAllSolutions();
			((Object)(((Object)env.lookupVariable(CodeRuleSymbols.EqualsPredicate).apply(env.lookupVariable(CodeRuleSymbols.XSymbol).crossCons(env.lookupVariable(CodeRuleSymbols.Res).crossCons(compounds.Compound.nil)), null, globals).getHead() != (Object)evaluator.Globals.FALSE)? evaluator.Globals.FALSE : evaluator.Globals.TRUE).getHead() == (Object)evaluator.Globals.FALSE? evaluator.Globals.TRUE : env.setVariable(CodeRuleSymbols.Changed, evaluator.Globals.TRUE)).forceAllSolutions();
			return env.lookupVariable(CodeRuleSymbols.Res);
		}
		/// <summary>
		/// Pattern of closure 4: exactly one argument, bound to XSymbol.
		/// </summary>
		public streams.Flowable MatchClauseSlot(compounds.Compound exp, environments.Environment env, evaluator.Globals globals)
		{
			environments.Frame cframe = environments.PairFrame.nil;
			if ((Object)(exp) != (Object)(compounds.Compound.nil) && (Object)(exp.cdr) == (Object)(compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new environments.Binding(CodeRuleSymbols.XSymbol, (streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// Body of closure 4: returns the argument unchanged.
		/// </summary>
		public streams.Flowable ReturnClauseVariable(environments.Environment env, evaluator.Globals globals)
		{
			return env.lookupVariable(CodeRuleSymbols.XSymbol);
		}
		/// <summary>
		/// Pattern of closure 3, the first pass's EvalNewStruct: exactly three items, bound to
		/// OldStruct, Functor and NewElements.
		/// </summary>
		public streams.Flowable MatchClauseTriple(compounds.Compound exp, environments.Environment env, evaluator.Globals globals)
		{
			environments.Frame cframe = environments.PairFrame.nil;
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new environments.Binding(CodeRuleSymbols.OldStruct, (streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new environments.Binding(CodeRuleSymbols.Functor, (streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new environments.Binding(CodeRuleSymbols.NewElements, (streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// Body of closure 3, with the same rebuilding steps as EvaluateSubstitution. It applies
		/// Functor, through Eval when the optimized environment is not null, to NewElements.
		/// NewStruct is replaced only when NullPredicate answers FALSE for the cached (nil) list.
		/// </summary>
		public streams.Flowable EvaluateClauseSubstitution(environments.Environment env, evaluator.Globals globals)
		{
			((sexpressions.Sexp) env.defineVariable(CodeRuleSymbols.NewStruct, (Object)env.lookupVariable(CodeRuleSymbols.NullPredicate).apply(((sexpressions.Sexp) env.optimize()).crossCons(compounds.Compound.nil), null, globals).getHead() == (Object)evaluator.Globals.FALSE? env.lookupVariable(CodeRuleSymbols.Eval).apply(env.lookupVariable(CodeRuleSymbols.Functor).crossCons(((sexpressions.Sexp) env.optimize()).crossCons(compounds.Compound.nil)), null, globals).apply(env.lookupVariable(CodeRuleSymbols.NewElements).crossAppend(compounds.Compound.nil), null, globals) : env.lookupVariable(CodeRuleSymbols.Functor).apply(env.lookupVariable(CodeRuleSymbols.NewElements).crossAppend(compounds.Compound.nil), null, globals))).forceAllSolutions();
			((Object)(((Object)env.lookupVariable(CodeRuleSymbols.NullPredicate).apply((CodeRuleAtoms.CompoundSlotC != null) ? CodeRuleAtoms.CompoundSlotC : (CodeRuleAtoms.CompoundSlotC = new compounds.Compound(compounds.Compound.nil, compounds.Compound.nil)), null, globals).getHead() != (Object)evaluator.Globals.FALSE)? evaluator.Globals.FALSE : evaluator.Globals.TRUE).getHead() == (Object)evaluator.Globals.FALSE? evaluator.Globals.TRUE : env.setVariable(CodeRuleSymbols.NewStruct, compounds.Compound.nil.apply(env.lookupVariable(CodeRuleSymbols.OldStruct).crossCons(env.lookupVariable(CodeRuleSymbols.NewStruct).crossCons(compounds.Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(CodeRuleSymbols.NewStruct);
		}
		/// <summary>
		/// Pattern of closure 1: three arguments, binding NewVarName and TypeKeyword, with the
		/// third required to be a SeqSymbol form. MatchPatternSequence splits that form's operands
		/// into a leading run of RCommentStatement items, bound as Comments, and everything after,
		/// bound as ModifiedStats.
		/// </summary>
		public streams.Flowable MatchPatternArguments(compounds.Compound exp, environments.Environment env, evaluator.Globals globals)
		{
			environments.Frame frame = environments.PairFrame.nil;
			if ((Object)(exp) != (Object)(compounds.Compound.nil))
			{
				frame = frame.addBinding(new environments.Binding(CodeRuleSymbols.NewVarName, (streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
			if ((Object)(exp) != (Object)(compounds.Compound.nil))
			{
				frame = frame.addBinding(new environments.Binding(CodeRuleSymbols.TypeKeyword, (streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
			if ((Object)(exp) != (Object)(compounds.Compound.nil) && (Object)(exp.cdr) == (Object)(compounds.Compound.nil))
			{
				return CheckPatternFunctor(exp.car, frame, env, globals);
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// Accepts only a form headed by SeqSymbol; its operands, without the functor, go to the
		/// sequence scan.
		/// </summary>
		public streams.Flowable CheckPatternFunctor(sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			if ((exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, CodeRuleSymbols.SeqSymbol)) != null)
			{
				return DispatchPatternArguments(((compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// Starts the scan with the whole operand list as both the position and the segment start.
		/// </summary>
		public streams.Flowable DispatchPatternArguments(compounds.Compound exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			return MatchPatternSequence(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Greedy scan. Comments is a SegmentAtom starting at iseg, and its end is moved past each
		/// leading RCommentStatement item. Because that atom is already bound in the frame, moving
		/// its end updates the bound value. The first item that is not a comment stops the scan,
		/// and everything from it on is bound as ModifiedStats. Example: for operands c1 c2 s1 s2
		/// with c1 and c2 comments, Comments covers c1 c2 and ModifiedStats covers s1 s2.
		/// </summary>
		public streams.Flowable MatchPatternSequence(compounds.Compound exp, compounds.Compound iseg, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			streams.Flowable value = null;
			environments.Frame origframe = cframe;
			atoms.SegmentAtom value2 = new atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new environments.Binding(CodeRuleSymbols.Comments, value2));
			while ((Object)(exp) != (Object)(compounds.Compound.nil))
			{
				// Item tests get origframe, which lacks Comments, while BindPatternRest gets
				// cframe with the Comments binding.
				if ((Object)(value = CheckPatternSegmentType(exp.car, origframe, env, globals)) != (Object)(streams.KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if (value.isSingletonStream())
					{
						origframe = (environments.Frame)(Object) value.getHead();
						value2.setEnd(exp);
					}
					else
					{
						// When an item test yields more than one frame, each is continued through
						// label 2 from the next item.
						return value.flatmap(new utils.GenericInternalFunction(this, 2, new Object[]{exp, iseg, env, globals}));
					}
					
				}
				else
				{
					return BindPatternRest(exp, cframe, env, globals);
				}
			}
			// If every operand was a comment, ModifiedStats is bound to an empty segment.
			return BindPatternRest(exp, cframe, env, globals);
		}
		/// <summary>
		/// Passes the frame through unchanged when the item is an RCommentStatement; otherwise the
		/// match fails.
		/// </summary>
		public streams.Flowable CheckPatternSegmentType(sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			if (!matcher.AMHelper.isType(CodeRuleSymbols.RCommentStatement, exp, env, globals))
			{
				return streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		public streams.Flowable BindPatternRest(compounds.Compound exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			return BindPatternSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// ModifiedStats spans from exp to the end of the list.
		/// </summary>
		public streams.Flowable BindPatternSegment(compounds.Compound exp, compounds.Compound iseg, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new environments.Binding(CodeRuleSymbols.ModifiedStats, new atoms.SegmentAtom(exp, compounds.Compound.nil)));
		}
		/// <summary>
		/// Body of closure 1 and of label 3. It builds SeqSymbol(Comments...,
		/// DefListSymbol(Segment(), Segment(DefSymbol(NewVarName, TypeKeyword,
		/// GetDefaultValue(GetCurrentSubType(TypeKeyword))))), ModifiedStats..., tail). This places
		/// the new declaration right after the leading comments. The tail is empty when
		/// TestPatternMatch is TRUE and ReturnSymbol(IdSymbol(NewVarName)) when it is FALSE. So a
		/// return of the new variable is appended only when TestPatternMatch rejects the
		/// statements.
		/// </summary>
		public streams.Flowable EvaluatePatternRule(environments.Environment env, evaluator.Globals globals)
		{
			return env.lookupVariable(CodeRuleSymbols.SeqSymbol).apply(env.lookupVariable(CodeRuleSymbols.Comments).crossAppend(env.lookupVariable(CodeRuleSymbols.DefListSymbol).apply(env.lookupVariable(CodeRuleSymbols.Segment).apply(compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(CodeRuleSymbols.Segment).apply(env.lookupVariable(CodeRuleSymbols.DefSymbol).apply(env.lookupVariable(CodeRuleSymbols.NewVarName).crossCons(env.lookupVariable(CodeRuleSymbols.TypeKeyword).crossCons(env.lookupVariable(CodeRuleSymbols.GetDefaultValue).apply(env.lookupVariable(CodeRuleSymbols.GetCurrentSubType).apply(env.lookupVariable(CodeRuleSymbols.TypeKeyword).crossCons(compounds.Compound.nil), null, globals).crossCons(compounds.Compound.nil), null, globals).crossCons(compounds.Compound.nil))), null, globals).crossCons(compounds.Compound.nil), null, globals).crossCons(compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(CodeRuleSymbols.ModifiedStats).crossAppend(((Object)(((Object)this.TestPatternMatch(env, globals).getHead() != (Object)evaluator.Globals.FALSE)? evaluator.Globals.FALSE : evaluator.Globals.TRUE).getHead() == (Object)evaluator.Globals.FALSE? compounds.Compound.nil : env.lookupVariable(CodeRuleSymbols.ReturnSymbol).apply(env.lookupVariable(CodeRuleSymbols.IdSymbol).apply(env.lookupVariable(CodeRuleSymbols.NewVarName).crossCons(compounds.Compound.nil), null, globals).crossCons(compounds.Compound.nil), null, globals)).crossAppend(compounds.Compound.nil)))), null, globals);
		}
		/// <summary>
		/// Reports TRUE when the ModifiedStats segment contains an RBlockEndingWithFunctionReturn
		/// item followed only by RCommentStatement items up to the end. It reports FALSE otherwise,
		/// including for an empty segment or a non-segment value. Only the emptiness of the match
		/// matters, so its frames are discarded. Example: statements s1 b c1, with b such a block
		/// and c1 a comment, give TRUE; b s2, with s2 not a comment, gives FALSE.
		/// </summary>
		public streams.Flowable TestPatternMatch(environments.Environment env, evaluator.Globals globals)
		{
			sexpressions.Sexp value = env.lookupVariable(CodeRuleSymbols.ModifiedStats).getHead();
			streams.Flowable value2 = null;
			environments.Frame expTypeFrame = environments.PairFrame.nil;
			if ((Object)(value2 = this.MatchSegmentValue(value, expTypeFrame, env, globals)) != (Object)(streams.KStream.theEmptyStream))
			{
				return evaluator.Globals.TRUE;
			}
			else
			{
				return evaluator.Globals.FALSE;
			}
			
		}
		/// <summary>
		/// Only a SegmentAtom can match; its elements are read with segmentValue and scanned.
		/// </summary>
		public streams.Flowable MatchSegmentValue(sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			if (exp is atoms.SegmentAtom)
			{
				return MatchSegmentContents(((atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
			
		}
		public streams.Flowable MatchSegmentContents(compounds.Compound exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			return this.MatchSegmentSequence(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries every split point in turn. Section1 is a SegmentAtom from iseg whose end follows
		/// exp, covering the items skipped so far. At the first position where CheckSegmentTail
		/// succeeds, its frames are interleaved with a GenericPromise for label 1, which restarts
		/// the scan one item later. If no position succeeds, the final call on the empty tail
		/// yields the empty stream.
		/// </summary>
		public streams.Flowable MatchSegmentSequence(compounds.Compound exp, compounds.Compound iseg, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			environments.Frame origframe = cframe;
			streams.Flowable textframe = null;
			atoms.SegmentAtom inputsegatom = new atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new environments.Binding(CodeRuleSymbols.Section1, inputsegatom));
			while ((Object)(exp) != (Object)(compounds.Compound.nil))
			{
				if ((Object)(textframe = this.CheckSegmentTail(exp, cframe, env, globals)) != (Object)(streams.KStream.theEmptyStream))
				{
					return textframe.interleave(new utils.GenericPromise(this, 1, new Object[]{exp, iseg, origframe, env, globals}));
				}
				exp = exp.cdr;
				inputsegatom.setEnd(exp);
			}
			// At the end of the list exp is nil, so this call always returns the empty stream.
			return this.CheckSegmentTail(exp, cframe, env, globals);
		}
		/// <summary>
		/// The item at the split point must be an RBlockEndingWithFunctionReturn; an empty tail
		/// fails. The items after it are checked by MatchSegmentItems.
		/// </summary>
		public streams.Flowable CheckSegmentTail(compounds.Compound exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			if ((Object)(exp) != (Object)(compounds.Compound.nil))
			{
				if (!matcher.AMHelper.isType(CodeRuleSymbols.RBlockEndingWithFunctionReturn, exp.car, env, globals))
				{
					return streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
			return MatchSegmentItems(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts the tail only if every remaining item is an RCommentStatement. The loop consumes
		/// comments, and at the first non-comment CheckSegmentEnd fails because the list is not yet
		/// empty. An empty tail is accepted at once.
		/// </summary>
		public streams.Flowable MatchSegmentItems(compounds.Compound exp, compounds.Compound iseg, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			streams.Flowable value = null;
			environments.Frame origframe = cframe;
			while ((Object)(exp) != (Object)(compounds.Compound.nil))
			{
				if ((Object)(value = this.CheckSegmentType(exp.car, origframe, env, globals)) != (Object)(streams.KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if (value.isSingletonStream())
					{
						origframe = (environments.Frame)(Object) value.getHead();
					}
					else
					{
						// Several frames from an item test would each continue through label 0
						// from the next item.
						return value.flatmap(new utils.GenericInternalFunction(this, 0, new Object[]{exp, iseg, env, globals}));
					}
					
				}
				else
				{
					return CheckSegmentEnd(exp, cframe, env, globals);
				}
			}
			return CheckSegmentEnd(exp, cframe, env, globals);
		}
		public streams.Flowable CheckSegmentType(sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			if (!matcher.AMHelper.isType(CodeRuleSymbols.RCommentStatement, exp, env, globals))
			{
				return streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Succeeds with the current frame only when the whole list has been consumed.
		/// </summary>
		public streams.Flowable CheckSegmentEnd(compounds.Compound exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
		{
			if ((Object)(exp) == (Object)(compounds.Compound.nil))
			{
				return cframe;
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// Pattern of closure 0: exactly one argument that must be an RReturnStatement, bound to
		/// ReturnStatement. ReturnSegmentHead then returns it unchanged.
		/// </summary>
		public streams.Flowable MatchSegmentHead(compounds.Compound exp, environments.Environment env, evaluator.Globals globals)
		{
			environments.Frame frame = environments.PairFrame.nil;
			if ((Object)(exp) != (Object)(compounds.Compound.nil) && (Object)(exp.cdr) == (Object)(compounds.Compound.nil))
			{
				if (matcher.AMHelper.isType(CodeRuleSymbols.RReturnStatement, exp.car, env, globals))
				{
					frame = frame.addBinding(new environments.Binding(CodeRuleSymbols.ReturnStatement, (streams.Flowable) exp.car));
				}
				else
				{
					return streams.KStream.theEmptyStream;
				}
				return frame;
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
			
		}
		public streams.Flowable ReturnSegmentHead(environments.Environment env, evaluator.Globals globals)
		{
			return env.lookupVariable(CodeRuleSymbols.ReturnStatement);
		}
		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects
		/// created in this class; state carries the values captured when each was made. Labels 17,
		/// 16, 14, 12, 11, 9, 5 and 3 take the first frame of arg, extend the closure's own env
		/// with it, read globals from state[0] and run a rule body. Labels 15 and 7 are guard
		/// filters. Labels 13, 10, 6 and 4 add whole-expression bindings. Labels 2, 1 and 0 resume
		/// list scans.
		/// </summary>
		public override streams.Flowable call(int label, System.Object[] state, sexpressions.Sexp arg)
		{
			streams.Flowable value = null;
			streams.Flowable value2;
			switch (label)
			{
					case 17:
					// addjoinresult is a static field on InternalFunction shared by all callers.
					// It is written and read back at once, so the body receives the environment
					// just built.
					streams.InternalFunction.addjoinresult = env.adjoin((environments.Frame)(Object) arg.getHead());
					value = this.BuildSequenceExpansion(streams.InternalFunction.addjoinresult, (evaluator.Globals) state[0]);
					break;
					case 16:
					streams.InternalFunction.addjoinresult = env.adjoin((environments.Frame)(Object) arg.getHead());
					value = this.EvaluateFirstStage(streams.InternalFunction.addjoinresult, (evaluator.Globals) state[0]);
					break;
					case 15:
					// Used by ResolveMatchResult when the guard had several answers: each
					// non-FALSE answer yields the saved frame once, and FALSE yields nothing.
					if ((Object)(arg) != (Object)(evaluator.Globals.FALSE))
					{
						value = (streams.Flowable) state[0];
					}
					else
					{
						return streams.KStream.theEmptyStream;
					}
					break;
					case 14:
					streams.InternalFunction.addjoinresult = env.adjoin((environments.Frame)(Object) arg.getHead());
					value = this.BuildLoopStep(streams.InternalFunction.addjoinresult, (evaluator.Globals) state[0]);
					break;
					case 13:
					// The frame in arg comes from the well-formedness check; the saved expression,
					// env and globals come from ProcessMatchedSexp.
					value = this.BindSelfExpression((sexpressions.Sexp) state[0], (environments.Frame)(Object) arg, (environments.Environment) state[1], (evaluator.Globals) state[2]);
					break;
					case 12:
					streams.InternalFunction.addjoinresult = env.adjoin((environments.Frame)(Object) arg.getHead());
					value = this.RunFunctorStage(streams.InternalFunction.addjoinresult, (evaluator.Globals) state[0]);
					break;
					case 11:
					streams.InternalFunction.addjoinresult = env.adjoin((environments.Frame)(Object) arg.getHead());
					value = this.BuildRepeatStep(streams.InternalFunction.addjoinresult, (evaluator.Globals) state[0]);
					break;
					case 10:
					value = this.BindSelfReference((sexpressions.Sexp) state[0], (environments.Frame)(Object) arg, (environments.Environment) state[1], (evaluator.Globals) state[2]);
					break;
					case 9:
					streams.InternalFunction.addjoinresult = env.adjoin((environments.Frame)(Object) arg.getHead());
					value = this.RunClauseStage(streams.InternalFunction.addjoinresult, (evaluator.Globals) state[0]);
					break;
					// Guard for closure 7, applied to each frame the DotSymbol match produced.
					// CheckNoMatch runs in state[0] extended with the frame, and a single
					// non-FALSE answer returns the frame itself. An empty answer gives nothing,
					// and several answers go through label 7.
					case 8:
					value2 = null;
					value2 = this.CheckNoMatch(((environments.Environment) state[0]).adjoin((environments.Frame)(Object) arg), (evaluator.Globals) state[1]);
					if ((Object)(value2) == (Object)(streams.KStream.theEmptyStream))
					{
						value = streams.KStream.theEmptyStream;
					}
					else
					{
						
						if (value2.isSingletonStream())
						{
							if ((Object)(value2) != (Object)(evaluator.Globals.FALSE)) 
							{
								return arg;
							}
							else
							{
								value = streams.KStream.theEmptyStream;
							}
						}
						else
						{
							return value2.flatmap(new utils.GenericInternalFunction(this, 7, new Object[]{arg}));
						}
					}
					break;
					case 7:
					// Keeps the frame saved in state[0] for a non-FALSE guard answer and drops it
					// for FALSE.
					if ((Object)(arg) != (Object)(evaluator.Globals.FALSE))
					{
						value = (streams.Flowable) state[0];
					}
					else
					{
						return streams.KStream.theEmptyStream;
					}
					break;
					case 6:
					value = this.BindClauseValue((sexpressions.Sexp) state[0], (environments.Frame)(Object) arg, (environments.Environment) state[1], (evaluator.Globals) state[2]);
					break;
					case 5:
					streams.InternalFunction.addjoinresult = env.adjoin((environments.Frame)(Object) arg.getHead());
					value = this.BuildAlternativeStep(streams.InternalFunction.addjoinresult, (evaluator.Globals) state[0]);
					break;
					case 4:
					value = this.BindClauseSelf((sexpressions.Sexp) state[0], (environments.Frame)(Object) arg, (environments.Environment) state[1], (evaluator.Globals) state[2]);
					break;
					case 3:
					streams.InternalFunction.addjoinresult = env.adjoin((environments.Frame)(Object) arg.getHead());
					value = this.EvaluatePatternRule(streams.InternalFunction.addjoinresult, (evaluator.Globals) state[0]);
					break;
					case 2:
					// Resumes the comment scan from the saved position, with arg as the frame
					// produced by the item test.
					value = this.MatchPatternSequence((compounds.Compound) state[0], (compounds.Compound) state[1], (environments.Frame)(Object) arg, (environments.Environment) state[2], (evaluator.Globals) state[3]);
					break;
					case 1:
					// Restarts the split-point scan one item past the saved position. state[2] is
					// the frame without Section1, so the new call binds Section1 afresh from iseg.
					value = this.MatchSegmentSequence(((compounds.Compound) state[0]).cdr, (compounds.Compound) state[1], (environments.Frame) state[2], (environments.Environment) state[3], (evaluator.Globals) state[4]);
					break;
					case 0:
					// Resumes the all-comments check from the saved position with the frame in
					// arg.
					value = this.MatchSegmentItems((compounds.Compound) state[0], (compounds.Compound) state[1], (environments.Frame)(Object) arg, (environments.Environment) state[2], (evaluator.Globals) state[3]);
					break;
			}
			
			return value;
		}
		/// <summary>
		/// Selects the rule in apply; getcopy carries it into the copy.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Only env is passed to ClosureAtom; bodies receive globals through each apply call
		/// instead.
		/// </summary>
		public SchemeClosure(int cid, environments.Environment env, evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Matches args with the pattern for closureid, then runs the body. When exp is not
		/// CallXOperator, only the first frame of the match is used and the body runs at once. When
		/// it is CallXOperator, the match stream is flatmapped through a call label so the body
		/// runs for every frame. Rules without that branch always use just the first frame. On
		/// failure, CallXOperator yields the empty stream, a SymbolAtom exp is returned unchanged,
		/// and anything else raises OutOfTheLanguageException.
		/// </summary>
		public override streams.Flowable apply(compounds.Compound args, streams.Flowable exp, evaluator.Globals globals)
		{
			streams.Flowable value = null;
			streams.Flowable matchresult = null;
			switch (closureid)
			{
					case 17:
					matchresult = MatchSingleArgument(args, env, globals);
					if ((Object)(matchresult) != (Object)(streams.KStream.theEmptyStream))
					{
						if ((Object)(exp) != (Object)(CodeRuleSymbols.CallXOperator))
						{
							value = EvaluateFirstStage(env.adjoin((environments.Frame)(Object) matchresult.getHead()), globals);
						}
						else
						{
							// Label 16 reruns EvaluateFirstStage for each guarded frame, with
							// globals saved in the state array.
							value = matchresult.flatmap(new utils.GenericInternalFunction(this, 16, new Object[]{globals}));
						}
					}
					break;
					case 16:
					matchresult = MatchVariableArgument(args, env, globals);
					if ((Object)(matchresult) != (Object)(streams.KStream.theEmptyStream))
					{
						value = ApplyVariableStep(env.adjoin((environments.Frame)(Object) matchresult.getHead()), globals);
					}
					break;
					case 15:
					matchresult = MatchSingleSexp(args, env, globals);
					if ((Object)(matchresult) != (Object)(streams.KStream.theEmptyStream))
					{
						if ((Object)(exp) != (Object)(CodeRuleSymbols.CallXOperator))
						{
							value = BuildLoopStep(env.adjoin((environments.Frame)(Object) matchresult.getHead()), globals);
						}
						else
						{
							value = matchresult.flatmap(new utils.GenericInternalFunction(this, 14, new Object[]{globals}));
						}
					}
					break;
					case 14:
					matchresult = MatchVariableSlot(args, env, globals);
					if ((Object)(matchresult) != (Object)(streams.KStream.theEmptyStream))
					{
						value = ReturnVariableValue(env.adjoin((environments.Frame)(Object) matchresult.getHead()), globals);
					}
					break;
					case 13:
					matchresult = MatchTripleArguments(args, env, globals);
					if ((Object)(matchresult) != (Object)(streams.KStream.theEmptyStream))
					{
						value = EvaluateSubstitution(env.adjoin((environments.Frame)(Object) matchresult.getHead()), globals);
					}
					break;
					case 12:
					matchresult = MatchFunctorArgument(args, env, globals);
					if ((Object)(matchresult) != (Object)(streams.KStream.theEmptyStream))
					{
						if ((Object)(exp) != (Object)(CodeRuleSymbols.CallXOperator))
						{
							value = RunFunctorStage(env.adjoin((environments.Frame)(Object) matchresult.getHead()), globals);
						}
						else
						{
							value = matchresult.flatmap(new utils.GenericInternalFunction(this, 12, new Object[]{globals}));
						}
					}
					break;
					case 11:
					matchresult = MatchVariableSingle(args, env, globals);
					if ((Object)(matchresult) != (Object)(streams.KStream.theEmptyStream))
					{
						value = ApplyNegatedTest(env.adjoin((environments.Frame)(Object) matchresult.getHead()), globals);
					}
					break;
					case 10:
					matchresult = MatchSingleExpression(args, env, globals);
					if ((Object)(matchresult) != (Object)(streams.KStream.theEmptyStream))
					{
						if ((Object)(exp) != (Object)(CodeRuleSymbols.CallXOperator))
						{
							value = BuildRepeatStep(env.adjoin((environments.Frame)(Object) matchresult.getHead()), globals);
						}
						else
						{
							value = matchresult.flatmap(new utils.GenericInternalFunction(this, 11, new Object[]{globals}));
						}
					}
					break;
					case 9:
					matchresult = MatchVariableOnly(args, env, globals);
					if ((Object)(matchresult) != (Object)(streams.KStream.theEmptyStream))
					{
						value = ReturnVariableOnly(env.adjoin((environments.Frame)(Object) matchresult.getHead()), globals);
					}
					break;
					case 8:
					matchresult = MatchTripleSlots(args, env, globals);
					if ((Object)(matchresult) != (Object)(streams.KStream.theEmptyStream))
					{
						value = EvaluateTripleSubstitution(env.adjoin((environments.Frame)(Object) matchresult.getHead()), globals);
					}
					break;
					case 7:
					matchresult = MatchSingleClause(args, env, globals);
					if ((Object)(matchresult) != (Object)(streams.KStream.theEmptyStream))
					{
						if ((Object)(exp) != (Object)(CodeRuleSymbols.CallXOperator))
						{
							value = RunClauseStage(env.adjoin((environments.Frame)(Object) matchresult.getHead()), globals);
						}
						else
						{
							value = matchresult.flatmap(new utils.GenericInternalFunction(this, 9, new Object[]{globals}));
						}
					}
					break;
					case 6:
					matchresult = MatchClauseVariable(args, env, globals);
					if ((Object)(matchresult) != (Object)(streams.KStream.theEmptyStream))
					{
						value = ApplyClauseCondition(env.adjoin((environments.Frame)(Object) matchresult.getHead()), globals);
					}
					break;
					case 5:
					matchresult = MatchSingleClauseItem(args, env, globals);
					if ((Object)(matchresult) != (Object)(streams.KStream.theEmptyStream))
					{
						if ((Object)(exp) != (Object)(CodeRuleSymbols.CallXOperator))
						{
							value = BuildAlternativeStep(env.adjoin((environments.Frame)(Object) matchresult.getHead()), globals);
						}
						else
						{
							value = matchresult.flatmap(new utils.GenericInternalFunction(this, 5, new Object[]{globals}));
						}
					}
					break;
					case 4:
					matchresult = MatchClauseSlot(args, env, globals);
					if ((Object)(matchresult) != (Object)(streams.KStream.theEmptyStream))
					{
						value = ReturnClauseVariable(env.adjoin((environments.Frame)(Object) matchresult.getHead()), globals);
					}
					break;
					case 3:
					matchresult = MatchClauseTriple(args, env, globals);
					if ((Object)(matchresult) != (Object)(streams.KStream.theEmptyStream))
					{
						value = EvaluateClauseSubstitution(env.adjoin((environments.Frame)(Object) matchresult.getHead()), globals);
					}
					break;
					// Closure 18 uses label 17, which extends env with each frame and runs
					// BuildSequenceExpansion.
					case 18:
					matchresult = MatchBinaryArguments(args, env, globals);
					if ((Object)(matchresult) != (Object)(streams.KStream.theEmptyStream))
					{
						if ((Object)(exp) != (Object)(CodeRuleSymbols.CallXOperator))
						{
							value = BuildSequenceExpansion(env.adjoin((environments.Frame)(Object) matchresult.getHead()), globals);
						}
						else
						{
							value = matchresult.flatmap(new utils.GenericInternalFunction(this, 17, new Object[]{globals}));
						}
					}
					break;
					case 2:
					matchresult = MatchTernaryArguments(args, env, globals);
					if ((Object)(matchresult) != (Object)(streams.KStream.theEmptyStream))
					{
						// Closure 2 has no CallXOperator branch, so its three passes run once, on
						// the first frame only.
						value = CompileDefinition(env.adjoin((environments.Frame)(Object) matchresult.getHead()), globals);
					}
					break;
					case 1:
					matchresult = MatchPatternArguments(args, env, globals);
					if ((Object)(matchresult) != (Object)(streams.KStream.theEmptyStream))
					{
						if ((Object)(exp) != (Object)(CodeRuleSymbols.CallXOperator))
						{
							value = EvaluatePatternRule(env.adjoin((environments.Frame)(Object) matchresult.getHead()), globals);
						}
						else
						{
							value = matchresult.flatmap(new utils.GenericInternalFunction(this, 3, new Object[]{globals}));
						}
					}
					break;
					case 0:
					matchresult = MatchSegmentHead(args, env, globals);
					if ((Object)(matchresult) != (Object)(streams.KStream.theEmptyStream))
					{
						value = ReturnSegmentHead(env.adjoin((environments.Frame)(Object) matchresult.getHead()), globals);
					}
					break;
			}
			
			// Failure handling looks only at the match result, so a body that returns the empty
			// stream after a successful match is passed back as is.
			if ((Object)(matchresult) == (Object)(streams.KStream.theEmptyStream))
			{
				if ((Object)(exp) == (Object)(CodeRuleSymbols.CallXOperator))
				{
					value = streams.KStream.theEmptyStream;
				}
				else
				{
					
					if ((exp is atoms.SymbolAtom))
					{
						value = exp;
					}
					else
					{
						// A non-symbol exp that no pattern accepted is reported as outside the
						// language rather than returned.
						throw new exceptions.OutOfTheLanguageException(exp);
					}
					
				}
				
			}
			return value;
		}
		/// <summary>
		/// Makes a closure with the same rule id over another environment; passing null for globals
		/// has no effect because the constructor only forwards env.
		/// </summary>
		public override atoms.ClosureAtom getcopy(environments.Environment env)
		{
			return new SchemeClosure(closureid, env, null);
		}
		/// <summary>
		/// Matcher used by closure 18 for its third argument. match accepts a VbRedimArraySymbol
		/// form whose operands are a leading run of RPreserve items (Pres), then an IdSymbol form
		/// with one operand (Name), then anything (Rest). The frame is kept only when
		/// EqualPredicate finds Name equal to CurrentSubTranslatedName.
		/// </summary>
		[Serializable]
		public class PatternMatchFunc:matcher.SchMatcherFunc
		{
			private environments.Environment env = null;
			public PatternMatchFunc(environments.Environment e)
			{
				env = e;
			}
			/// <summary>
			/// Guard step run by label 3, in the environment passed to match extended with the
			/// candidate frame. It compares the bound Name with CurrentSubTranslatedName.
			/// </summary>
			public streams.Flowable ExpandMatchTemplate(environments.Environment env, evaluator.Globals globals)
			{
				return env.lookupVariable(CodeRuleSymbols.EqualPredicate).apply(env.lookupVariable(CodeRuleSymbols.Name).crossCons(env.lookupVariable(CodeRuleSymbols.CurrentSubTranslatedName).crossCons(compounds.Compound.nil)), null, globals);
			}
			public streams.Flowable MatchFunctorForm(sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
			{
				return CheckMatchFunctorForm(exp, cframe, env, globals);
			}
			/// <summary>
			/// Accepts only a form headed by VbRedimArraySymbol; its operands, without the functor,
			/// go to the scan.
			/// </summary>
			public streams.Flowable CheckMatchFunctorForm(sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
			{
				if ((exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, CodeRuleSymbols.VbRedimArraySymbol)) != null)
				{
					return DispatchMatchFunctor(((compounds.Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return streams.KStream.theEmptyStream;
				}
				
			}
			public streams.Flowable DispatchMatchFunctor(compounds.Compound exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
			{
				return MatchFunctorSequence(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// Greedy-prefix scan, the same as MatchPatternSequence, collecting RPreserve items
			/// into Pres. The segment end is moved only after a single-frame step, at the bottom of
			/// the loop body. Example: for operands p1 p2 IdSymbol(n) r1, with p1 and p2 RPreserve
			/// items, Pres is p1 p2, Name is n and Rest is r1.
			/// </summary>
			public streams.Flowable MatchFunctorSequence(compounds.Compound exp, compounds.Compound iseg, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
			{
				streams.Flowable value = null;
				environments.Frame origframe = cframe;
				atoms.SegmentAtom value2 = new atoms.SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new environments.Binding(CodeRuleSymbols.Pres, value2));
				while ((Object)(exp) != (Object)(compounds.Compound.nil))
				{
					if ((Object)(value = CheckMatchSegmentType(exp.car, origframe, env, globals)) != (Object)(streams.KStream.theEmptyStream))
					{
						exp = exp.cdr;
						if (value.isSingletonStream())
						{
							origframe = (environments.Frame)(Object) value.getHead();
						}
						else
						{
							// Several frames from an item test each continue through label 1 from
							// the next operand.
							return value.flatmap(new utils.GenericInternalFunction(this, 1, new Object[]{exp, iseg, env, globals}));
						}
						
					}
					else
					{
						// The first non-RPreserve operand ends the run and must be the IdSymbol
						// form.
						return MatchFunctorRest(exp, cframe, env, globals);
					}
					value2.setEnd(exp);
				}
				return MatchFunctorRest(exp, cframe, env, globals);
			}
			public streams.Flowable CheckMatchSegmentType(sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
			{
				if (!matcher.AMHelper.isType(CodeRuleSymbols.RPreserve, exp, env, globals))
				{
					return streams.KStream.theEmptyStream;
				}
				return cframe;
			}
			/// <summary>
			/// The operand right after the RPreserve run must be an IdSymbol form with one operand.
			/// Its frame goes through label 0, which binds the operands after it as Rest. Reaching
			/// the end of the list with no such operand fails.
			/// </summary>
			public streams.Flowable MatchFunctorRest(compounds.Compound exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
			{
				if ((Object)(exp) != (Object)(compounds.Compound.nil))
				{
					return CheckMatchHead(exp.car, cframe, env, globals).flatmap(new utils.GenericInternalFunction(this, 0, new Object[]{exp.cdr, env, globals}));
				}
				else
				{
					return streams.KStream.theEmptyStream;
				}
				
			}
			public streams.Flowable BindMatchSegment(compounds.Compound exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
			{
				return BindMatchSegmentTail(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// Rest is a SegmentAtom from exp to the end, possibly empty.
			/// </summary>
			public streams.Flowable BindMatchSegmentTail(compounds.Compound exp, compounds.Compound iseg, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
			{
				return cframe = cframe.addBinding(new environments.Binding(CodeRuleSymbols.Rest, new atoms.SegmentAtom(exp, compounds.Compound.nil)));
			}
			public streams.Flowable CheckMatchHead(sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
			{
				// Accepts only a form headed by IdSymbol; its operands are checked next.
				if ((exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, CodeRuleSymbols.IdSymbol)) != null)
				{
					return BindMatchHead(((compounds.Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return streams.KStream.theEmptyStream;
				}
				
			}
			/// <summary>
			/// Requires exactly one operand, bound to Name; zero operands, or two or more, fail.
			/// </summary>
			public streams.Flowable BindMatchHead(compounds.Compound exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
			{
				if ((Object)(exp) != (Object)(compounds.Compound.nil) && (Object)(exp.cdr) == (Object)(compounds.Compound.nil))
				{
					cframe = cframe.addBinding(new environments.Binding(CodeRuleSymbols.Name, (streams.Flowable) exp.car));
					return cframe;
				}
				else
				{
					return streams.KStream.theEmptyStream;
				}
				
			}
			/// <summary>
			/// Continuation dispatcher for PatternMatchFunc. Label 3 runs the Name guard on each
			/// candidate frame, and label 2 filters the answers when the guard returns several.
			/// Label 1 resumes the RPreserve scan, and label 0 binds Rest after the IdSymbol
			/// operand.
			/// </summary>
			public override streams.Flowable call(int label, System.Object[] state, sexpressions.Sexp arg)
			{
				streams.Flowable value = null;
				streams.Flowable value2;
				switch (label)
				{
						case 3:
						value2 = null;
						value2 = ExpandMatchTemplate(((environments.Environment) state[0]).adjoin((environments.Frame)(Object) arg), (evaluator.Globals) state[1]);
						if ((Object)(value2) == (Object)(streams.KStream.theEmptyStream))
						{
							value = streams.KStream.theEmptyStream;
						}
						else
						{
							
							if (value2.isSingletonStream())
							{
								if ((Object)(value2) != (Object)(evaluator.Globals.FALSE)) 
								{
									// A single non-FALSE guard answer keeps the candidate frame
									// itself.
									return arg;
								}
								else
								{
									value = streams.KStream.theEmptyStream;
								}
							}
							else
							{
								return value2.flatmap(new utils.GenericInternalFunction(this, 2, new Object[]{arg}));
							}
						}
						break;
						case 2:
						if ((Object)(arg) != (Object)(evaluator.Globals.FALSE))
						{
							value = (streams.Flowable) state[0];
						}
						else
						{
							return streams.KStream.theEmptyStream;
						}
						break;
						case 1:
						value = MatchFunctorSequence((compounds.Compound) state[0], (compounds.Compound) state[1], (environments.Frame)(Object) arg, (environments.Environment) state[2], (evaluator.Globals) state[3]);
						break;
						case 0:
						value = BindMatchSegment((compounds.Compound) state[0], (environments.Frame)(Object) arg, (environments.Environment) state[1], (evaluator.Globals) state[2]);
						break;
				}
				
				return value;
			}
			/// <summary>
			/// Entry point the matcher calls. It matches the form, then filters each frame through
			/// the Name check of label 3, using the env passed in here.
			/// </summary>
			public override streams.Flowable match(sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, evaluator.Globals globals)
			{
				return MatchFunctorForm(exp, cframe, env, globals).flatmap(new utils.GenericInternalFunction(this, 3, new Object[]{env, globals}));
			}
		}
		
	}
	
}
