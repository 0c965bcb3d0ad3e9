/*
 * Implements four pattern-matching rules over s-expressions in one closure, and closureid chooses
 * which rule apply runs. Each rule first matches its argument list against a pattern, which gives
 * a stream of binding frames or KStream.theEmptyStream when the match fails. It then evaluates a
 * body in the closure environment adjoined with a frame. Sub-matches and guards that can yield
 * several values are chained with flatmap or interleave through GenericInternalFunction and
 * GenericPromise objects, which call back into call with a numeric label and captured state, so
 * each label used here must match a case in call. Rule 2 is a chain of stages that return Temp as
 * soon as it is non-nil and otherwise hand control to the next stage.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using System;
namespace Zenletia.VBUpgrade.Evaluation2
{
	/// <summary>
	/// Closure atom whose closureid (0 to 3) selects the rule run by apply; the environment it
	/// closes over is held by the base ClosureAtom and is the one that the per-frame bodies in call
	/// adjoin frames to.
	/// </summary>
	[Serializable]
	public class UnifyStream: ClosureAtom
	{
		/// <summary>
		/// Pattern for rule 3: the argument list must hold exactly one element x, and the result is
		/// every frame from ResolveGoal on x that label 23 keeps, which is each frame for which
		/// CheckNegation is not FALSE. Any other argument count yields the empty stream, which
		/// sends apply to its no-match handling.
		/// </summary>
		public Flowable EvaluateFirstGoal(Compound exp, Environment env, Globals globals)
		{
			// Matching starts from an empty frame, so only bindings made by this rule's pattern
			// reach the guard and body.
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				// State captures env and globals so that label 23 can adjoin each candidate frame
				// to env before running the guard.
				return ResolveGoal(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 23, new object[]{env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Guard for rule 3, run in env plus the candidate frame: FALSE unless IsProvable finds a
		/// one-argument &amp;type form as the type of IdExp; in that case the result is whatever
		/// IsUserModuleP returns for IdName, so both conditions must hold.
		/// </summary>
		public Flowable CheckNegation(Environment env, Globals globals)
		{
			// The ternary short-circuits, so IsUserModuleP is only called after IsProvable has
			// succeeded.
			return IsProvable(env, globals).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.IsUserModuleP).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Thin delegation; the match for rule 3 lives in ExpandGoal.
		/// </summary>
		public Flowable ResolveGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandGoal(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Reports TRUE only when the type of the bound IdExp, as returned by the
		/// GlobalSymbolTable's GetType, has the form (&amp;type t); the frame binding t is used
		/// only to decide the answer and is then discarded.
		/// </summary>
		public Flowable IsProvable(Environment env, Globals globals)
		{
			// The value from the_sexecuting on GetType and the symbol table is applied to the
			// one-element list (IdExp), and only the head of the result is matched.
			Sexp v3 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetType, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.IdExp).crossCons(Compound.nil), null, globals).getHead();
			Flowable v4 = null;
			Frame v5 = PairFrame.nil;
			// Any non-empty match stream counts as success; the number of frames does not matter.
			if ((v4 = MatchUnaryForm(v3, v5, env, globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// A null result from wfeFunctorCheckExpression means the functor is not AmpType and the
		/// match fails; otherwise the arguments after the functor must be a single element.
		/// </summary>
		public Flowable MatchUnaryForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpType)) != null)
			{
				return BindSingleArgument(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only for exactly one argument and returns the extended frame itself as the
		/// result; for example, (&amp;type y) gives a frame with T bound to y, while (&amp;type) or
		/// (&amp;type a b) gives the empty stream.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.T, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the form (&amp;id name), which binds IdName, and then label 21 adds IdExp bound
		/// to the whole original expression. Each frame from rule 3 therefore carries both the bare
		/// name and the form it came from.
		/// </summary>
		public Flowable ExpandGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable returnExpression8 = null;
			returnExpression8 = MatchGoalForm(exp, cframe, env, globals);
			// The local exp here is still the unreduced form, since MatchGoalForm reassigns only
			// its own parameter, and label 21 captures it for BindGoal.
			return returnExpression8.flatmap(new GenericInternalFunction(this, 21, new object[]{exp, env, globals}));
		}
		
		/// <summary>
		/// Always succeeds; adds IdExp to the frame handed over by label 21 and returns that frame.
		/// </summary>
		public Flowable BindGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.IdExp, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Requires functor AmpId; the argument list then goes to BindSingleGoalArgument.
		/// </summary>
		public Flowable MatchGoalForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
			{
				return BindSingleGoalArgument(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly one argument is bound as IdName; (&amp;id) with no name, or with two names,
		/// fails.
		/// </summary>
		public Flowable BindSingleGoalArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.IdName, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body of rule 3: once the guard has passed, the matched name is returned unchanged.
		/// </summary>
		public Flowable LookupCurrentResult(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.IdName);
		}
		
		/// <summary>
		/// Pattern for rule 2: exactly one argument, which must be (&amp;id name); the resulting
		/// frame binds IdName for RunRuleDefinition.
		/// </summary>
		public Flowable MatchBodyClauses(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchClauseForm(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same &amp;id check as MatchGoalForm but without the later IdExp binding, so rule 2
		/// frames hold only IdName.
		/// </summary>
		public Flowable MatchClauseForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
			{
				return BindClauseGoal(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly one argument is bound as IdName; any other count fails rule 2's pattern.
		/// </summary>
		public Flowable BindClauseGoal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.IdName, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body of rule 2. It defines Res, Temp and Temp2 as nil and computes three facts once for
		/// IdName: Bib from CallLibraryP and Lib from ClassModuleDotExpressionP, both given the
		/// current context expression from ContextTool, and UserClassP from the symbol table's
		/// IsUserClassP. The stage chain reads these names, so they must exist before
		/// RunRemainingGoals runs.
		/// </summary>
		public Flowable RunRuleDefinition(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.Res, (Flowable) Compound.nil)).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.Temp, (Flowable) Compound.nil)).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.Temp2, (Flowable) Compound.nil)).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.Bib, env.lookupVariable(SymbolCatalog.CallLibraryP).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCurrentContextExpression, env.lookupVariable(SymbolCatalog.ContextTool)).apply((Compound) Compound.nil, null, globals).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.Lib, env.lookupVariable(SymbolCatalog.ClassModuleDotExpressionP).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCurrentContextExpression, env.lookupVariable(SymbolCatalog.ContextTool)).apply((Compound) Compound.nil, null, globals).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.UserClassP, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.IsUserClassP, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			// Res receives the first non-nil result produced by the stage chain.
			env.setVariable(SymbolCatalog.Res, RunRemainingGoals(env, globals)).forceAllSolutions();
			// If every stage produced nil, NullP on Res holds and the bare IdName is the fallback
			// result.
			return env.lookupVariable(SymbolCatalog.NullP).apply(env.lookupVariable(SymbolCatalog.Res).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.Res) : env.lookupVariable(SymbolCatalog.IdName);
		}
		
		/// <summary>
		/// Stage 1: Temp is IdName when UserClassP is not FALSE and nil otherwise; a non-nil Temp
		/// is returned at once, and a nil Temp leads to RunAlternateGoals.
		/// </summary>
		public Flowable RunRemainingGoals(Environment env, Globals globals)
		{
			// Each stage wraps env in a new child Environment; names defined in RunRuleDefinition,
			// such as Bib, Lib and UserClassP, are still looked up through it.
			env = new Environment(env);
			env.setVariable(SymbolCatalog.Temp, env.lookupVariable(SymbolCatalog.UserClassP).getHead() == Globals.FALSE ? Compound.nil : env.lookupVariable(SymbolCatalog.IdName)).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.NullP).apply(env.lookupVariable(SymbolCatalog.Temp).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.Temp) : RunAlternateGoals(env, globals);
		}
		
		/// <summary>
		/// Stage 2: evaluates (not Bib) or EvaluateAlternatives through label 15. When Bib is FALSE
		/// the condition is already true; when Bib is set, it depends on the current context. If
		/// the condition holds, Temp is what ProveDisjunction returns, otherwise nil, and a nil
		/// Temp passes control to RunSecondaryGoals.
		/// </summary>
		public Flowable RunAlternateGoals(Environment env, Globals globals)
		{
			env = new Environment(env);
			Environment v3 = env;
			SymbolAtom v4 = SymbolCatalog.Temp;
			Flowable v5;
			// v5 is the negation of Bib: any head other than FALSE counts as set.
			if (env.lookupVariable(SymbolCatalog.Bib).getHead() != Globals.FALSE)
			{
				v5 = Globals.FALSE;
			}
			else
			{
				v5 = Globals.TRUE;
			}
			
			// ProveDisjunction is evaluated only when the combined condition is not FALSE; label
			// 15 raises an exception if the condition is still symbolic.
			v3.setVariable(v4, v5.flatmap(new GenericInternalFunction(this, 15, (object[]) new object[]{env, globals})).getHead() == Globals.FALSE ? Compound.nil : ProveDisjunction(env, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.NullP).apply(env.lookupVariable(SymbolCatalog.Temp).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.Temp) : RunSecondaryGoals(env, globals);
		}
		
		/// <summary>
		/// Stage 3: when Bib is FALSE, Temp becomes EvaluateFilterCheck's result, unless a form is
		/// being migrated in design mode and CurrentModuleName equals IdName. In every other case
		/// Temp is nil, and a nil Temp leads on to RunTertiaryGoals.
		/// </summary>
		public Flowable RunSecondaryGoals(Environment env, Globals globals)
		{
			env = new Environment(env);
			Environment v3 = env;
			SymbolAtom v4 = SymbolCatalog.Temp;
			Flowable v5;
			// Same negation of Bib as in stage 2, so stage 3 only does real work for names that
			// CallLibraryP did not claim.
			if (env.lookupVariable(SymbolCatalog.Bib).getHead() != Globals.FALSE)
			{
				v5 = Globals.FALSE;
			}
			else
			{
				v5 = Globals.TRUE;
			}
			
			Flowable v7;
			if (v5.getHead() != Globals.FALSE)
			{
				Flowable v6;
				// v6 is IsMigratingAForm and IsDesignMode and (CurrentModuleName equals IdName),
				// evaluated left to right, so EqualP is only called when both flags are set.
				if (env.lookupVariable(SymbolCatalog.IsMigratingAForm).getHead() != Globals.FALSE)
				{
					v6 = env.lookupVariable(SymbolCatalog.IsDesignMode).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.IdName).crossCons(Compound.nil)), null, globals);
				}
				else
				{
					v6 = Globals.FALSE;
				}
				// When v6 holds, the field lookup is skipped and Temp stays nil.
				v7 = v6.getHead() == Globals.FALSE ? EvaluateFilterCheck(env, globals) : Compound.nil;
			}
			else
			{
				v7 = Compound.nil;
			}
			
			v3.setVariable(v4, v7).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.NullP).apply(env.lookupVariable(SymbolCatalog.Temp).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.Temp) : RunTertiaryGoals(env, globals);
		}
		
		/// <summary>
		/// Stage 4: label 17 evaluates Bib or Lib. When both are FALSE, Temp is the user-global
		/// lookup from DefineFilterVariable, otherwise nil. A nil Temp falls through to
		/// DefineIterationVariable, which is the last stage, and its result is returned as is.
		/// </summary>
		public Flowable RunTertiaryGoals(Environment env, Globals globals)
		{
			env = new Environment(env);
			Environment v3 = env;
			SymbolAtom v4 = SymbolCatalog.Temp;
			Flowable v5 = env.lookupVariable(SymbolCatalog.Bib);
			v3.setVariable(v4, v5.flatmap(new GenericInternalFunction(this, 17, (object[]) new object[]{env, globals})).getHead() == Globals.FALSE ? DefineFilterVariable(env, globals) : Compound.nil).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.NullP).apply(env.lookupVariable(SymbolCatalog.Temp).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.Temp) : DefineIterationVariable(env, globals);
		}
		
		/// <summary>
		/// Last stage: fetches the pair-id info for IdName from LibraryGlobals into ModDefinition
		/// in this stage's child environment, then ExpandIteration builds the name from it.
		/// </summary>
		public Flowable DefineIterationVariable(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.ModDefinition, env.lookupVariable(SymbolCatalog.GetMultPairIdInfo).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(env.lookupVariable(SymbolCatalog.LibraryGlobals).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			return ExpandIteration(env, globals);
		}
		
		/// <summary>
		/// Matches ModDefinition against (Bag module type mapping . rest). On success, the first
		/// frame is adjoined so that ApplyPendingGoals can read ModuleName and TypeSymbol; any
		/// other shape makes the stage yield nil.
		/// </summary>
		public Flowable ExpandIteration(Environment env, Globals globals)
		{
			Sexp v3 = env.lookupVariable(SymbolCatalog.ModDefinition).getHead();
			Flowable v4 = null;
			Frame v5 = PairFrame.nil;
			if ((v4 = MatchPairForm(v3, v5, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) v4.getHead());
				return ApplyPendingGoals(env, globals);
			}
			else
			{
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// If TypeSymbol is (&amp;type name) and CheckRecursiveGoal passes, the result is
		/// ModuleName alone; otherwise it is ModuleName, DotStringAtom and IdName joined by
		/// StringAppend. Example: with ModuleName m, IdName x and TypeSymbol (&amp;type y), y
		/// differs from x, so the guard fails and the joined form of m and x is returned.
		/// </summary>
		public Flowable ApplyPendingGoals(Environment env, Globals globals)
		{
			Sexp v3 = env.lookupVariable(SymbolCatalog.TypeSymbol).getHead();
			Flowable v4 = null;
			Frame v5 = PairFrame.nil;
			// Label 19 filters the &type frames through CheckRecursiveGoal, so a frame survives
			// only when both of its equality tests hold.
			if ((v4 = MatchExpansionForm(v3, v5, env, globals).flatmap(new GenericInternalFunction(this, 19, (object[]) new object[]{env, globals}))) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) v4.getHead());
				return env.lookupVariable(SymbolCatalog.ModuleName);
			}
			else
			{
				v4 = PairFrame.nil;
				env = env.adjoin((Frame) v4.getHead());
				// Both branches work in env extended with the ModuleName binding from
				// ExpandIteration, which is why ModuleName is still visible here.
				return env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.ModuleName).crossCons(((Sexp) WellKnownAtoms.DotStringAtom).crossCons(env.lookupVariable(SymbolCatalog.IdName).crossCons(Compound.nil))), null, globals);
			}
		}
		
		/// <summary>
		/// Guard for label 19: true only when the &amp;type argument Name equals IdName and
		/// GetRightSide applied to ModuleName also equals IdName; the second EqualP is skipped when
		/// the first is FALSE.
		/// </summary>
		public Flowable CheckRecursiveGoal(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(env.lookupVariable(SymbolCatalog.IdName).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.GetRightSide).apply(env.lookupVariable(SymbolCatalog.ModuleName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdName).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Thin delegation to MatchExpansionRule.
		/// </summary>
		public Flowable MatchExpansionForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchExpansionRule(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Requires functor AmpType with the single argument bound as Name, so the form (&amp;type
		/// y) gives Name y.
		/// </summary>
		public Flowable MatchExpansionRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable returnExpression58 = null;
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpType)) != null)
			{
				returnExpression58 = BindExpansionTerm(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				returnExpression58 = KStream.theEmptyStream;
			}
			return returnExpression58;
		}
		
		/// <summary>
		/// Exactly one argument is accepted; any other count makes ApplyPendingGoals take the
		/// joined-string branch.
		/// </summary>
		public Flowable BindExpansionTerm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Name, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires functor Bag; the arguments are bound positionally by BindPairTerms.
		/// </summary>
		public Flowable MatchPairForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable returnExpression60 = null;
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Bag)) != null)
			{
				returnExpression60 = BindPairTerms(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				returnExpression60 = KStream.theEmptyStream;
			}
			return returnExpression60;
		}
		
		/// <summary>
		/// Binds the first three elements in order to ModuleName, TypeSymbol and MappingP, and
		/// binds the remainder, possibly empty, to S as a segment. Fewer than three elements fail.
		/// Example: (m t p) binds S to an empty segment, and (m t p a b) binds S over (a b).
		/// </summary>
		public Flowable BindPairTerms(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolCatalog.ModuleName, (Flowable) exp.car));
			exp = exp.cdr;
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeSymbol, (Flowable) exp.car));
			exp = exp.cdr;
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolCatalog.MappingP, (Flowable) exp.car));
			exp = exp.cdr;
			return BindSegmentRemainder(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// S is a SegmentAtom from exp to the end of the list (nil end), so it spans every element
		/// after the first three.
		/// </summary>
		public Flowable BindSegmentRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.S, (Flowable) (new SegmentAtom(exp, (Compound) Compound.nil))));
		}
		
		/// <summary>
		/// Label 17 on Bib's values: a value that is still symbolic raises UnknownErrorException.
		/// FALSE is replaced by Lib's value passed through label 16, and any other value is
		/// returned as is, so the whole expression is Bib or Lib.
		/// </summary>
		public Flowable ApplyNegatedFilter(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.Lib).flatmap(new GenericInternalFunction(this, 16, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Label 16, the end of the or chain: after the same symbolic check, the value is returned
		/// unchanged, whether it is FALSE or not.
		/// </summary>
		public Flowable ApplyNegatedCheck(Sexp arg, Environment env, Globals globals)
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
		/// Looks up IdName among UserGlobals with GetMultPairIdInfo, storing the result as
		/// ModDefinition in this stage's child environment, and then lets ResolveFilterVariable
		/// turn it into a name.
		/// </summary>
		public Flowable DefineFilterVariable(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.ModDefinition, env.lookupVariable(SymbolCatalog.GetMultPairIdInfo).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(env.lookupVariable(SymbolCatalog.UserGlobals).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			return ResolveFilterVariable(env, globals);
		}
		
		/// <summary>
		/// When ModDefinition is (Bag module type mapping . rest), the result is module,
		/// DotStringAtom and IdName joined by StringAppend. Any other shape gives nil, so rule 2
		/// moves on to its final stage.
		/// </summary>
		public Flowable ResolveFilterVariable(Environment env, Globals globals)
		{
			Sexp v3 = env.lookupVariable(SymbolCatalog.ModDefinition).getHead();
			Flowable v4 = null;
			Frame v5 = PairFrame.nil;
			if ((v4 = MatchFilterForm(v3, v5, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) v4.getHead());
				return env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.ModuleName).crossCons(((Sexp) WellKnownAtoms.DotStringAtom).crossCons(env.lookupVariable(SymbolCatalog.IdName).crossCons(Compound.nil))), null, globals);
			}
			else
			{
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// Same Bag pattern as MatchPairForm, kept separate for the user-globals path.
		/// </summary>
		public Flowable MatchFilterForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable returnExpression66 = null;
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Bag)) != null)
			{
				returnExpression66 = BindFilterTerms(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				returnExpression66 = KStream.theEmptyStream;
			}
			return returnExpression66;
		}
		
		/// <summary>
		/// Same positional binding as BindPairTerms: at least three elements are required, and the
		/// rest goes to S.
		/// </summary>
		public Flowable BindFilterTerms(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolCatalog.ModuleName, (Flowable) exp.car));
			exp = exp.cdr;
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeSymbol, (Flowable) exp.car));
			exp = exp.cdr;
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolCatalog.MappingP, (Flowable) exp.car));
			exp = exp.cdr;
			return BindFilterSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// S spans from exp to the end of the list.
		/// </summary>
		public Flowable BindFilterSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.S, (Flowable) (new SegmentAtom(exp, (Compound) Compound.nil))));
		}
		
		/// <summary>
		/// Asks GetFieldInfoFromClass for IdName in CurrentModuleName and CurrentClassDefinition,
		/// with TRUE as the last argument. A nil answer gives nil; otherwise the result is
		/// CurrentModuleName joined with DotStringAtom and IdName.
		/// </summary>
		public Flowable EvaluateFilterCheck(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.ModDefinition, env.lookupVariable(SymbolCatalog.GetFieldInfoFromClass).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.CurrentClassDefinition).crossCons(((Sexp) Globals.TRUE).crossCons(Compound.nil)))), null, globals))).forceAllSolutions();
			Flowable v3;
			// v3 is the negation of NullP, so a non-nil field definition sets it to TRUE.
			if (env.lookupVariable(SymbolCatalog.NullP).apply(env.lookupVariable(SymbolCatalog.ModDefinition).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
			{
				v3 = Globals.FALSE;
			}
			else
			{
				v3 = Globals.TRUE;
			}
			return v3.getHead() == Globals.FALSE ? Compound.nil : env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(((Sexp) WellKnownAtoms.DotStringAtom).crossCons(env.lookupVariable(SymbolCatalog.IdName).crossCons(Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Label 15: after the symbolic check, a FALSE value (meaning Bib was set) is replaced by
		/// EvaluateAlternatives filtered through label 14. Any other value (meaning Bib was FALSE)
		/// is returned, which makes the condition true.
		/// </summary>
		public Flowable ApplyConstantFilter(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return EvaluateAlternatives(env, globals).flatmap(new GenericInternalFunction(this, 14, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Reads the current context from ContextTool. If it is (Bag (&amp;equals left . rest) .
		/// more), where left equals the AmpId function applied to IdName, the result is
		/// EmptySegmentP of CurrentExpression when SegmentP holds for it, and FALSE otherwise. Any
		/// other context binds Else and gives FALSE.
		/// </summary>
		public Flowable EvaluateAlternatives(Environment env, Globals globals)
		{
			Sexp v3 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCurrentContext, env.lookupVariable(SymbolCatalog.ContextTool)).apply((Compound) Compound.nil, null, globals).getHead();
			Flowable v4 = null;
			Frame v5 = PairFrame.nil;
			if ((v4 = MatchAlternativeForm(v3, v5, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) v4.getHead());
				// SegmentP is checked first, so EmptySegmentP is only applied to a value that is a
				// segment.
				return env.lookupVariable(SymbolCatalog.SegmentP).apply(env.lookupVariable(SymbolCatalog.CurrentExpression).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.EmptySegmentP).apply(env.lookupVariable(SymbolCatalog.CurrentExpression).crossCons(Compound.nil), null, globals);
			}
			else if ((v4 = BindAlternativeExpr(v3, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				return Globals.FALSE;
			}
			else
			{
				throw new OutOfTheLanguageException((Flowable) WellKnownAtoms.MatchCaseBangAtom);
			}
		}
		
		/// <summary>
		/// Binds the whole expression as Else with no structural test.
		/// </summary>
		public Flowable BindAlternativeExpr(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Else, (Flowable) expr));
			return cframe;
		}
		
		/// <summary>
		/// Requires functor Bag; its elements go to ExpandAlternatives.
		/// </summary>
		public Flowable MatchAlternativeForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Bag)) != null)
			{
				return ExpandAlternatives(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first Bag element must match the &amp;equals form; label 13 then binds F to the rest
		/// of the Bag, so an empty Bag fails.
		/// </summary>
		public Flowable ExpandAlternatives(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchTermForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 13, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindRemainingSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// F spans every Bag element after the &amp;equals form, possibly none.
		/// </summary>
		public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.F, (Flowable) (new SegmentAtom(exp, (Compound) Compound.nil))));
		}
		
		/// <summary>
		/// Requires functor AmpEquals; its arguments go to ExpandTerms.
		/// </summary>
		public Flowable MatchTermForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpEquals)) != null)
			{
				return ExpandTerms(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the first &amp;equals argument as LeftSideOnly and keeps the frame only if
		/// LookupMatchedGoal holds, checked through ApplyMatchResult. Label 12 then binds RightRest
		/// to the remaining arguments; an &amp;equals with no arguments fails.
		/// </summary>
		public Flowable ExpandTerms(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return ApplyMatchResult(BindMatchedTerm(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 12, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindTermSegments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindTermSegmentValue(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindTermSegmentValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// RightRest covers the &equals arguments after the first, possibly none.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.RightRest, (Flowable) (new SegmentAtom(exp, (Compound) Compound.nil))));
		}
		
		/// <summary>
		/// Runs the LookupMatchedGoal guard in env plus the candidate frame. An empty guard result
		/// drops the frame; a single value keeps the frame unless it is FALSE; several values go
		/// through label 11, which yields the frame once per non-FALSE value, so the same frame can
		/// appear more than once.
		/// </summary>
		public Flowable ApplyMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable returnExpression = null;
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			returnExpression = LookupMatchedGoal(env.adjoin((Frame) matchresult), globals);
			if (returnExpression == KStream.theEmptyStream)
			{
				returnExpression = KStream.theEmptyStream;
			}
			else if (returnExpression.isSingletonStream())
			{
				if (returnExpression != Globals.FALSE)
				{
					returnExpression = matchresult;
				}
				else
				{
					returnExpression = KStream.theEmptyStream;
				}
			}
			else
			{
				returnExpression = returnExpression.flatmap(new GenericInternalFunction(this, 11, new object[]{ matchresult }));
			}
			return returnExpression;
		}
		
		/// <summary>
		/// True when LeftSideOnly equals the value of applying the AmpId function to the list
		/// (IdName), so only an &amp;equals whose left side is built from this very name matches.
		/// </summary>
		public Flowable LookupMatchedGoal(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.LeftSideOnly).crossCons(env.lookupVariable(SymbolCatalog.AmpId).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds the candidate term as LeftSideOnly unconditionally; the filtering happens
		/// afterwards in ApplyMatchResult.
		/// </summary>
		public Flowable BindMatchedTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.LeftSideOnly, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Label 14: after the symbolic check, the value is returned unchanged, FALSE included.
		/// </summary>
		public Flowable ApplyNegatedConstant(Sexp arg, Environment env, Globals globals)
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
		/// Builds Epair(LocalScope, IdName) and matches it against (Epair segment v), where segment
		/// holds some (Epair v def) and the second argument equals that v. Without a match the
		/// result is nil. With the first match, if HasNoSolution is true and CurrentSubName equals
		/// v, the result is the symbol table's default context; otherwise it is RunFinalGoals.
		/// </summary>
		public Flowable ProveDisjunction(Environment env, Globals globals)
		{
			Sexp v3 = env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.LocalScope).crossCons(env.lookupVariable(SymbolCatalog.IdName).crossCons(Compound.nil)), null, globals).getHead();
			Flowable v4 = null;
			Frame v5 = PairFrame.nil;
			if ((v4 = MatchFinalForm(v3, v5, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) v4.getHead());
				// The inner conditional short-circuits: EqualP on CurrentSubName and VarName runs
				// only when HasNoSolution is not FALSE.
				return (HasNoSolution(env, globals).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.CurrentSubName).crossCons(env.lookupVariable(SymbolCatalog.VarName).crossCons(Compound.nil)), null, globals)).getHead() == Globals.FALSE ? RunFinalGoals(env, globals) : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetDefaultContext, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply((Compound) Compound.nil, null, globals);
			}
			else
			{
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// TRUE when the current context is (Bag (&amp;equals ... (&amp;call (&amp;id v) . args))
		/// flag), that is, an &amp;equals whose last argument is a call on an &amp;id, followed by
		/// exactly one more Bag element. The v bound here lives in a fresh frame and is not
		/// compared with the caller's VarName.
		/// </summary>
		public Flowable HasNoSolution(Environment env, Globals globals)
		{
			Sexp v3 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCurrentContext, env.lookupVariable(SymbolCatalog.ContextTool)).apply((Compound) Compound.nil, null, globals).getHead();
			Flowable v4 = null;
			Frame v5 = PairFrame.nil;
			if ((v4 = MatchNegatedGoal(v3, v5, env, globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Requires functor Bag; its elements go to ExpandNegatedGoals.
		/// </summary>
		public Flowable MatchNegatedGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Bag)) != null)
			{
				return ExpandNegatedGoals(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first Bag element must match the &amp;equals form; label 10 then requires exactly
		/// one more element.
		/// </summary>
		public Flowable ExpandNegatedGoals(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchNegatedForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly one remaining Bag element is bound as Flag; zero or two or more remaining
		/// elements fail.
		/// </summary>
		public Flowable BindNegatedGoal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable returnExpression74 = null;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Flag, (Flowable) exp.car));
				returnExpression74 = cframe;
			}
			else
			{
				returnExpression74 = KStream.theEmptyStream;
			}
			return returnExpression74;
		}
		
		/// <summary>
		/// Requires functor AmpEquals; its arguments go to the segment search.
		/// </summary>
		public Flowable MatchNegatedForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpEquals)) != null)
			{
				return ExpandNegatedForm(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ExpandNegatedForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandSegmentGoals(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Segment search over the &amp;equals arguments. S1 is bound once to a SegmentAtom from
		/// iseg whose end advances with exp through setEnd, so S1 always covers the elements before
		/// the one being tried. On a match, the result is interleaved with a promise for label 9,
		/// which resumes the search from the original frame.
		/// </summary>
		public Flowable ExpandSegmentGoals(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame initialFrame = cframe;
			Flowable matchresult = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, (Flowable) segment));
			while (exp != Compound.nil)
			{
				// ExpandLastGoal only accepts a one-element tail, so in effect the last argument
				// is tested with S1 holding all earlier ones. Example: for (a b (&call (&id f))),
				// the tries at a and b fail, and the last try succeeds with S1 = (a b).
				matchresult = ExpandLastGoal(exp, cframe, env, globals);
				if (matchresult != KStream.theEmptyStream)
				{
					return matchresult.interleave(new GenericPromise(this, 9, new object[]{exp, iseg, initialFrame, env, globals}));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// After the loop, exp is nil, so this call yields the empty stream.
			return ExpandLastGoal(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts only a tail of exactly one element, which must be an &amp;call form.
		/// </summary>
		public Flowable ExpandLastGoal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchLastGoalForm(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires functor AmpCall; its arguments go to ExpandRemainingGoals.
		/// </summary>
		public Flowable MatchLastGoalForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable returnExpression52 = null;
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)) != null)
			{
				returnExpression52 = ExpandRemainingGoals(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				returnExpression52 = KStream.theEmptyStream;
			}
			return returnExpression52;
		}
		
		/// <summary>
		/// The first call argument must be (&amp;id v), which binds VarName; label 8 then binds S2
		/// to the remaining call arguments.
		/// </summary>
		public Flowable ExpandRemainingGoals(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchSegmentForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindSegmentGoals(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindGoalSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// S2 spans the call arguments after the &amp;id, possibly none.
		/// </summary>
		public Flowable BindGoalSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.S2, (Flowable) (new SegmentAtom(exp, (Compound) Compound.nil))));
		}
		
		/// <summary>
		/// Requires functor AmpId with a single argument, which is bound as VarName.
		/// </summary>
		public Flowable MatchSegmentForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable returnExpression76 = null;
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
			{
				returnExpression76 = BindGoalTerm(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				returnExpression76 = KStream.theEmptyStream;
			}
			return returnExpression76;
		}
		
		/// <summary>
		/// Exactly one argument is accepted; any other count fails this candidate.
		/// </summary>
		public Flowable BindGoalTerm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.VarName, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Calls Bag with ToLocal(), Definition and FALSE and discards the result, then returns the
		/// default context from the symbol table joined with IdName by StringAppend, with no
		/// DotStringAtom between them.
		/// </summary>
		public Flowable RunFinalGoals(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolCatalog.Bag).apply(env.lookupVariable(SymbolCatalog.ToLocal).apply((Compound) Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Definition).crossCons(((Sexp) Globals.FALSE).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.StringAppend).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetDefaultContext, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply((Compound) Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdName).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Requires functor Epair; its arguments go to ExpandFinalGoals.
		/// </summary>
		public Flowable MatchFinalForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable returnExpression78 = null;
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null)
			{
				returnExpression78 = ExpandFinalGoals(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				returnExpression78 = KStream.theEmptyStream;
			}
			return returnExpression78;
		}
		
		/// <summary>
		/// The first Epair argument must be a segment that contains an (Epair v def); label 7 then
		/// checks the remaining arguments against the v found.
		/// </summary>
		public Flowable ExpandFinalGoals(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchSegmentAtom(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts only a single remaining argument that is equalp to the VarName bound by the
		/// segment search; BindSegmentPair has always bound VarName on the frames that reach this
		/// check.
		/// </summary>
		public Flowable CheckEmptyGoal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && cframe.getBinding(SymbolCatalog.VarName).firstValue().equalp(exp.car))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Only a SegmentAtom argument proceeds; its segmentValue list is searched element by
		/// element.
		/// </summary>
		public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable returnExpression48 = null;
			if (exp is SegmentAtom)
			{
				returnExpression48 = ExpandSegmentValue(exp.segmentValue(), cframe, env, globals);
			}
			else
			{
				returnExpression48 = KStream.theEmptyStream;
			}
			return returnExpression48;
		}
		
		public Flowable ExpandSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandSegmentGoalsWithFrame(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same sliding-segment search as ExpandSegmentGoals, but ExpandSegmentRest accepts any
		/// non-empty tail, so every position holding (Epair v def) is a candidate. S1 holds the
		/// prefix, and label 5 binds S2 to the suffix. Label 6 resumes after the matched position,
		/// so later matches are interleaved. Example: (a (Epair x d) c) first yields S1 = (a),
		/// VarName x, Definition d and S2 = (c).
		/// </summary>
		public Flowable ExpandSegmentGoalsWithFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame initialFrame = cframe;
			Flowable matchresult = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, (Flowable) segment));
			while (exp != Compound.nil)
			{
				matchresult = ExpandSegmentRest(exp, cframe, env, globals);
				if (matchresult != KStream.theEmptyStream)
				{
					return matchresult.interleave(new GenericPromise(this, 6, new object[]{exp, iseg, initialFrame, env, globals}));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// After the loop, exp is nil, so this call yields the empty stream.
			return ExpandSegmentRest(exp, cframe, env, globals);
		}
		
		public Flowable ExpandSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The element at the current position must be an Epair form; label 5 records
				// everything after it as S2.
				return MatchSegmentForm2(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindSegmentTerm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable returnExpression30 = null;
			returnExpression30 = BindSegmentFrame(exp, exp, cframe, env, globals);
			return returnExpression30;
		}
		
		public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// S2 spans from exp to the end of the list.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.S2, (Flowable) (new SegmentAtom(exp, (Compound) Compound.nil))));
		}
		
		/// <summary>
		/// Requires functor Epair; its arguments go to BindSegmentPair.
		/// </summary>
		public Flowable MatchSegmentForm2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null)
			{
				return BindSegmentPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly two arguments are required, bound in order as VarName and Definition; for
		/// example, (Epair x d) binds x and d.
		/// </summary>
		public Flowable BindSegmentPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.VarName, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Definition, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Pattern for rule 1: exactly two arguments. The first is bound as SymbolName, and the
		/// second must match (Bag key type map).
		/// </summary>
		public Flowable BindGoalPair(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolName, (Flowable) exp.car));
			exp = exp.cdr;
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			return MatchPairGoal(exp.car, cframe, env, globals);
		}
		
		/// <summary>
		/// Requires functor Bag; its elements go to ExpandPairGoals.
		/// </summary>
		public Flowable MatchPairGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Bag)) != null)
			{
				return ExpandPairGoals(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first Bag element becomes ModuleNameKey and must pass RunPairGoals through
		/// ApplyPairMatch; label 3 then requires exactly two more elements, bound as AType and
		/// MapP.
		/// </summary>
		public Flowable ExpandPairGoals(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return ApplyPairMatch(BindPairTerm(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly two remaining Bag elements are required, so a Bag with four elements in total
		/// matches and any other size fails.
		/// </summary>
		public Flowable BindPairFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.AType, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.MapP, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same keep-or-drop handling as ApplyMatchResult, with RunPairGoals as the guard and label
		/// 2 for guard results with several values.
		/// </summary>
		public Flowable ApplyPairMatch(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable returnExpression = null;
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			returnExpression = RunPairGoals(env.adjoin((Frame) matchresult), globals);
			if (returnExpression == KStream.theEmptyStream)
			{
				returnExpression = KStream.theEmptyStream;
			}
			else if (returnExpression.isSingletonStream())
			{
				if (returnExpression != Globals.FALSE)
				{
					returnExpression = matchresult;
				}
				else
				{
					returnExpression = KStream.theEmptyStream;
				}
			}
			else
			{
				returnExpression = returnExpression.flatmap(new GenericInternalFunction(this, 2, new object[]{ matchresult }));
			}
			return returnExpression;
		}
		
		/// <summary>
		/// Guard: ModuleNameKey is a string, or, failing that, label 1 checks whether it equals
		/// ToLocal().
		/// </summary>
		public Flowable RunPairGoals(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.StringP).apply(env.lookupVariable(SymbolCatalog.ModuleNameKey).crossCons(Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{env, globals}));
		}
		
		public Flowable BindPairTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.ModuleNameKey, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Label 1: after the symbolic check, a non-string key is compared with the value of
		/// ToLocal() called with no arguments, and label 0 returns that comparison; a non-FALSE
		/// StringP result is returned as is.
		/// </summary>
		public Flowable ProvePair(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.ModuleNameKey).crossCons(env.lookupVariable(SymbolCatalog.ToLocal).apply((Compound) Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Label 0: after the symbolic check, the value is returned unchanged.
		/// </summary>
		public Flowable EvaluatePairNegation(Sexp arg, Environment env, Globals globals)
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
		/// Body of rule 1. NewSymbolName joins a module part, DotStringAtom and SymbolName, where
		/// the module part is CurrentModuleName when ModuleNameKey equals ToLocal() and
		/// ModuleNameKey otherwise. The result is a new Bag of ModuleNameKey,
		/// FixArrayTypeDimensions applied to NewSymbolName and AType, and MapP, so the key and map
		/// are kept while the type is rebuilt.
		/// </summary>
		public Flowable DefineResultVariable(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.NewSymbolName, env.lookupVariable(SymbolCatalog.StringAppend).apply((env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.ModuleNameKey).crossCons(env.lookupVariable(SymbolCatalog.ToLocal).apply((Compound) Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.ModuleNameKey) : env.lookupVariable(SymbolCatalog.CurrentModuleName)).crossCons(((Sexp) WellKnownAtoms.DotStringAtom).crossCons(env.lookupVariable(SymbolCatalog.SymbolName).crossCons(Compound.nil))), null, globals))).forceAllSolutions();
			// NewSymbolName has to be defined before this line, since FixArrayTypeDimensions reads
			// it.
			return env.lookupVariable(SymbolCatalog.Bag).apply(env.lookupVariable(SymbolCatalog.ModuleNameKey).crossCons(env.lookupVariable(SymbolCatalog.FixArrayTypeDimensions).apply(env.lookupVariable(SymbolCatalog.NewSymbolName).crossCons(env.lookupVariable(SymbolCatalog.AType).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.MapP).crossCons(Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Pattern for rule 0: exactly two arguments, bound as SymbolName and Info; there is no
		/// guard.
		/// </summary>
		public Flowable BindResultPair(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolName, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Info, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body of rule 0: returns the second argument unchanged.
		/// </summary>
		public Flowable LookupResult(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.Info);
		}

		/// <summary>
		/// Continuation dispatcher for GenericInternalFunction and GenericPromise: label selects
		/// the step, and state holds the values captured when the object was created, in the order
		/// read here. Labels 24, 20 and 4 run the bodies of rules 3, 2 and 1 for each frame; labels
		/// 22, 18, 11 and 2 keep a captured frame when the guard value is not FALSE; the other
		/// labels forward to the matching and condition methods.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			
			Flowable returnExpression1 = null;
			switch (label)
			{
				case 24 :
					 
					// Adjoins the frame to the closure's own env, not to one taken from state, and
					// keeps it in the shared InternalFunction.addjoinresult before passing it on;
					// state[0] is the Globals captured by apply.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					returnExpression1 = LookupCurrentResult(InternalFunction.addjoinresult, (Globals) state[0]);
					
					break;
				case 23 :
					Flowable v2 = null;
					 
					// Runs the rule 3 guard on env plus the candidate frame. A FALSE single value
					// drops the frame, a non-FALSE single value returns the frame directly, and
					// several values go through label 22.
					v2 = CheckNegation(((Environment) state[0]).adjoin((Frame) arg), (Globals) state[1]);
					if (v2 == KStream.theEmptyStream)
					{
						returnExpression1 = KStream.theEmptyStream;
					}
					else if (v2.isSingletonStream())
					{
						if (v2 != Globals.FALSE)
						{
							return arg;
						}
						else
						{
							returnExpression1 = KStream.theEmptyStream;
						}
					}
					else
					{
						returnExpression1 = v2.flatmap(new GenericInternalFunction(this, 22, (object[]) new object[]{ arg }));
					}
					
					break;
				case 22 :
					 
					if (arg != Globals.FALSE)
					{
						// A non-FALSE guard value yields the frame captured as state[0]; FALSE
						// yields the empty stream.
						returnExpression1 = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					
					break;
				case 21 :
					 
					// Label 21 captures the original expression, env and globals, and receives the
					// frame from the &id match.
					returnExpression1 = BindGoal((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					
					break;
				case 20 :
					 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					returnExpression1 = RunRuleDefinition(InternalFunction.addjoinresult, (Globals) state[0]);
					
					break;
				case 19 :
					Flowable v3 = null;
					 
					// Same keep-or-drop pattern as label 23, with CheckRecursiveGoal as the guard
					// and label 18 for several values.
					v3 = CheckRecursiveGoal(((Environment) state[0]).adjoin((Frame) arg), (Globals) state[1]);
					if (v3 == KStream.theEmptyStream)
					{
						returnExpression1 = KStream.theEmptyStream;
					}
					else if (v3.isSingletonStream())
					{
						if (v3 != Globals.FALSE)
						{
							return arg;
						}
						else
						{
							returnExpression1 = KStream.theEmptyStream;
						}
					}
					else
					{
						returnExpression1 = v3.flatmap(new GenericInternalFunction(this, 18, (object[]) new object[]{ arg }));
					}
					
					break;
				case 18 :
					 
					if (arg != Globals.FALSE)
					{
						returnExpression1 = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					
					break;
				case 17 :
					 
					returnExpression1 = ApplyNegatedFilter(arg, (Environment) state[0], (Globals) state[1]);
					
					break;
				case 16 :
					 
					returnExpression1 = ApplyNegatedCheck(arg, (Environment) state[0], (Globals) state[1]);
					
					break;
				case 15 :
					 
					returnExpression1 = ApplyConstantFilter(arg, (Environment) state[0], (Globals) state[1]);
					
					break;
				case 14 :
					 
					returnExpression1 = ApplyNegatedConstant(arg, (Environment) state[0], (Globals) state[1]);
					
					break;
				case 13 :
					 
					returnExpression1 = BindRemainingSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					
					break;
				case 12 :
					 
					returnExpression1 = BindTermSegments((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					
					break;
				case 11 :
					 
					if (arg != Globals.FALSE)
					{
						returnExpression1 = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					
					break;
				case 10 :
					 
					returnExpression1 = BindNegatedGoal((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					
					break;
				case 9 :
					 
					// Label 9 resumes the &equals segment search one element past the position
					// just tried, starting again from the frame captured before S1 was bound.
					returnExpression1 = ExpandSegmentGoals(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					
					break;
				case 8 :
					 
					returnExpression1 = BindSegmentGoals((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					
					break;
				case 7 :
					 
					// Label 7 applies CheckEmptyGoal to the outer Epair arguments that follow the
					// segment.
					returnExpression1 = CheckEmptyGoal((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					
					break;
				case 6 :
					 
					// Label 6 resumes the Epair segment search one element further, again from the
					// frame captured before S1 was bound.
					returnExpression1 = ExpandSegmentGoalsWithFrame(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					
					break;
				case 5 :
					 
					returnExpression1 = BindSegmentTerm((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					
					break;
				case 4 :
					 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					returnExpression1 = DefineResultVariable(InternalFunction.addjoinresult, (Globals) state[0]);
					
					break;
				case 3 :
					 
					returnExpression1 = BindPairFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					
					break;
				case 2 :
					 
					if (arg != Globals.FALSE)
					{
						returnExpression1 = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					
					break;
				case 1 :
					 
					returnExpression1 = ProvePair(arg, (Environment) state[0], (Globals) state[1]);
					
					break;
				case 0 :
					 
					returnExpression1 = EvaluatePairNegation(arg, (Environment) state[0], (Globals) state[1]);
					
					break;
			}
			// A label not listed here leaves the result null.
			return returnExpression1;
		}
	
		/// <summary>
		/// Selects which of the four rules apply runs; set by the constructor and copied by
		/// getcopy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Passes env to ClosureAtom; globals is accepted but not stored.
		/// </summary>
		public UnifyStream(int cid, Environment env, Globals globals):base(env)
		{
			this.closureid = cid;
		}
	
		/// <summary>
		/// Makes the same rule bound to another environment; null for globals makes no difference,
		/// since the constructor does not use it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new UnifyStream(this.closureid, env, null);
		}
	
		/// <summary>
		/// Runs the rule chosen by closureid on args. When exp is CallXOperator, the caller
		/// receives every solution as a stream built with flatmap over all matching frames;
		/// otherwise only the first frame (getHead) is used and the body runs directly. Rule 0
		/// always uses its first frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable returnExpression2 = null;
			Flowable v3 = null;
			switch (closureid)
			{
				case 3 :
					v3 = EvaluateFirstGoal(args, env, globals);
					// A non-empty stream means the pattern and the rule 3 guard both succeeded for
					// at least one frame.
					if (v3 != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.CallXOperator)
						{
							returnExpression2 = LookupCurrentResult(env.adjoin((Frame) v3.getHead()), globals);
						}
						else
						{
							// State carries only globals; label 24 takes the environment from the
							// closure itself.
							returnExpression2 = v3.flatmap(new GenericInternalFunction(this, 24, (object[]) new object[]{ globals }));
						}
					}
					
					break;
				case 2 :
					v3 = MatchBodyClauses(args, env, globals);
					if (v3 != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.CallXOperator)
						{
							returnExpression2 = RunRuleDefinition(env.adjoin((Frame) v3.getHead()), globals);
						}
						else
						{
							// Each frame of rule 2 runs the whole stage chain separately through
							// label 20.
							returnExpression2 = v3.flatmap(new GenericInternalFunction(this, 20, (object[]) new object[]{ globals }));
						}
					}
					
					break;
				case 1 :
					v3 = BindGoalPair(args, env, globals);
					if (v3 != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.CallXOperator)
						{
							returnExpression2 = DefineResultVariable(env.adjoin((Frame) v3.getHead()), globals);
						}
						else
						{
							// Each frame of rule 1 builds its own Bag through label 4.
							returnExpression2 = v3.flatmap(new GenericInternalFunction(this, 4, (object[]) new object[]{ globals }));
						}
					}
					
					break;
				case 0 :
					 
					v3 = BindResultPair(args, env, globals);
					if (v3 != KStream.theEmptyStream)
					{
						returnExpression2 = LookupResult(env.adjoin((Frame) v3.getHead()), globals);
					}
					
					break;
			}
			
			// No match: for CallXOperator the result is the empty stream, a symbol exp is handed
			// back unchanged, and any other exp raises OutOfTheLanguageException.
			if (v3 == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallXOperator)
				{
					returnExpression2 = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					returnExpression2 = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			
			return returnExpression2;
		}
	}
}
