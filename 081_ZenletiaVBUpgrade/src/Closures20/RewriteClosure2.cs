/*
 * Rewrites argument declarations for a VB upgrade through one closure class whose behaviour is
 * picked by closureid in apply. Id 0 checks a member reference against a properties table and its
 * function type's argument list. Id 1 compares a result segment with argument declarations and
 * maps a fresh id 2 closure over the leftover declarations. Id 2 rewrites a single declaration
 * term by trying five patterns in fixed order. Id 3 builds an optional-parameter segment. Matchers
 * return a Frame or KStream.theEmptyStream and chain through flatmap, interleave and promise
 * continuations that re-enter call(label); Activex and Activex2, defined in env by id 1, are read
 * by id 2's guards and builders.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures20
{
	/// <summary>
	/// Instances differ only in closureid and captured env, so getcopy can rebuild one for another
	/// environment.
	/// </summary>
	[System.Serializable()]
	public class RewriteClosure2:ClosureAtom
	{
		
		/// <summary>
		/// Entry binding for closure id 3: an argument list of exactly one element is bound to
		/// Number in a fresh frame; an empty list or one of two or more elements yields the empty
		/// stream, which apply treats as a failed call.
		/// </summary>
		public Flowable  BindSingleArgument(Compound exp,
		                    Environment env, Globals globals)
		{
			Frame localframe = PairFrame.nil; if (!((exp == Compound.nil) ||  (exp.cdr != Compound.nil)))
			{localframe = localframe.addBinding(new Binding(UpgradeSymbols.Number,(Flowable)exp.car)); return localframe;
			}
			else
			{return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body for closure id 3, run after Number is adjoined. Computes Number minus
		/// VbNameTable.IntegerOne with Minus, passes that to FillArgOptionals, and puts the
		/// KeywordVbOptionalParam result in front of it with ConsSegment. Every operator is looked
		/// up in env at call time, so rebinding any of them changes this rewrite.
		/// </summary>
		public Flowable  ApplyArgumentList(Environment env, Globals globals) 
		{
			return (env.lookupVariable(UpgradeSymbols.ConsSegment).apply(env.lookupVariable(UpgradeSymbols.KeywordVbOptionalParam).apply((Compound)Compound.nil, null, globals).crossCons(env.lookupVariable(UpgradeSymbols.FillArgOptionals).apply(env.lookupVariable(UpgradeSymbols.Minus).apply(env.lookupVariable(UpgradeSymbols.Number).crossCons(((Sexp)VbNameTable.IntegerOne).crossCons((Compound)Compound.nil)), null, globals).crossCons((Compound)Compound.nil), null, globals).crossCons((Compound)Compound.nil)), null, globals));}
		
		/// <summary>
		/// Entry binding for closure id 1: exactly three arguments, bound in order to FunctionRef,
		/// ArgDecls and Result; any other length fails with the empty stream. EvaluateIfTest and
		/// the id 2 closures it creates read these names from env.
		/// </summary>
		public  Flowable  BindThreeArguments(Compound exp,
		                    Environment env, Globals globals)
		{
			Frame localframe = PairFrame.nil; if (exp.Length() == 3)
			{localframe = localframe.addBinding(new Binding(UpgradeSymbols.FunctionRef,(Flowable)exp.car)); exp = exp.cdr; localframe = localframe.addBinding(new Binding(UpgradeSymbols.ArgDecls,(Flowable)exp.car)); exp = exp.cdr; localframe = localframe.addBinding(new Binding(UpgradeSymbols.Result,(Flowable)exp.car)); exp = exp.cdr; return localframe;
			}
			else
			{return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body for closure id 1. First defines Activex from SourceIsActivex applied to
		/// FunctionRef's complete name as reported by SymbolTableStar, then derives Activex2;
		/// Activex must come first because the Activex2 branch reads it. Each definition is forced
		/// at once so it is present before the next lookup, and both stay in env for the id 2
		/// closures built by IterateLoop.
		/// </summary>
		public Flowable EvaluateIfTest(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(UpgradeSymbols.Activex, env.lookupVariable(UpgradeSymbols.SourceIsActivex).apply(MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.FunctionRef).crossCons((Compound)Compound.nil), null, globals).crossCons((Compound)Compound.nil), null, globals))).forceAllSolutions()
; Environment localenv = env; SymbolAtom localattribute = UpgradeSymbols.Activex2; Flowable new_val;
// Activex2 is TRUE only when Activex is non-FALSE and IsActivexException returns FALSE for the
// complete type name of the left side of FunctionRef's complete name; a non-FALSE exception
// answer, or a FALSE Activex, gives FALSE.
if((env.lookupVariable(UpgradeSymbols.Activex)).getHead() != Globals.FALSE)
{
// GetCompleteName on SymbolTableStar runs again here instead of reusing the value taken for
// Activex.
if((env.lookupVariable(UpgradeSymbols.IsActivexException).apply(env.lookupVariable(UpgradeSymbols.CompleteTypeName).apply(env.lookupVariable(UpgradeSymbols.GetLeftSide).apply(MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.FunctionRef).crossCons((Compound)Compound.nil), null, globals).crossCons((Compound)Compound.nil), null, globals).crossCons((Compound)Compound.nil), null, globals).crossCons((Compound)Compound.nil), null, globals)).getHead() != Globals.FALSE)
{Flowable local_return = Globals.FALSE; new_val = local_return;
}
else
{new_val = Globals.TRUE;
}
}
else
{new_val = Globals.FALSE;
}//END IF
((Sexp)localenv.defineVariable(localattribute, new_val)).forceAllSolutions(); 
// When SegmentLength of Result is not strictly less than SegmentLength of ArgDecls, returns the
// result of calling Segment with no arguments; otherwise continues in IterateLoop. Example: Result
// of 3 entries and ArgDecls of 3 makes LessThanSymbol give FALSE, so no declaration is rewritten.
return ((env.lookupVariable(UpgradeSymbols.LessThanSymbol).apply(env.lookupVariable(UpgradeSymbols.SegmentLength).apply(env.lookupVariable(UpgradeSymbols.Result).crossCons((Compound)Compound.nil), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.SegmentLength).apply(env.lookupVariable(UpgradeSymbols.ArgDecls).crossCons((Compound)Compound.nil), null, globals).crossCons((Compound)Compound.nil)), null, globals)).getHead() == Globals.FALSE ? env.lookupVariable(UpgradeSymbols.Segment).apply((Compound)Compound.nil, null, globals) : IterateLoop(env,globals));}
		
		/// <summary>
		/// Drops as many leading declarations from ArgDecls as Result has entries, then maps a new
		/// id 2 closure over the rest with MapSegment. Example: Result of 2 entries and ArgDecls of
		/// 5 leaves the last 3 declarations, each handed alone to the id 2 apply.
		/// </summary>
		public Flowable  IterateLoop(Environment env, Globals globals) 
		{
			// setVariable changes ArgDecls through env, so the closure created next, which
			// captures this same env, sees the shortened list together with Activex and Activex2.
			env.setVariable(UpgradeSymbols.ArgDecls, env.lookupVariable(UpgradeSymbols.SegmentNthRest).apply(env.lookupVariable(UpgradeSymbols.SegmentLength).apply(env.lookupVariable(UpgradeSymbols.Result).crossCons((Compound)Compound.nil), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.ArgDecls).crossCons((Compound)Compound.nil)), null, globals)).forceAllSolutions()
; return (env.lookupVariable(UpgradeSymbols.MapSegment).apply((new RewriteClosure2(2,env, globals).crossCons(env.lookupVariable(UpgradeSymbols.ArgDecls).crossCons((Compound)Compound.nil))), null, globals));}
		
		/// <summary>
		/// Entry binding for closure id 2: exactly one argument, bound to SymbolA; any other shape
		/// fails and apply falls back on its exp argument.
		/// </summary>
		public Flowable  BindSingleOperand(Compound exp,
		                    Environment env, Globals globals)
		{
			Frame localframe = PairFrame.nil; if (!((exp == Compound.nil) ||  (exp.cdr != Compound.nil)))
			{localframe = localframe.addBinding(new Binding(UpgradeSymbols.SymbolA,(Flowable)exp.car)); return localframe;
			}
			else
			{return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body for closure id 2; forwards to ExpandTemplate with the env that already holds
		/// SymbolA.
		/// </summary>
		public Flowable  StartExpansion(Environment env, Globals globals) 
		{
			return (ExpandTemplate(env,globals));}
		
		/// <summary>
		/// Rewrites the declaration in SymbolA by trying five patterns in fixed order, using only
		/// the first frame of the first pattern that yields any. Patterns one to four all demand
		/// AmpOptional() right after AmpArg, so a term fitting several goes to the earliest; only
		/// pattern five accepts terms without it. Results: ExpandDefinitions, KeywordNothing,
		/// KeywordId with TypeMissing (its argument list built once and kept in
		/// VbNameTable.CompoundSlot01), ForceTypeVerifyingByref, MakeDotnetParamByref. With no
		/// match, KeywordNothing is applied to no arguments.
		/// </summary>
		public Flowable ExpandTemplate(Environment env, Globals globals){Sexp tsectarget_variable = env.lookupVariable(UpgradeSymbols.SymbolA).getHead(); Flowable matchresult = null;Frame localframe = PairFrame.nil; if((matchresult = MatchGuardedFrame(tsectarget_variable,localframe,env,globals)) != KStream.theEmptyStream)
			{env = env.adjoin((Frame)matchresult.getHead()); return ExpandDefinitions(env, globals);}
 else if((matchresult = MatchRepeatedFrame(tsectarget_variable,localframe,env,globals)) != KStream.theEmptyStream)
			{env = env.adjoin((Frame)matchresult.getHead()); return (env.lookupVariable(UpgradeSymbols.KeywordNothing).apply((Compound)Compound.nil, null, globals));}
 else if((matchresult = MatchLeftAlternative(tsectarget_variable,localframe,env,globals)) != KStream.theEmptyStream)
			{env = env.adjoin((Frame)matchresult.getHead()); Flowable keywordid = env.lookupVariable(UpgradeSymbols.KeywordId); Compound typeargs; if(VbNameTable.CompoundSlot01 != null) {typeargs = VbNameTable.CompoundSlot01;} else {typeargs = new Compound((Sexp)VbNameTable.TypeMissing, (Compound)Compound.nil); VbNameTable.CompoundSlot01 = typeargs;} return keywordid.apply(typeargs,null,globals);}
 else if((matchresult = MatchNestedFrame(tsectarget_variable,localframe,env,globals)) != KStream.theEmptyStream)
			{env = env.adjoin((Frame)matchresult.getHead()); return env.lookupVariable(UpgradeSymbols.ForceTypeVerifyingByref).apply(env.lookupVariable(UpgradeSymbols.Type).crossCons(env.lookupVariable(UpgradeSymbols.FixByrefParameter).apply(env.lookupVariable(UpgradeSymbols.IsDefaultValue).crossCons(env.lookupVariable(UpgradeSymbols.ArgDef).crossCons(env.lookupVariable(UpgradeSymbols.Activex2).crossCons((Compound)Compound.nil))), null, globals).crossCons((Compound)Compound.nil)), null, globals);}
 else if((matchresult = MatchFunctorTail(tsectarget_variable,localframe,env,globals)) != KStream.theEmptyStream)
			{env = env.adjoin((Frame)matchresult.getHead()); return env.lookupVariable(UpgradeSymbols.MakeDotnetParamByref).apply(env.lookupVariable(UpgradeSymbols.IsEmptySegment).apply(env.lookupVariable(UpgradeSymbols.IsByval).crossCons((Compound)Compound.nil), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.StatementsControl).crossCons(env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Type).crossCons((Compound)Compound.nil), null, globals).crossCons(((Sexp)Compound.nil).crossCons(env.lookupVariable(UpgradeSymbols.GetDefaultValue).apply(env.lookupVariable(UpgradeSymbols.SolveAliases).apply(env.lookupVariable(UpgradeSymbols.Type).crossCons((Compound)Compound.nil), null, globals).crossCons((Compound)Compound.nil), null, globals).crossCons((Compound)Compound.nil))))), null, globals);}
 else {Frame cframe = PairFrame.nil; env = env.adjoin((Frame)cframe.getHead()); return env.lookupVariable(UpgradeSymbols.KeywordNothing).apply((Compound)Compound.nil, null, globals);}
			
		}
		
		/// <summary>
		/// Pattern five, tried last: AmpArg whose arguments are any run of AmpOptional() elements,
		/// then a run of AmpByval() elements bound as the IsByval segment, then exactly two terms
		/// bound to Type and ArgName. Example: AmpArg over (AmpByval()) T x binds IsByval to a
		/// one-element segment, Type to T and ArgName to x.
		/// </summary>
		public Flowable MatchFunctorTail(Sexp exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when exp lacks the given functor; on success
			// the cdr of the returned compound is the argument list the next matcher consumes.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.AmpArg)) != null)
			{return (MatchSequenceTail(((Compound)exp).cdr,cframe, env, globals));
			}
			else
			{return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts the AmpOptional run with the whole argument list as both current position and run
		/// start.
		/// </summary>
		public Flowable  MatchSequenceTail(Compound exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			return MatchSequenceLoop(exp,exp,cframe, env, globals);
		}
		
		/// <summary>
		/// Walks the list while elements pass MatchElement. A single-frame match feeds the next
		/// element test; a match with several frames hands the rest of the walk to label 24 once
		/// per frame. At the first non-matching element, or at the end of the list, matching goes
		/// on with MatchSegmentStart from the current position using cframe as passed in.
		/// </summary>
		public Flowable MatchSequenceLoop(Compound exp, Compound iseg,
		                    Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null; Frame fr = cframe; while(exp != Compound.nil)
			{
				if((result = MatchElement(exp.car,fr, env, globals)) != KStream.theEmptyStream)
				{
					// The position advances before the stream is checked, so label 24 resumes at
					// the element after the one just matched.
					exp = exp.cdr; if(result.isSingletonStream())
					{
						fr = (Frame)result.getHead();
					}
					else
					{
						// The state array order exp, iseg, env, globals must match the casts for
						// label 24 in call().
						return (result.flatmap(new GenericInternalFunction(this, 24, new object[]{exp, iseg, env, globals})));
					}
				}
				else
				{
					// No backtracking: the run ends at the first element that is not
					// AmpOptional(), even where a shorter run would let the remainder match.
					return MatchSegmentStart(exp,cframe, env, globals);
				}
			};
			
			//Forced leaving of loop
			return MatchSegmentStart(exp,cframe, env, globals);
			
		}
		
		/// <summary>
		/// Element test of the optional run: only AmpOptional with no arguments passes.
		/// </summary>
		public Flowable MatchElement(Sexp exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			return (MatchFunctorOperand(exp,cframe, env, globals));
		}
		
		/// <summary>
		/// Opens the AmpByval segment at the current position; an empty list still reaches
		/// BindSegmentEnd, which then fails because it needs two terms.
		/// </summary>
		public Flowable MatchSegmentStart(Compound exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentLoop(exp,exp,cframe, env, globals);
		}
		
		/// <summary>
		/// Same walk as MatchSequenceLoop, but the matched AmpByval() elements are recorded as a
		/// SegmentAtom bound to IsByval. The binding enters cframe before the loop and the
		/// segment's end is moved after each match, so the bound segment finally spans iseg up to
		/// the first element that failed.
		/// </summary>
		public Flowable MatchSegmentLoop(Compound exp, Compound iseg,
		                    Frame cframe, Environment env, Globals globals)
		{
			// fr keeps the frame without IsByval for the element tests; the tail binder receives
			// cframe, which carries IsByval.
			Flowable result = null; Frame fr = cframe; SegmentAtom segment = new SegmentAtom(iseg, exp); cframe = cframe.addBinding(new Binding(UpgradeSymbols.IsByval,(Flowable)segment)); while(exp != Compound.nil)
			{
				if((result = MatchSegmentElement(exp.car,fr, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr; if(result.isSingletonStream())
					{
						fr = (Frame)result.getHead();
					}
					else
					{
						// Label 23 restarts this loop from the saved iseg, so each frame gets its
						// own SegmentAtom from iseg to the new position.
						return (result.flatmap(new GenericInternalFunction(this, 23, new object[]{exp, iseg, env, globals})));
					}
				}
				else
				{
					// The segment end was set by the previous iteration, or at creation, so it
					// already stops at this non-matching element.
					return BindSegmentEnd(exp,cframe, env, globals);
				}
				// Runs only after a single-frame match; a segment with no matches keeps the end it
				// was created with, equal to its start, and so is empty.
				segment.setEnd(exp);
			};
			
			//Forced leaving of loop
			return BindSegmentEnd(exp,cframe, env, globals);
			
		}
		
		/// <summary>
		/// Element test of the byval segment: only AmpByval with no arguments passes.
		/// </summary>
		public Flowable MatchSegmentElement(Sexp exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			return (MatchFunctorPattern(exp,cframe, env, globals));
		}
		
		/// <summary>
		/// Requires exactly two remaining terms, bound to Type then ArgName; one or three terms
		/// fail, so pattern five never binds a default value.
		/// </summary>
		public Flowable BindSegmentEnd(Compound exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type,(Flowable)exp.car)); exp = exp.cdr; cframe = cframe.addBinding(new Binding(UpgradeSymbols.ArgName,(Flowable)exp.car)); exp = exp.cdr; return cframe;
			}
			else
			{return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only for AmpByval carrying no arguments, checked by MatchEmptyTail.
		/// </summary>
		public Flowable MatchFunctorPattern(Sexp exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.AmpByval)) != null)
			{return (MatchEmptyTail(((Compound)exp).cdr,cframe, env, globals));
			}
			else
			{return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Returns the frame unchanged only when the functor had no arguments; AmpByval(x) fails.
		/// </summary>
		public Flowable MatchEmptyTail(Compound exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{return cframe;
			}
			else
			{return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only for AmpOptional carrying no arguments.
		/// </summary>
		public Flowable MatchFunctorOperand(Sexp exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.AmpOptional)) != null)
			{return (ConfirmEndOfList(((Compound)exp).cdr,cframe, env, globals));
			}
			else
			{return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Empty argument list keeps the frame; anything else drops it.
		/// </summary>
		public Flowable ConfirmEndOfList(Compound exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{return cframe;
			}
			else
			{return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Pattern four: AmpArg whose first argument is AmpOptional(), then a run of AmpByval()
		/// bound as IsByval, then exactly Type, ArgName and IsDefaultValue. Each head frame passes
		/// through label 22, which adds ArgDef bound to the whole term; this pattern has no guard
		/// on Activex or Activex2.
		/// </summary>
		public  Flowable  MatchNestedFrame(Sexp exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null; result = MatchFunctorHead(exp,cframe, env, globals); 
			// The state carries the whole declaration, not its argument list, because ArgDef must
			// hold the entire term.
			return (result.flatmap(new GenericInternalFunction(this, 22, new object[]{exp, env, globals})));
		}
		
		/// <summary>
		/// Binds ArgDef to the complete declaration and never fails, so every head frame survives.
		/// </summary>
		public  Flowable  BindPatternVariable(Sexp exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.ArgDef,(Flowable)exp)); return cframe;
		}
		
		/// <summary>
		/// Accepts only terms with functor AmpArg and matches their argument list.
		/// </summary>
		public  Flowable  MatchFunctorHead(Sexp exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.AmpArg)) != null)
			{return (MatchPairRest(((Compound)exp).cdr,cframe, env, globals));}
			else{return KStream.theEmptyStream;}
		}
		
		/// <summary>
		/// Needs at least one argument: the first must be AmpOptional() and the rest goes, once per
		/// frame, to the segment matcher through label 21.
		/// </summary>
		public Flowable MatchPairRest(Compound exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{return (MatchFirstPattern(exp.car,cframe, env, globals).flatmap(new GenericInternalFunction(this, 21, new object[]{exp.cdr, env, globals})));
			}
			else
			{return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Both loop arguments start at exp, so the IsByval segment begins right after the
		/// AmpOptional() element.
		/// </summary>
		public Flowable  MatchSegmentSequenceStart(Compound exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			return (MatchSegmentSequence(exp,exp,cframe, env, globals));
		}
		
		/// <summary>
		/// AmpByval() walk as in MatchSegmentLoop; on exit the remainder goes to BindThreeSequence
		/// with IsByval already in cframe.
		/// </summary>
		public Flowable  MatchSegmentSequence(Compound exp, Compound iseg,
		                    Frame cframe, Environment env, Globals globals)
		{
			// The segment end moves after each match, so IsByval ends at the first element that is
			// not AmpByval().
			Flowable result = null; Frame fr = cframe; SegmentAtom segment = new SegmentAtom(iseg, exp); cframe = cframe.addBinding(new Binding(UpgradeSymbols.IsByval,(Flowable)segment)); while(exp != Compound.nil)
			{
				if((result = MatchSegmentElementAlt(exp.car,fr, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr; if(result.isSingletonStream())
					{
						fr = (Frame)result.getHead();
					}
					else
					{
						// Label 20 re-enters this loop with the saved iseg for each frame of a
						// multi-frame match.
						return (result.flatmap(new GenericInternalFunction(this, 20, new object[]{exp, iseg, env, globals})));
					}
				}
				else
				{
					return BindThreeSequence(exp,cframe, env, globals);
				}
				segment.setEnd(exp);
			};
			
			//Forced leaving of loop
			return BindThreeSequence(exp,cframe, env, globals);
			
		}
		
		/// <summary>
		/// Element test of pattern four's byval segment.
		/// </summary>
		public Flowable MatchSegmentElementAlt(Sexp exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			return (MatchFunctorTailAlt(exp,cframe, env, globals));
		}
		
		/// <summary>
		/// Requires exactly three remaining terms, bound in order to Type, ArgName and
		/// IsDefaultValue. Example: a rest of (T x d) binds all three, while (T x) fails here and
		/// is then caught by pattern five.
		/// </summary>
		public Flowable BindThreeSequence(Compound exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type,(Flowable)exp.car)); exp = exp.cdr; cframe = cframe.addBinding(new Binding(UpgradeSymbols.ArgName,(Flowable)exp.car)); exp = exp.cdr; cframe = cframe.addBinding(new Binding(UpgradeSymbols.IsDefaultValue,(Flowable)exp.car)); exp = exp.cdr; return cframe;
			}
			else
			{return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only for AmpByval carrying no arguments.
		/// </summary>
		public Flowable MatchFunctorTailAlt(Sexp exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.AmpByval)) != null)
			{return (ConfirmEndOfListAlt(((Compound)exp).cdr,cframe, env, globals));}
			else{return KStream.theEmptyStream;}
		}
		
		/// <summary>
		/// Empty argument list keeps the frame; anything else gives the empty stream.
		/// </summary>
		public Flowable ConfirmEndOfListAlt(Compound exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{return cframe;
			}
			else
			{return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// First argument of pattern four must be AmpOptional with no arguments.
		/// </summary>
		public Flowable MatchFirstPattern(Sexp exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.AmpOptional)) != null)
			{return (ConfirmEndOfListCheck(((Compound)exp).cdr,cframe, env, globals));}
			else{return KStream.theEmptyStream;}
		}
		
		/// <summary>
		/// Empty argument list keeps the frame; anything else drops it.
		/// </summary>
		public Flowable ConfirmEndOfListCheck(Compound exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{return cframe;
			}
			else
			{return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Pattern three: AmpArg with exactly four arguments: AmpOptional(), a single AmpByval(),
		/// AmpVariant() or AmpObject(), and a final term bound to ArgName; no segment is involved.
		/// Each frame goes through label 19, which binds Thearg to the whole term and keeps the
		/// frame only when ResolveAlternative gives a non-FALSE value.
		/// </summary>
		public  Flowable  MatchLeftAlternative(Sexp exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null; result = MatchAlternativeHead(exp,cframe, env, globals); 
			// The state carries the whole term so label 19 can bind it as Thearg.
			return (result.flatmap(new GenericInternalFunction(this, 19, new object[]{exp, env, globals})));
		}
		
		/// <summary>
		/// Binds Thearg, then evaluates the guard in env extended by that frame.
		/// </summary>
		public Flowable MatchAlternativeEntry(Sexp exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			return MatchAlternativeResult(BindAlternativeSubject(exp,cframe, env, globals),env, globals);
		}
		
		/// <summary>
		/// Filters a candidate frame by its guard. An empty guard stream drops it; a single guard
		/// value keeps it unless that value is Globals.FALSE; a guard stream of several values goes
		/// through label 18, yielding the frame once for each non-FALSE value.
		/// </summary>
		public Flowable  MatchAlternativeResult(Flowable matchresult,
		                    Environment env, Globals globals) 
		{
			// matchresult is the frame returned by BindAlternativeSubject, so it is cast straight
			// to Frame and also returned as the success value.
			if (matchresult == KStream.theEmptyStream)
			{return KStream.theEmptyStream;}
			{Flowable localflow = null; localflow = ResolveAlternative(env.adjoin((Frame)matchresult),globals); if (localflow == KStream.theEmptyStream)
			{localflow = KStream.theEmptyStream;}
			else
			{if (localflow.isSingletonStream())
				{if (localflow != Globals.FALSE)
					{localflow = matchresult;}
				else
					{localflow = KStream.theEmptyStream;}
				}
			else
				{localflow = localflow.flatmap(new GenericInternalFunction(this, 18, new object[]{matchresult}));}
			}
			return(localflow);}
		}
		
		/// <summary>
		/// Guard of pattern three: FALSE when Activex2 is FALSE, otherwise Thearg's answer to
		/// GetIsInparam. Activex2 must already be in env, as EvaluateIfTest defines it before
		/// IterateLoop builds id 2 closures.
		/// </summary>
		public  Flowable  ResolveAlternative(Environment env,
		                    Globals globals) 
		{
			return (env.lookupVariable(UpgradeSymbols.Activex2).getHead() == Globals.FALSE ? Globals.FALSE : MUtils.the_sexecuting(UpgradeSymbols.GetIsInparam, env.lookupVariable(UpgradeSymbols.Thearg)).apply((Compound)Compound.nil, null, globals));
		}
		
		/// <summary>
		/// Binds Thearg to the whole declaration; never fails.
		/// </summary>
		public  Flowable  BindAlternativeSubject(Sexp exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.Thearg,(Flowable)exp)); return cframe;
		}
		
		/// <summary>
		/// Accepts only terms with functor AmpArg.
		/// </summary>
		public  Flowable  MatchAlternativeHead(Sexp exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.AmpArg)) != null)
			{return (MatchAlternativeArgs(((Compound)exp).cdr,cframe, env, globals));}
			else{return KStream.theEmptyStream;}
		}
		
		/// <summary>
		/// Needs at least one argument: the first must be AmpOptional(), the rest continues per
		/// frame through label 17.
		/// </summary>
		public Flowable MatchAlternativeArgs(Compound exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{return (MatchInterleavedSecond(exp.car,cframe, env, globals).flatmap(new GenericInternalFunction(this, 17, new object[]{exp.cdr, env, globals})));
			}
			else
			{return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The next element must be a single AmpByval(); the remainder continues through label 16.
		/// </summary>
		public Flowable MatchAlternativeList(Compound exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{return (MatchInterleavedFirst(exp.car,cframe, env, globals).flatmap(new GenericInternalFunction(this, 16, new object[]{exp.cdr, env, globals})));
			}
			else
			{return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The next element must be AmpVariant() or AmpObject(); what remains goes through label
		/// 15.
		/// </summary>
		public Flowable MatchAlternativeRest(Compound exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{return (MatchInterleaved(exp.car,cframe, env, globals).flatmap(new GenericInternalFunction(this, 15, new object[]{exp.cdr, env, globals})));
			}
			else
			{return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts exactly one remaining term and binds it to ArgName; zero or two or more terms
		/// fail.
		/// </summary>
		public Flowable BindAlternativeFrame(Compound exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) ||  (exp.cdr != Compound.nil)))
			{cframe = cframe.addBinding(new Binding(UpgradeSymbols.ArgName,(Flowable)exp.car)); return cframe;
			}
			else
			{return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Alternation between AmpVariant() and AmpObject(). The variant test runs now; the object
		/// test is wrapped in a label 14 promise, and interleave merges both streams, so a term
		/// with either functor succeeds with the starting frame.
		/// </summary>
		public Flowable MatchInterleaved(Sexp exp,
		                                    Frame cframe, Environment env, Globals globals)
		{
			// aux_frame saves the input frame for the promise, which is forced without any frame
			// argument.
			Frame aux_frame = cframe; Flowable local_frame = null; local_frame = MatchInterleavedHead(exp,cframe,env,globals); 
			return local_frame.interleave(new GenericPromise(this, 14, new object[]{exp, aux_frame, env, globals}));
		}
		
		/// <summary>
		/// Delayed branch of the alternation, reached through label 14.
		/// </summary>
		public Flowable  MatchInterleavedEntry(Sexp exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			return (MatchInterleavedTail(exp,cframe, env, globals));
		}
		
		/// <summary>
		/// Succeeds only for AmpObject carrying no arguments.
		/// </summary>
		public  Flowable MatchInterleavedTail(Sexp exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.AmpObject)) != null)
			{return (EndOfInterleaved(((Compound)exp).cdr,cframe, env, globals));
			}
			else
			{return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Empty argument list keeps the frame; anything else drops it.
		/// </summary>
		public Flowable  EndOfInterleaved(Compound exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{return cframe;
			}
			else
			{return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only for AmpVariant carrying no arguments.
		/// </summary>
		public  Flowable  MatchInterleavedHead(Sexp exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.AmpVariant)) != null)
			{return (InterleavedRest(((Compound)exp).cdr,cframe, env, globals));
			}
			else
			{return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Empty argument list keeps the frame; anything else drops it.
		/// </summary>
		public  Flowable  InterleavedRest(Compound exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{return cframe;
			}
			else
			{return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only for AmpByval carrying no arguments.
		/// </summary>
		public Flowable MatchInterleavedFirst(Sexp exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.AmpByval)) != null)
			{return (ConfirmInterleavedTail(((Compound)exp).cdr,cframe, env, globals));}
			else{return KStream.theEmptyStream;}
			
		}
		
		/// <summary>
		/// Empty argument list keeps the frame; anything else drops it.
		/// </summary>
		public  Flowable  ConfirmInterleavedTail(Compound exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{return cframe;
			}
			else
			{return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only for AmpOptional carrying no arguments.
		/// </summary>
		public Flowable MatchInterleavedSecond(Sexp exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.AmpOptional)) != null)
			{return (ConfirmInterleavedSecondEnd(((Compound)exp).cdr,cframe, env, globals));}
			else{return KStream.theEmptyStream;}
		}
		
		/// <summary>
		/// Empty argument list keeps the frame; anything else drops it.
		/// </summary>
		public  Flowable  ConfirmInterleavedSecondEnd(Compound exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{return cframe;
			}
			else
			{return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Pattern two: AmpArg with AmpOptional() first, then a run of AmpByval() bound as IsByval,
		/// then AmpVariant() or AmpObject(), then exactly two terms: ArgName and a value equalp to
		/// VbNameTable.IntegerZero. Through label 13 a frame survives only when Activex is
		/// non-FALSE.
		/// </summary>
		public  Flowable  MatchRepeatedFrame(Sexp exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null; result = MatchRepeatedHead(exp,cframe, env, globals); 
			return (result.flatmap(new GenericInternalFunction(this, 13, new object[]{exp, env, globals})));
		}
		
		/// <summary>
		/// Binds Thearg, then filters the frame with ResolveRepeated.
		/// </summary>
		public Flowable MatchRepeatedEntry(Sexp exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			return ResolveRepeated(BindRepeatedSubject(exp,cframe, env, globals),env, globals);
		}
		
		/// <summary>
		/// Same guard filter as MatchAlternativeResult, using RepeatedResult and label 12.
		/// </summary>
		public Flowable  ResolveRepeated(Flowable matchresult,
		                    Environment env, Globals globals) 
		{
			if (matchresult == KStream.theEmptyStream)
			{return KStream.theEmptyStream;}
			{Flowable localflow = null; localflow = RepeatedResult(env.adjoin((Frame)matchresult),globals); if (localflow == KStream.theEmptyStream)
			{localflow = KStream.theEmptyStream;}
			else
			{if (localflow.isSingletonStream())
				{if (localflow != Globals.FALSE)
					{localflow = matchresult;}
				else
					{localflow = KStream.theEmptyStream;}
				}
			else
				{localflow = localflow.flatmap(new GenericInternalFunction(this, 12, new object[]{matchresult}));}
			}
			return(localflow);}
		}
		
		/// <summary>
		/// Guard of pattern two: the Activex value itself; Thearg is bound but not consulted.
		/// </summary>
		public  Flowable  RepeatedResult(Environment env,
		                    Globals globals) 
		{
			return env.lookupVariable(UpgradeSymbols.Activex);
		}
		
		/// <summary>
		/// Binds Thearg to the whole declaration; never fails.
		/// </summary>
		public  Flowable  BindRepeatedSubject(Sexp exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.Thearg,(Flowable)exp)); return cframe;
		}
		
		/// <summary>
		/// Accepts only terms with functor AmpArg.
		/// </summary>
		public  Flowable  MatchRepeatedHead(Sexp exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.AmpArg)) != null)
			{return (MatchRepeatedList(((Compound)exp).cdr,cframe, env, globals));}
			else{return KStream.theEmptyStream;}
		}
		
		/// <summary>
		/// Needs at least one argument: the first must be AmpOptional(), the rest goes per frame to
		/// MatchSplitSequence through label 11.
		/// </summary>
		public Flowable MatchRepeatedList(Compound exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{return (MatchOptionalSecond(exp.car,cframe, env, globals).flatmap(new GenericInternalFunction(this, 11, new object[]{exp.cdr, env, globals})));
			}
			else
			{return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The IsByval segment begins right after the AmpOptional() element.
		/// </summary>
		public Flowable  MatchSplitSequence(Compound exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			return (MatchSplitLoop(exp,exp,cframe, env, globals));
		}
		
		/// <summary>
		/// AmpByval() walk as in MatchSegmentLoop; on exit the remainder goes to MatchSplitTail
		/// with IsByval in cframe.
		/// </summary>
		public Flowable  MatchSplitLoop(Compound exp, Compound iseg,
		                    Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null; Frame fr = cframe; SegmentAtom segment = new SegmentAtom(iseg, exp); cframe = cframe.addBinding(new Binding(UpgradeSymbols.IsByval,(Flowable)segment)); while(exp != Compound.nil)
			{
				if((result = MatchSplitElement(exp.car,fr, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr; if(result.isSingletonStream())
					{
						fr = (Frame)result.getHead();
					}
					else
					{
						// Label 10 re-enters this loop with the saved iseg for each frame.
						return (result.flatmap(new GenericInternalFunction(this, 10, new object[]{exp, iseg, env, globals})));
					}
				}
				else
				{
					return MatchSplitTail(exp,cframe, env, globals);
				}
				segment.setEnd(exp);
			};
			
			//Forced leaving of loop
			return MatchSplitTail(exp,cframe, env, globals);
			
		}
		
		/// <summary>
		/// Element test of pattern two's byval run.
		/// </summary>
		public Flowable MatchSplitElement(Sexp exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			return (MatchOptionalFirst(exp,cframe, env, globals));
		}
		
		/// <summary>
		/// Needs one more element after the byval run, which must be AmpVariant() or AmpObject();
		/// the rest goes to MatchSplitMarker through label 9. An empty remainder fails, so the
		/// byval run cannot take the whole list.
		/// </summary>
		public Flowable MatchSplitTail(Compound exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{return (MatchOptionalFrame(exp.car,cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals})));
			}
			else
			{return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs exactly two remaining terms: the first is bound to ArgName, and the second must be
		/// equalp to VbNameTable.IntegerZero or the frame is dropped. Example: a rest of (x d) with
		/// d not equalp to IntegerZero fails even though x was already bound.
		/// </summary>
		public Flowable  MatchSplitMarker(Compound exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{cframe = cframe.addBinding(new Binding(UpgradeSymbols.ArgName,(Flowable)exp.car)); exp = exp.cdr; if (exp.car.equalp((Sexp)VbNameTable.IntegerZero))
				{exp = exp.cdr; return cframe;
				}
				else
				{return KStream.theEmptyStream;
				}
			}
			else
			{return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same variant-or-object alternation as MatchInterleaved, with its delayed branch on label
		/// 8.
		/// </summary>
		public Flowable MatchOptionalFrame(Sexp exp,
		                                    Frame cframe, Environment env, Globals globals)
		{
			Frame aux_frame = cframe; Flowable local_frame = null; local_frame = MatchOptionalHead(exp,cframe,env,globals); 
			return local_frame.interleave(new GenericPromise(this, 8, new object[]{exp, aux_frame, env, globals}));
		}
			
		/// <summary>
		/// Delayed branch of the alternation, reached through label 8.
		/// </summary>
		public Flowable  MatchOptionalEntry(Sexp exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			return (MatchOptionalTail(exp,cframe, env, globals));
		}
		
		/// <summary>
		/// Succeeds only for AmpObject carrying no arguments.
		/// </summary>
		public  Flowable  MatchOptionalTail(Sexp exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.AmpObject)) != null)
			{return (ConfirmOptionalEnd(((Compound)exp).cdr,cframe, env, globals));}
			else{return KStream.theEmptyStream;}
		}
		
		public Flowable ConfirmOptionalEnd(Compound exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{return cframe;
			}
			else
			{return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only for AmpVariant carrying no arguments.
		/// </summary>
		public  Flowable  MatchOptionalHead(Sexp exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.AmpVariant)) != null)
			{return (OptionalRest(((Compound)exp).cdr,cframe, env, globals));}
			else{return KStream.theEmptyStream;}
		}
		
		public Flowable OptionalRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{return cframe;
			}
			else
			{return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only for AmpByval carrying no arguments.
		/// </summary>
		public Flowable MatchOptionalFirst(Sexp exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.AmpByval)) != null)
			{return (ConfirmOptionalList(((Compound)exp).cdr,cframe, env, globals));}
			else{return KStream.theEmptyStream;}
		}
		
		public Flowable  ConfirmOptionalList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{return cframe;
			}
			else
			{return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only for AmpOptional carrying no arguments.
		/// </summary>
		public Flowable  MatchOptionalSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.AmpOptional)) != null)
			{return (OptionalTailCheck(((Compound)exp).cdr,cframe, env, globals));}
			else{return KStream.theEmptyStream;}
		}
		
		public  Flowable  OptionalTailCheck(Compound exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{return cframe;
			}
			else
			{return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Result builder of pattern one. Defines Value from AmpDefaultValue applied to no
		/// arguments, then sets it up in order: SetType with the result of AmpVariant(),
		/// SetToActivex with TRUE, SetExpression with nil. Each step is forced at once so Value is
		/// fully set before MakeParamByref reads it.
		/// </summary>
		public Flowable ExpandDefinitions(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(UpgradeSymbols.Value,env.lookupVariable(UpgradeSymbols.AmpDefaultValue).apply((Compound)Compound.nil, null, globals))).forceAllSolutions(); MUtils.the_sexecuting(UpgradeSymbols.SetType, env.lookupVariable(UpgradeSymbols.Value)).apply(env.lookupVariable(UpgradeSymbols.AmpVariant).apply((Compound)Compound.nil, null, globals).crossCons((Compound)Compound.nil), null, globals).forceAllSolutions();
			// The one-element TRUE argument list is built on first use and kept in
			// VbNameTable.CompoundSlot57; every later call passes that same list object.
			Flowable setactivex = MUtils.the_sexecuting(UpgradeSymbols.SetToActivex, env.lookupVariable(UpgradeSymbols.Value)); Compound trueargs; if (VbNameTable.CompoundSlot57 != null) {trueargs = VbNameTable.CompoundSlot57;} else {trueargs = new Compound((Sexp)Globals.TRUE, (Compound)Compound.nil); VbNameTable.CompoundSlot57 = trueargs;} setactivex.apply(trueargs, null, globals).forceAllSolutions();
			// Same caching in VbNameTable.CompoundSlot02, for a list holding only nil.
			Flowable setexpression = MUtils.the_sexecuting(UpgradeSymbols.SetExpression, env.lookupVariable(UpgradeSymbols.Value)); Compound nilargs; if (VbNameTable.CompoundSlot02 != null) {nilargs = VbNameTable.CompoundSlot02;} else {nilargs = new Compound((Sexp)Compound.nil, (Compound)Compound.nil); VbNameTable.CompoundSlot02 = nilargs;} setexpression.apply(nilargs, null, globals).forceAllSolutions();
			// Returns ToRes of MakeParamByref applied to Value, AmpVariant(), and SymbolA's answer
			// to GetIsOutparam; AmpVariant is called again here rather than reusing the earlier
			// result.
			return env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.MakeParamByref).apply(env.lookupVariable(UpgradeSymbols.Value).crossCons(env.lookupVariable(UpgradeSymbols.AmpVariant).apply((Compound)Compound.nil, null, globals).crossCons(MUtils.the_sexecuting(UpgradeSymbols.GetIsOutparam, env.lookupVariable(UpgradeSymbols.SymbolA)).apply((Compound)Compound.nil, null, globals).crossCons((Compound)Compound.nil))), null, globals).crossCons((Compound)Compound.nil), null, globals);}
		
		/// <summary>
		/// Pattern one: AmpArg with AmpOptional() first, then a run of AmpByval() bound as IsByval,
		/// then AmpVariant() or AmpObject(), then one term bound to ArgName, with everything after
		/// it bound as the Default segment. Through label 7 it binds Thearg and keeps the frame
		/// only when GuardedResult is non-FALSE.
		/// </summary>
		public  Flowable  MatchGuardedFrame(Sexp exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null; result = MatchGuardedHead(exp,cframe, env, globals); 
			// The state carries the whole term so label 7 can bind it as Thearg.
			return (result.flatmap(new GenericInternalFunction(this, 7, new object[]{exp, env, globals})));
		}	
		
		/// <summary>
		/// Binds Thearg, then filters the frame with ResolveGuarded.
		/// </summary>
		public  Flowable  MatchGuardedEntry(Sexp exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			return (ResolveGuarded(BindGuardedSubject(exp,cframe, env, globals),env, globals));
		}
		
		/// <summary>
		/// Same guard filter as MatchAlternativeResult, using GuardedResult and label 6.
		/// </summary>
		public Flowable  ResolveGuarded(Flowable matchresult,
		                    Environment env, Globals globals) 
		{
			if (matchresult == KStream.theEmptyStream)
			{return KStream.theEmptyStream;}
			{Flowable localflow = null; localflow = GuardedResult(env.adjoin((Frame)matchresult),globals); if (localflow == KStream.theEmptyStream)
			{localflow = KStream.theEmptyStream;}
			else
			{if (localflow.isSingletonStream())
				{if (localflow != Globals.FALSE)
					{localflow = matchresult;}
				else
					{localflow = KStream.theEmptyStream;}
				}
			else
				{localflow = localflow.flatmap(new GenericInternalFunction(this, 6, new object[]{matchresult}));}
			}
			return(localflow);}
		}
		
		/// <summary>
		/// Guard of pattern one: FALSE when Activex is FALSE, otherwise Thearg's answer to
		/// GetIsPtrparam.
		/// </summary>
		public  Flowable  GuardedResult(Environment env,
		                    Globals globals) 
		{
			return (env.lookupVariable(UpgradeSymbols.Activex).getHead() == Globals.FALSE ? Globals.FALSE : MUtils.the_sexecuting(UpgradeSymbols.GetIsPtrparam, env.lookupVariable(UpgradeSymbols.Thearg)).apply((Compound)Compound.nil, null, globals));
		}
		
		/// <summary>
		/// Binds Thearg to the whole declaration; never fails.
		/// </summary>
		public  Flowable  BindGuardedSubject(Sexp exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.Thearg,(Flowable)exp)); return cframe;
		}
		
		/// <summary>
		/// Accepts only terms with functor AmpArg.
		/// </summary>
		public  Flowable  MatchGuardedHead(Sexp exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.AmpArg)) != null)
			{return (MatchGuardedList(((Compound)exp).cdr,cframe, env, globals));}
			else{return KStream.theEmptyStream;}
		}
		
		/// <summary>
		/// Needs at least one argument: the first must be AmpOptional(), the rest goes per frame to
		/// MatchGuardedStart through label 5.
		/// </summary>
		public Flowable MatchGuardedList(Compound exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{return (MatchCaptureSecond(exp.car,cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals})));
			}
			else
			{return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The IsByval segment begins right after the AmpOptional() element.
		/// </summary>
		public Flowable  MatchGuardedStart(Compound exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			return (MatchGuardedLoop(exp,exp,cframe, env, globals));
		}
		
		/// <summary>
		/// AmpByval() walk as in MatchSegmentLoop; on exit the remainder goes to MatchGuardedTail
		/// with IsByval in cframe.
		/// </summary>
		public Flowable  MatchGuardedLoop(Compound exp, Compound iseg,
		                    Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null; Frame fr = cframe; SegmentAtom segment = new SegmentAtom(iseg, exp); cframe = cframe.addBinding(new Binding(UpgradeSymbols.IsByval,(Flowable)segment)); while(exp != Compound.nil)
			{
				if((result = MatchGuardedElement(exp.car,fr, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr; if(result.isSingletonStream())
					{
						fr = (Frame)result.getHead();
					}
					else
					{
						// Label 4 re-enters this loop with the saved iseg for each frame.
						return (result.flatmap(new GenericInternalFunction(this, 4, new object[]{exp, iseg, env, globals})));
					}
				}
				else
				{
					return MatchGuardedTail(exp,cframe, env, globals);
				}
				segment.setEnd(exp);
			};
			
			//Forced leaving of loop
			return MatchGuardedTail(exp,cframe, env, globals);
			
		}
		
		/// <summary>
		/// Element test of pattern one's byval run.
		/// </summary>
		public Flowable MatchGuardedElement(Sexp exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			return (MatchCaptureFirst(exp,cframe, env, globals));
		}
		
		/// <summary>
		/// Needs one more element after the byval run, which must be AmpVariant() or AmpObject();
		/// the rest goes to BindGuardedMarker through label 3.
		/// </summary>
		public Flowable MatchGuardedTail(Compound exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{return (MatchCaptureFrame(exp.car,cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals})));
			}
			else
			{return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs at least one remaining term, bound to ArgName; whatever follows, possibly nothing,
		/// becomes Default. Example: a rest of (x a b) binds ArgName to x and Default to the
		/// segment (a b); a rest of (x) gives an empty Default.
		/// </summary>
		public Flowable BindGuardedMarker(Compound exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{cframe = cframe.addBinding(new Binding(UpgradeSymbols.ArgName,(Flowable)exp.car)); exp = exp.cdr;
			}
			else
			{return KStream.theEmptyStream;
			}
			// exp is passed twice, but BindSegmentRemainder reads only its first list argument.
			return BindSegmentRemainder(exp,exp,cframe, env, globals);
		}
		
		/// <summary>
		/// Default is a SegmentAtom from exp to the end of the list, so this step always succeeds.
		/// </summary>
		public Flowable BindSegmentRemainder(Compound exp, Compound iseg,
		                    Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.Default,(Flowable)new SegmentAtom(exp, (Compound)Compound.nil))); return cframe;
		}
		
		/// <summary>
		/// Same variant-or-object alternation as MatchInterleaved, with its delayed branch on label
		/// 2.
		/// </summary>
		public Flowable MatchCaptureFrame(Sexp exp,
		                                    Frame cframe, Environment env, Globals globals)
		{
			Frame aux_frame = cframe; Flowable local_frame = null; local_frame = MatchCaptureHead(exp,cframe,env,globals); 
			return local_frame.interleave(new GenericPromise(this, 2, new object[]{exp, aux_frame, env, globals}));
		}
		
		/// <summary>
		/// Delayed branch of the alternation, reached through label 2.
		/// </summary>
		public Flowable  MatchCaptureEntry(Sexp exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			return (MatchCaptureTail(exp,cframe, env, globals));
		}
		
		/// <summary>
		/// Succeeds only for AmpObject carrying no arguments.
		/// </summary>
		public  Flowable  MatchCaptureTail(Sexp exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.AmpObject)) != null)
			{return (ConfirmCaptureEnd(((Compound)exp).cdr,cframe, env, globals));}
			else{return KStream.theEmptyStream;}
		}
		
		public Flowable ConfirmCaptureEnd(Compound exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{return cframe;}
			else
			{return KStream.theEmptyStream;}
		}
		
		/// <summary>
		/// Succeeds only for AmpVariant carrying no arguments.
		/// </summary>
		public  Flowable  MatchCaptureHead(Sexp exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.AmpVariant)) != null)
			{return (CaptureRest(((Compound)exp).cdr,cframe, env, globals));
			}
			else
			{return KStream.theEmptyStream;
			}
		}
		
		public  Flowable  CaptureRest(Compound exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{return cframe;}
			else
			{return KStream.theEmptyStream;}
		}
			
		/// <summary>
		/// Succeeds only for AmpByval carrying no arguments.
		/// </summary>
		public  Flowable  MatchCaptureFirst(Sexp exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.AmpByval)) != null)
			{return (ConfirmCaptureList(((Compound)exp).cdr,cframe, env, globals));}
			else{return KStream.theEmptyStream;}
		}
		
		public Flowable ConfirmCaptureList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{return cframe;}
			else
			{return KStream.theEmptyStream;}
		}
		
		/// <summary>
		/// Succeeds only for AmpOptional carrying no arguments.
		/// </summary>
		public  Flowable  MatchCaptureSecond(Sexp exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.AmpOptional)) != null)
			{return(CaptureTailCheck(((Compound)exp).cdr,cframe, env, globals));}
			else{return KStream.theEmptyStream;}
		}
		
		public  Flowable  CaptureTailCheck(Compound exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{return cframe;}
			else
			{return KStream.theEmptyStream;}
		}
		
		/// <summary>
		/// Entry binding for closure id 0: exactly one argument, matched against the top-level
		/// pattern from an empty frame; an empty list or one of two or more elements fails.
		/// </summary>
		public Flowable MatchTopLevel(Compound exp,
		                    Environment env, Globals globals)
		{
			Frame localframe = PairFrame.nil; if (!((exp == Compound.nil) ||  (exp.cdr != Compound.nil)))
			{return MatchTopLevelEntry(exp.car, localframe, env, globals);
			}
			else
			{return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches AmpDot with two arguments, then adds FunctionRef bound to the whole term to
		/// every resulting frame through label 0.
		/// </summary>
		public Flowable  MatchTopLevelEntry(Sexp exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null; result = MatchTopLevelHead(exp,cframe, env, globals); 
			// The state carries the whole AmpDot term so label 0 can bind it as FunctionRef.
			return (result.flatmap(new GenericInternalFunction(this, 0, new object[]{exp, env, globals})));
		}
		
		public Flowable BindTopLevelSubject(Sexp exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.FunctionRef,(Flowable)exp)); return cframe;
		}
		
		/// <summary>
		/// Accepts only terms with functor AmpDot.
		/// </summary>
		public  Flowable  MatchTopLevelHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.AmpDot)) != null)
			{return (BindTopLevelPair(((Compound)exp).cdr,cframe, env, globals));}
			else
			{return KStream.theEmptyStream;}
		}
		
		/// <summary>
		/// Requires exactly two arguments, bound to Item and Id. Example: AmpDot over (obj name)
		/// binds Item to obj and Id to name; with one or three arguments it fails.
		/// </summary>
		public Flowable  BindTopLevelPair(Compound exp,
		                    Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{cframe = cframe.addBinding(new Binding(UpgradeSymbols.Item,(Flowable)exp.car)); exp = exp.cdr; cframe = cframe.addBinding(new Binding(UpgradeSymbols.Id,(Flowable)exp.car)); exp = exp.cdr; return cframe;
			}
			else
			{return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body for closure id 0. Defines ArgDecls from the function type of FunctionRef, then
		/// IsProp from a PropertiesTable lookup, and returns TRUE only when IsProp is FALSE and
		/// ArgDecls is a non-empty segment; every other case returns FALSE.
		/// </summary>
		public  Flowable  ExpandBody(Environment env, Globals globals) 
		{
			((Sexp)env.defineVariable(UpgradeSymbols.ArgDecls,ResolveBodyBinding(env,globals))).forceAllSolutions(); Environment localenv = env; SymbolAtom localattribute = UpgradeSymbols.IsProp; Flowable new_val;
// IsProp becomes TRUE when GetHash finds a non-null entry in PropertiesTable under the key
// StringAppend makes from the complete name of Item's type, VbNameTable.DotText and Id's IdName; a
// null entry gives FALSE.
if((env.lookupVariable(UpgradeSymbols.IsNull).apply(env.lookupVariable(UpgradeSymbols.GetHash).apply(env.lookupVariable(UpgradeSymbols.StringAppend).apply(MUtils.the_sexecuting(UpgradeSymbols.GetCompleteNameSafe, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(MUtils.the_sexecuting(UpgradeSymbols.GetType, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.Item).crossCons((Compound)Compound.nil), null, globals).crossCons((Compound)Compound.nil), null, globals).crossCons(((Sexp)VbNameTable.DotText).crossCons(MUtils.the_sexecuting(UpgradeSymbols.IdName, env.lookupVariable(UpgradeSymbols.Id)).crossCons((Compound)Compound.nil))), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.PropertiesTable).crossCons((Compound)Compound.nil)), null, globals).crossCons((Compound)Compound.nil), null, globals)).getHead() != Globals.FALSE)
{Flowable local_return = Globals.FALSE; new_val = local_return;
}
else
{new_val = Globals.TRUE;
}
((Sexp)localenv.defineVariable(localattribute, new_val)).forceAllSolutions(); 
// A found entry returns FALSE without looking at ArgDecls; only a missing entry leads to the
// emptiness test.
if(((env.lookupVariable(UpgradeSymbols.IsProp)).getHead() == Globals.FALSE))
{if((env.lookupVariable(UpgradeSymbols.IsEmptySegment).apply(env.lookupVariable(UpgradeSymbols.ArgDecls).crossCons((Compound)Compound.nil),null, globals)).getHead() != Globals.FALSE)
{Flowable local_return = Globals.FALSE; return local_return;
}
else
{return Globals.TRUE;
}
}
else
{return Globals.FALSE;
}
			//END IF
		}
		
		/// <summary>
		/// Asks SymbolTableStar for the type of FunctionRef. When that type has functor AmpFunType
		/// with exactly two arguments, the second, bound as ArgTypes, is returned; for any other
		/// type the result of calling Segment with no arguments is returned.
		/// </summary>
		public  Flowable  ResolveBodyBinding(Environment env, Globals globals) 
		{
			Sexp sinclude = MUtils.the_sexecuting(UpgradeSymbols.GetType, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.FunctionRef).crossCons((Compound)Compound.nil), null, globals).getHead(); Flowable matchresult = null;Frame localframe = PairFrame.nil; if((matchresult = MatchBodyEntry(sinclude,localframe,env,globals)) != KStream.theEmptyStream)
			{env = env.adjoin((Frame)matchresult.getHead()); return env.lookupVariable(UpgradeSymbols.ArgTypes);}
 else {localframe = PairFrame.nil; env = env.adjoin((Frame)localframe.getHead()); return env.lookupVariable(UpgradeSymbols.Segment).apply((Compound)Compound.nil, null, globals);}
			
		}
		
		public Flowable MatchBodyEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.AmpFunType)) != null)
			{return (BindBodyPair(((Compound)exp).cdr,cframe, env, globals));
			}
			else
			{return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly two arguments, bound to ReturnType and ArgTypes; only ArgTypes is read
		/// afterwards.
		/// </summary>
		public  Flowable  BindBodyPair(Compound exp,         Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{cframe = cframe.addBinding(new Binding(UpgradeSymbols.ReturnType,(Flowable)exp.car)); exp = exp.cdr; cframe = cframe.addBinding(new Binding(UpgradeSymbols.ArgTypes,(Flowable)exp.car)); exp = exp.cdr; return cframe;
			}
			else
			{return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Continuation dispatcher: GenericInternalFunction and GenericPromise objects made above
		/// re-enter this closure here with their label and state array. For flatmap labels arg is
		/// the frame or guard value from upstream; promise labels 2, 8 and 14 ignore arg and take
		/// the saved frame from state[1]. Each case's casts must match the object array built where
		/// that label is created.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
				case 24:
					result = MatchSequenceLoop((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
				case 23:
					result = MatchSegmentLoop((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
				case 22:
					result = BindPatternVariable((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
				case 21:
					result = MatchSegmentSequenceStart((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
				case 20:
					result = MatchSegmentSequence((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
				case 19:
					result = MatchAlternativeEntry((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
				case 18:
					// Labels 18, 12 and 6 filter guard values: a non-FALSE value yields the saved
					// match frame, FALSE yields the empty stream.
					if(arg != Globals.FALSE)
					{
						result = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
				break;
				case 17:
					result = MatchAlternativeList((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
				case 16:
					result = MatchAlternativeRest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
				case 15:
					result = BindAlternativeFrame((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
				case 14:
					// Promise case: the frame comes from state[1] because the promise is forced
					// without an upstream frame.
					result = MatchInterleavedEntry((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				break;
				case 13:
					result = MatchRepeatedEntry((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
				case 12:
					if(arg != Globals.FALSE)
					{
						result = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
				break;
				case 11:
					result = MatchSplitSequence((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
				case 10:
					result = MatchSplitLoop((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
				case 9:
					result = MatchSplitMarker((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
				case 8:
					result = MatchOptionalEntry((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				break;
				case 7:
					result = MatchGuardedEntry((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
				case 6:
					if(arg != Globals.FALSE)
					{
						result = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
				break;
				case 5:
					result = MatchGuardedStart((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
				case 4:
					result = MatchGuardedLoop((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
				case 3:
					result = BindGuardedMarker((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
				case 2:
					result = MatchCaptureEntry((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				break;
				case 1:
					// Label 1 runs ExpandBody once per top-level match frame when apply got
					// Callxoperator. The adjoined env is built on this closure's env field, stored
					// in the static InternalFunction.addjoinresult, and then passed on; state
					// holds only globals.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead()); result = ExpandBody(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
				case 0:
					result = BindTopLevelSubject((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			}
			return result;
		}
		/// <summary>
		/// Picks the entry binding and body apply runs; valid values are 0 to 3, as set by the
		/// constructor or by IterateLoop for id 2.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored; only env goes to the base ClosureAtom.
		/// </summary>
		public RewriteClosure2(int cid, Environment env, Globals globals):base(env){closureid = cid;}
		/// <summary>
		/// Binds args with the entry matcher of closureid and, on success, runs the matching body
		/// in env extended by the first frame. exp controls how a failed binding is reported and,
		/// for id 0, whether every match frame is expanded.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null; Flowable tmp = null;
			switch(closureid)
			{
				case 2:
					tmp = BindSingleOperand(args, env, globals); if(tmp != KStream.theEmptyStream)
					{result = StartExpansion(env.adjoin((Frame)tmp.getHead()), globals);}
				break;
				case 3:
					tmp = BindSingleArgument(args, env, globals); if(tmp != KStream.theEmptyStream)
					{result = ApplyArgumentList(env.adjoin((Frame)tmp.getHead()), globals);}
				break;
				case 1:
					tmp = BindThreeArguments(args, env, globals); if(tmp != KStream.theEmptyStream)
					{result = EvaluateIfTest(env.adjoin((Frame)tmp.getHead()), globals);}
				break;
				case 0:
					tmp = MatchTopLevel(args,env,globals);
					if(tmp != KStream.theEmptyStream)
					{
						// An ordinary call expands only the first top-level frame; under
						// Callxoperator every frame is expanded through label 1, giving one result
						// per frame.
						if(exp != UpgradeSymbols.Callxoperator)
						{
							result = ExpandBody(env.adjoin((Frame)tmp.getHead()),globals);
						}
						else
						{
							result = (tmp.flatmap(new GenericInternalFunction(this, 1, new object[]{globals})));
						}
					}
				break;
			}
			
			// A failed binding yields the empty stream under Callxoperator, returns exp unchanged
			// when it is a SymbolAtom, and otherwise throws OutOfTheLanguageException carrying
			// exp.
			if(tmp == KStream.theEmptyStream)
			{
				if(exp == UpgradeSymbols.Callxoperator)
				{
				    result = KStream.theEmptyStream;
				}
				else
				{
					if(exp is SymbolAtom)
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
		/// Rebinds the same closure id to another env; globals is passed as null, which the
		/// constructor ignores.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RewriteClosure2(closureid, env, null);
		}
		
	}
}
