/*
 * Implements four pattern-and-template pairs in one closure, and the value of closureid picks
 * which pair apply runs. Each pair matches an argument list that starts with a TypeDotMarker form
 * naming SSCalendarWidgetsName and then SSYearName or SSMonthName. The match must also pass a
 * feature check looked up in the environment. The template then rebuilds a VbObjectMarker form,
 * adding or replacing a calendar-related VbProp. Matching produces lazy streams of frames: a
 * failing step returns theEmptyStream, and a passing step returns a frame extended with bindings.
 * Later steps are chained through flatmap with GenericInternalFunction or GenericPromise
 * continuations, which re-enter call with an integer label and a saved state array. apply adjoins
 * a matched frame to the closure's environment and evaluates the template in it.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using evaluator = Zenletia.Kablok.Runtime.evaluator;
using environments = Zenletia.Kablok.Runtime.evaluator.environments;
using matcher = Zenletia.Kablok.Runtime.matcher;

 namespace Zenletia.VBUpgrade.PatternMatching3 
{
	/// <summary>
	/// A ClosureAtom whose closureid selects one of four match-and-build pipelines in apply. call
	/// is the single re-entry point for every continuation this class creates with itself as
	/// target. Each integer label passed to a GenericInternalFunction or GenericPromise constructor
	/// here must therefore have a case in call, and the state array built at the constructor must
	/// line up with the casts in that case.
	/// </summary>
	[System.Serializable]
	public class GoalClosure :  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Matcher for closureid 3. It starts from the empty PairFrame and matches the first
		/// argument with EvaluateGoalHead. Label 35 then runs the feature check on each resulting
		/// frame, and label 38 matches the remaining arguments with MatchFirstSequenceGoal. Because
		/// each stage is flatmapped onto the previous one, the Type, Name and Props bindings all
		/// end up in one frame. An empty argument list, or a failure at any stage, gives
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConjunction(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			// Each match begins with no bindings. Every later addBinding call returns an extended
			// frame, and the code assigns that frame back instead of changing this one.
			environments.Frame cframe = environments.PairFrame.nil;
			if ( !(((object) exp) == (System.Object) (Compound.nil)) ) 
			{
				// Order matters here. The label 35 check sees the frame that already holds Type.
				// Label 38 receives exp.cdr in its state array, so the head form is not matched
				// again as Name.
				return EvaluateGoalHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) (this), 35, new System.Object[]{ env, globals})).flatmap(new GenericInternalFunction((DelayedCallInterface) (this), 38, new System.Object[]{ exp.cdr, env, globals}));
			}
			else
			{
				// With no arguments there is no TypeDotMarker head to match, so the rule yields
				// nothing.
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first element after the type is bound to Name. The next element must not already be
		/// a CalendarDimensions VbProp of the shape this rule would add. When one is present the
		/// rule yields nothing, so applying the rule twice does not stack a second dimensions
		/// property. That element and all after it are bound to Props.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstSequenceGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			// Name takes the first remaining argument whatever its shape. If the list is already
			// empty, the match fails.
			if ( !(((object) exp) == (System.Object) (Compound.nil)) ) 
			{
				cframe = cframe.addBinding(new environments.Binding(ParserSymbols.Name, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
			
			// At least one element must follow Name. Without one, the rule fails here instead of
			// producing an empty Props.
			if ( !(((object) exp) == (System.Object) (Compound.nil)) ) 
			{
				// Only the element directly after Name is tested. A dimensions VbProp further
				// along in Props does not stop the rule. The result is compared by reference with
				// theEmptyStream, so any other stream counts as the shape being present.
				if ( ((object) MatchFunctorTail(exp.car, cframe, env, globals)) != ((object) evaluator.streams.KStream.theEmptyStream) ) 
				{
					return evaluator.streams.KStream.theEmptyStream;
				}
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
			// exp still starts at the element just tested, so that element becomes the first
			// member of Props.
			return BindSegmentFrame(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Props to a SegmentAtom running from exp up to Compound.nil, which is the whole
		/// rest of the list. It returns the extended frame, and callers treat a Frame returned as a
		/// Flowable as one solution. Assigning to cframe only changes the local parameter.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			return cframe = cframe.addBinding(new environments.Binding(ParserSymbols.Props, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Accepts a VbProp form. A null result from wfeFunctorCheckExpression is treated as no
		/// match. A non-null result is cast to Compound, and its cdr (the form's arguments) goes to
		/// MatchTailGoal.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( (null) != (exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) ) 
			{
				return MatchTailGoal(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Expects the VbProp arguments to begin with CalendarDimensionsName followed by a
		/// NewMarker form. MatchFunctorHead checks that form, and label 37 binds whatever follows
		/// it to Flag. Example: (VbProp CalendarDimensionsName N a b), with N matching, yields Flag
		/// = (a b).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			// equalp compares the first argument with the CalendarDimensionsName atom. An empty
			// list or any other first argument fails without looking further.
			if ( (((object) exp) != (System.Object) (Compound.nil)) && exp.car.equalp(SexpressionAtomTable.CalendarDimensionsName) ) 
			{
				exp = exp.cdr;
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
			
			// CalendarDimensionsName with nothing after it is not the dimensions shape, so it
			// fails.
			if ( !(((object) exp) == (System.Object) (Compound.nil)) ) 
			{
				return MatchFunctorHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) (this), 37, new System.Object[]{ exp.cdr, env, globals}));
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Target of label 37. It binds Flag to the remaining VbProp arguments, which may be none.
		/// MatchFirstSequenceGoal only tests whether this stream is empty and discards the frame,
		/// so Flag never reaches a result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainingGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			return BindRemainingSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same segment binding as BindSegmentFrame, but under Flag. An empty exp gives an empty
		/// segment, and the match still succeeds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			return cframe = cframe.addBinding(new environments.Binding(ParserSymbols.Flag, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Accepts a NewMarker form and sends its arguments to MatchGoalList. Anything else yields
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( (null) != (exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.NewMarker)) ) 
			{
				return MatchGoalList(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first NewMarker argument must be a TypeMarker form, checked by MatchFunctorBranch.
		/// Label 36 then passes the remaining arguments to MatchPairOfAtoms. A NewMarker form with
		/// no arguments fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( !(((object) exp) == (System.Object) (Compound.nil)) ) 
			{
				return MatchFunctorBranch(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) (this), 36, new System.Object[]{ exp.cdr, env, globals}));
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly two remaining atoms, equal to Integer3 and then Integer4, and returns
		/// the frame unchanged. Any other length fails, including a third argument. With its
		/// callers this recognises (NewMarker (TypeMarker SizeTypeName) Integer3 Integer4), the
		/// same nesting that BuildQueryResult writes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairOfAtoms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			// Checking the length first means the two car reads below always find an element.
			if ( (exp.Length() == 2) ) 
			{
				if ( !exp.car.equalp(SexpressionAtomTable.Integer3) ) 
				{
					return evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if ( !exp.car.equalp(SexpressionAtomTable.Integer4) ) 
				{
					return evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts a TypeMarker form and sends its arguments to MatchEndOfList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( (null) != (exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker)) ) 
			{
				return MatchEndOfList(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only for a one-element list whose element equals SizeTypeName, and then returns
		/// the frame unchanged. The negated OR spells out three conditions: the list is not nil, it
		/// has no second element, and its car is equal to SizeTypeName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			// Example: (SizeTypeName) passes. () fails on the nil test, (SizeTypeName x) fails on
			// the cdr test, and (Other) fails on equalp.
			if ( !(((object) exp) == (System.Object) (Compound.nil) || !((object) exp.cdr == (System.Object) (Compound.nil)) || !exp.car.equalp(SexpressionAtomTable.SizeTypeName)) ) 
			{
				return cframe;
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Feature check for closureid 3, run from label 35 in an environment with the candidate
		/// frame adjoined. It looks up SwitchableFeatureManager and SwFeatureCalendarWidgets, then
		/// applies the callable returned by MUtils.the_sexecuting for IsFeatureOn to a one-element
		/// list holding the feature value. The case for label 35 decides from this stream whether
		/// the frame survives.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteQueryEnv(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			return matcher.MUtils.the_sexecuting(ParserSymbols.IsFeatureOn, env.lookupVariable(ParserSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(ParserSymbols.SwFeatureCalendarWidgets).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Head entry for closureid 3. It delegates straight to EvaluateGoalStep.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGoalHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			return EvaluateGoalStep(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the head with MatchGoalFunctor. Label 33 then binds Type to the whole head form,
		/// not just its arguments, so the template can reproduce the head exactly as it was given.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGoalStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			Flowable rez = null;
			
			// MatchGoalFunctor reassigns only its own copy of the parameter. exp is therefore
			// still the full head form when it is saved in the state array on the next line.
			rez = MatchGoalFunctor(exp, cframe, env, globals);
			
			return rez.flatmap(new GenericInternalFunction((DelayedCallInterface) (this), 33, new System.Object[]{ exp, env, globals}));
		}
		
		/// <summary>
		/// Target of label 33. It binds Type to the full head form and returns that frame as the
		/// single solution. Because it runs only after the head has matched, a failed head leaves
		/// no Type binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSexpBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			cframe = cframe.addBinding(new environments.Binding(ParserSymbols.Type, exp));
			return cframe;
		}
		
		/// <summary>
		/// Accepts a TypeDotMarker form and sends its arguments to MatchGoalSequence.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( (null) != (exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) ) 
			{
				return MatchGoalSequence(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first TypeDotMarker argument must match MatchGoalArgs, which expects (IdMarker
		/// SSCalendarWidgetsName). Label 32 passes the remaining arguments to MatchSingleGoal. The
		/// accepted head is (TypeDotMarker (IdMarker SSCalendarWidgetsName) (IdMarker SSYearName)).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( !(((object) exp) == (System.Object) (Compound.nil)) ) 
			{
				return MatchGoalArgs(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) (this), 32, new System.Object[]{ exp.cdr, env, globals}));
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly one remaining argument and matches it with MatchGoalBody. An empty rest
		/// fails, and so does an extra argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( !(((object) exp) == (System.Object) (Compound.nil) || !((object) exp.cdr == (System.Object) (Compound.nil))) ) 
			{
				return MatchGoalBody(exp.car, cframe, env, globals);
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts an IdMarker form and sends its arguments to MatchEndMarker.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( (null) != (exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) ) 
			{
				return MatchEndMarker(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts only the one-element list (SSYearName) and returns the frame unchanged. Any
		/// other list yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( !(((object) exp) == (System.Object) (Compound.nil) || !((object) exp.cdr == (System.Object) (Compound.nil)) || !exp.car.equalp(SexpressionAtomTable.SSYearName)) ) 
			{
				return cframe;
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts an IdMarker form whose arguments MatchEndMarkerOther then checks for being
		/// exactly (SSCalendarWidgetsName).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( (null) != (exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) ) 
			{
				return MatchEndMarkerOther(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same one-element test as MatchEndMarker, but against SSCalendarWidgetsName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndMarkerOther(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( !(((object) exp) == (System.Object) (Compound.nil) || !((object) exp.cdr == (System.Object) (Compound.nil)) || !exp.car.equalp(SexpressionAtomTable.SSCalendarWidgetsName)) ) 
			{
				return cframe;
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Template for closureid 3, evaluated with the matched frame adjoined. It applies the
		/// VbObjectMarker value to (Type Name D . Props). D is the VbProp value applied to
		/// (CalendarDimensionsName N), and N is the NewMarker value applied to (T Integer3
		/// Integer4), where T is the TypeMarker value applied to (SizeTypeName). crossAppend
		/// splices Props, so Props = (p1 p2) gives (Type Name D p1 p2). UnsetCompound20 is built on
		/// first use and kept in SexpressionAtomTable for later calls.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildQueryResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			return env.lookupVariable(ParserSymbols.VbObjectMarker).apply(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.VbProp).apply(((Sexp) SexpressionAtomTable.CalendarDimensionsName).crossCons(env.lookupVariable(ParserSymbols.NewMarker).apply(env.lookupVariable(ParserSymbols.TypeMarker).apply((SexpressionAtomTable.UnsetCompound20 != null) ? SexpressionAtomTable.UnsetCompound20 : (SexpressionAtomTable.UnsetCompound20 = new Compound(SexpressionAtomTable.SizeTypeName, Compound.nil)), null, globals).crossCons(((Sexp) SexpressionAtomTable.Integer3).crossCons(((Sexp) SexpressionAtomTable.Integer4).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.Props).crossAppend(Compound.nil)))), null, globals);
		}
		
		/// <summary>
		/// Matcher for closureid 2, built like EvaluateConjunction. The head goes through
		/// EvaluateGoalHead2, which expects SSMonthName where closureid 3 expects SSYearName. The
		/// feature check runs at label 24, and label 30 binds Name and scans the rest with
		/// InterleaveAlternatives.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			environments.Frame aframe = environments.PairFrame.nil;
			if ( !(((object) exp) == (System.Object) (Compound.nil)) ) 
			{
				return EvaluateGoalHead2(exp.car, aframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) (this), 24, new System.Object[]{ env, globals})).flatmap(new GenericInternalFunction((DelayedCallInterface) (this), 30, new System.Object[]{ exp.cdr, env, globals}));
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds Name to the first remaining argument. It then passes the rest to
		/// InterleaveAlternatives as both the segment start and the scan position. Empty input
		/// fails. InterleaveAlternatives takes env before cframe, unlike InterleaveAlternatives3,
		/// so the argument order here must follow that signature.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternativeFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( !(((object) exp) == (System.Object) (Compound.nil)) ) 
			{
				cframe = cframe.addBinding(new environments.Binding(ParserSymbols.Name, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
			return InterleaveAlternatives(exp, exp, env, cframe, globals);
		}
		
		/// <summary>
		/// Binds Props to the whole rest after Name, requiring that no element is a VbProp with
		/// NumberOfMonthsName or CalendarDimensionsName. contents starts as an empty segment at
		/// iseg, and setEnd moves its end forward after each accepted element. Example: a rest of
		/// (a b) with neither property gives Props covering (a b). A rest of (a (VbProp
		/// NumberOfMonthsName x)) fails on its second element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			Flowable result = null;
			
			// intermediary is the frame carrying Props and is what a success returns. inter
			// carries the frame through the TryGoalPair calls.
			environments.Frame intermediary = cframe;
			Flowable inter = cframe;
			SegmentAtom contents = new SegmentAtom(iseg, exp);
			intermediary = intermediary.addBinding(new environments.Binding(ParserSymbols.Props, contents));
			while ((((object) exp) != (System.Object) (Compound.nil)))
			{
				// CheckAtEndOfList succeeds only on an empty rest. When it succeeds, the frame is
				// returned interleaved with a label 28 promise that resumes the scan at this
				// position.
				if ( ((object) (result = CheckAtEndOfList(exp, intermediary, env, globals)) != (System.Object) (evaluator.streams.KStream.theEmptyStream)) ) 
				{
					return result.interleave(new GenericPromise((DelayedCallInterface) (this), 28, new System.Object[]{ exp, iseg, cframe, env, globals}));
				}
				
				// TryGoalPair returns the frame unchanged when exp.car is acceptable. It returns
				// theEmptyStream when exp.car is one of the excluded properties, which fails the
				// whole rule.
				if ( ((object) (inter = TryGoalPair(exp.car, (environments.Frame) inter, env, globals)) != (System.Object) (evaluator.streams.KStream.theEmptyStream)) ) 
				{
					exp = exp.cdr;
					// A single frame is unwrapped and the loop goes on. A stream with several
					// frames instead continues the scan for each frame through label 29, at the
					// advanced position.
					if ( inter.isSingletonStream() ) 
					{
						inter = (environments.Frame) inter.getHead();
					}
					else
					{
						return inter.flatmap(new GenericInternalFunction((DelayedCallInterface) (this), 29, new System.Object[]{ exp, iseg, globals}));
					}
				}
				else
				{
					return evaluator.streams.KStream.theEmptyStream;
				}
				contents.setEnd(exp);
			}
			// Reached once every element has been accepted and exp is nil, so the frame holding
			// Props is returned. If nothing follows Name, the loop is skipped and Props is an
			// empty segment.
			return CheckAtEndOfList(exp, intermediary, env, globals);
		}
		
		/// <summary>
		/// A negative test on one element. It rejects the element if it matches the NumberOfMonths
		/// VbProp pattern (MatchFunctorValue) or the CalendarDimensions pattern (MatchFunctorGoal),
		/// and otherwise returns the input frame. Any bindings made by those sub-matches are
		/// discarded.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryGoalPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( ((object) MatchFunctorValue(exp, cframe, env, globals) != (System.Object) (evaluator.streams.KStream.theEmptyStream)) ) 
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
			
			if ( ((object) MatchFunctorGoal(exp, cframe, env, globals) != (System.Object) (evaluator.streams.KStream.theEmptyStream)) ) 
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Returns the frame when exp is nil and theEmptyStream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAtEndOfList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( ((object) exp == (System.Object) (Compound.nil)) ) 
			{
				return cframe;
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts a VbProp form and sends its arguments to MatchGoalSimple.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( (null) != (exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) ) 
			{
				return MatchGoalSimple(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first argument must be CalendarDimensionsName. The rest is then matched against
		/// Args: it is compared with the existing value when Args is already bound in cframe, and
		/// bound fresh when it is not.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalSimple(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( (((object) exp) != (System.Object) (Compound.nil)) && exp.car.equalp(SexpressionAtomTable.CalendarDimensionsName) ) 
			{
				exp = exp.cdr;
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
			
			// getValue returning null is taken to mean that Args has no binding in this frame.
			if ( ((object) cframe.getValue(ParserSymbols.Args) != (System.Object) (null))) 
			{
				return MatchSegmentPrefix(exp, cframe, env, globals);
			}
			else
			{
				return CollectSegmentGoals(exp, exp, cframe, env, globals);
			}
		}
		
		/// <summary>
		/// Binds Args to a segment of exp that starts at iseg and tries to end it at successive
		/// positions. CheckEmptyList accepts only when nothing remains, so the segment that
		/// succeeds runs to the end of the list. An accepted position is interleaved with a label
		/// 26 promise that retries one element further on, starting from intermediary, the frame
		/// without Args.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSegmentGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			environments.Frame intermediary = cframe;
			Flowable result = null;
			SegmentAtom contents = new SegmentAtom(iseg, exp);
			// From here cframe has Args bound to contents, which starts as an empty segment at
			// iseg.
			cframe = cframe.addBinding(new environments.Binding(ParserSymbols.Args, contents));
			
			while ((((object) exp) != (System.Object) (Compound.nil)))
			{
				if ( ((object) (result = CheckEmptyList(exp, cframe, env, globals)) != (System.Object) (evaluator.streams.KStream.theEmptyStream)) ) 
				{
					return result.interleave(new GenericPromise((DelayedCallInterface) (this), 26, new System.Object[]{ exp, iseg, intermediary, env, globals}));
				}
				exp = exp.cdr;
				contents.setEnd(exp);
			}
			
			// Reached with exp at nil, so Args spans the whole list from iseg. Example: (x y)
			// gives Args = (x y), and () gives an empty Args.
			return CheckEmptyList(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Used when Args is already bound. It walks the bound segment from start to end and
		/// requires exp to hold equalp elements in the same order, then requires exp to be used up.
		/// Example: with Args = (a b), the list (a b) matches. (a) fails by running out, (a c)
		/// fails on equalp, and (a b c) fails in CheckEmptyTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			Compound start = null;
			Compound end = null;
			
			// The Args value must be a SegmentAtom. Any other value throws an exception here
			// instead of yielding theEmptyStream.
			Sexp segBound = cframe.getBinding(ParserSymbols.Args).firstValue();
			if ((segBound is SegmentAtom)) 
			{
				SegmentAtom bindingSeg = (SegmentAtom) segBound;
				start = bindingSeg.getStart();
				end = bindingSeg.getEnd();
			}
			else
			{
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			
			// The walk stops when start reaches the segment's end reference, compared by identity,
			// which need not be nil.
			while (((object) start != (System.Object) (end)))
			{
				if ( ((object) exp != (System.Object) (Compound.nil)) ) 
				{
					if ( !exp.car.equalp(start.car) ) 
					{
						return evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					return evaluator.streams.KStream.theEmptyStream;
				}
				start = start.cdr;
				exp = exp.cdr;
			}
			
			return CheckEmptyTail(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts only when exp is nil and returns the frame as the single solution.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( ((object) exp == (System.Object) (Compound.nil)) ) 
			{
				return cframe;
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same test as CheckEmptyTail, used by the end-position scan in CollectSegmentGoals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( ((object) exp == (System.Object) (Compound.nil)) ) 
			{
				return cframe;
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts a VbProp form and sends its arguments to MatchGoalChecked.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( (null) != (exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) ) 
			{
				return MatchGoalChecked(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same as MatchGoalSimple, except that the first argument must be NumberOfMonthsName and
		/// the rest is matched against Argprop instead of Args.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalChecked(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( (((object) exp) != (System.Object) (Compound.nil)) && exp.car.equalp(SexpressionAtomTable.NumberOfMonthsName) ) 
			{
				exp = exp.cdr;
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
			
			// A non-null Argprop value means the rest must repeat that earlier segment exactly.
			if ( ((object) cframe.getValue(ParserSymbols.Argprop) != (System.Object) (null))) 
			{
				return MatchSegmentPrefix2(exp, cframe, env, globals);
			}
			else
			{
				return CollectSegmentGoals2(exp, exp, cframe, env, globals);
			}
		}
		
		/// <summary>
		/// Same as CollectSegmentGoals, but it binds Argprop and its retry promise uses label 25.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSegmentGoals2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			environments.Frame intermediary = cframe;
			Flowable result = null;
			SegmentAtom contents = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new environments.Binding(ParserSymbols.Argprop, contents));
			
			while ((((object) exp) != (System.Object) (Compound.nil)))
			{
				if ( ((object) (result = CheckEmptyList2(exp, cframe, env, globals)) != (System.Object) (evaluator.streams.KStream.theEmptyStream)) ) 
				{
					return result.interleave(new GenericPromise((DelayedCallInterface) (this), 25, new System.Object[]{ exp, iseg, intermediary, env, globals}));
				}
				exp = exp.cdr;
				contents.setEnd(exp);
			}
			
			return CheckEmptyList2(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Compares exp with the bound Argprop segment under the same rules as MatchSegmentPrefix,
		/// including the exception when the value is not a SegmentAtom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentPrefix2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			Compound start = null;
			Compound end = null;
			
			Sexp segBound = cframe.getBinding(ParserSymbols.Argprop).firstValue();
			if ((segBound is SegmentAtom)) 
			{
				SegmentAtom bindingSeg = (SegmentAtom) segBound;
				start = bindingSeg.getStart();
				end = bindingSeg.getEnd();
			}
			else
			{
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			
			while (((object) start != (System.Object) (end)))
			{
				if ( ((object) exp != (System.Object) (Compound.nil)) ) 
				{
					if ( !exp.car.equalp(start.car) ) 
					{
						return evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					return evaluator.streams.KStream.theEmptyStream;
				}
				start = start.cdr;
				exp = exp.cdr;
			}
			
			return CheckEmptyTail2(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts only an empty remaining list and returns the frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyTail2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( ((object) exp == (System.Object) (Compound.nil)) ) 
			{
				return cframe;
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts only an empty remaining list and returns the frame. Used by the scan in
		/// CollectSegmentGoals2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyList2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( ((object) exp == (System.Object) (Compound.nil)) ) 
			{
				return cframe;
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Feature check for closureid 2, run from label 24. It makes the same IsFeatureOn call on
		/// SwFeatureCalendarWidgets as ExecuteQueryEnv.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteQueryEnv2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			return matcher.MUtils.the_sexecuting(ParserSymbols.IsFeatureOn, env.lookupVariable(ParserSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(ParserSymbols.SwFeatureCalendarWidgets).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Head entry for closureid 2. It delegates to EvaluateGoalStep2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGoalHead2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			return EvaluateGoalStep2(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the head with MatchGoalFunctor2, and label 22 then binds Type to the full head
		/// form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGoalStep2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			Flowable result = null;
			
			result = MatchGoalFunctor2(exp, cframe, env, globals);
			
			return result.flatmap(new GenericInternalFunction((DelayedCallInterface) (this), 22, new System.Object[]{ exp, env, globals}));
		}
		
		/// <summary>
		/// Target of label 22. It binds Type to the head form after that form has matched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSexpBinding2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			cframe = cframe.addBinding(new environments.Binding(ParserSymbols.Type, exp));
			return cframe;
		}
		
		/// <summary>
		/// Accepts a TypeDotMarker form and sends its arguments to MatchGoalSequence2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalFunctor2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( (null) != (exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) ) 
			{
				return MatchGoalSequence2(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The accepted head is (TypeDotMarker (IdMarker SSCalendarWidgetsName) (IdMarker
		/// SSMonthName)). The first part is checked here and the second through label 21.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalSequence2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( !(((object) exp) == (System.Object) (Compound.nil)) ) 
			{
				return MatchGoalArgs2(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) (this), 21, new System.Object[]{ exp.cdr, env, globals}));
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly one argument after the first IdMarker form and matches it with
		/// MatchGoalBody2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleGoal2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( !(((object) exp) == (System.Object) (Compound.nil) || !((object) exp.cdr == (System.Object) (Compound.nil))) ) 
			{
				return MatchGoalBody2(exp.car, cframe, env, globals);
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts an IdMarker form and sends its arguments to MatchEndMarker2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalBody2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( (null) != (exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) ) 
			{
				return MatchEndMarker2(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts only the one-element list (SSMonthName).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndMarker2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( !(((object) exp) == (System.Object) (Compound.nil) || !((object) exp.cdr == (System.Object) (Compound.nil)) || !exp.car.equalp(SexpressionAtomTable.SSMonthName)) ) 
			{
				return cframe;
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts an IdMarker form whose arguments must be exactly (SSCalendarWidgetsName).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalArgs2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( (null) != (exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) ) 
			{
				return MatchEndMarkerOther2(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts only the one-element list (SSCalendarWidgetsName).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndMarkerOther2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( !(((object) exp) == (System.Object) (Compound.nil) || !((object) exp.cdr == (System.Object) (Compound.nil)) || !exp.car.equalp(SexpressionAtomTable.SSCalendarWidgetsName)) ) 
			{
				return cframe;
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Template for closureid 2. It applies VbObjectMarker to (Type Name P . Props), where P is
		/// the VbProp value applied to (NumberOfMonthsName Integer1); that argument list is cached
		/// in UnsetCompound18. Example: Props = (p1) gives (Type Name P p1), so the new property
		/// goes right after Name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildQueryResult2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			return env.lookupVariable(ParserSymbols.VbObjectMarker).apply(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.VbProp).apply((SexpressionAtomTable.UnsetCompound18 != null) ? SexpressionAtomTable.UnsetCompound18 : (SexpressionAtomTable.UnsetCompound18 = new Compound(SexpressionAtomTable.NumberOfMonthsName, new Compound(SexpressionAtomTable.Integer1, Compound.nil))), null, globals).crossCons(env.lookupVariable(ParserSymbols.Props).crossAppend(Compound.nil)))), null, globals);
		}
		
		/// <summary>
		/// Matcher for closureid 1. The head is the same SSMonthName form as for closureid 2, and
		/// the feature check runs at label 13. Label 19 then binds Name and scans the rest with
		/// InterleaveAlternatives2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternatives2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			environments.Frame aframe = environments.PairFrame.nil;
			if ( !(((object) exp) == (System.Object) (Compound.nil)) ) 
			{
				return EvaluateGoalHead3(exp.car, aframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) (this), 13, new System.Object[]{ env, globals})).flatmap(new GenericInternalFunction((DelayedCallInterface) (this), 19, new System.Object[]{ exp.cdr, env, globals}));
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds Name to the first remaining argument and starts InterleaveAlternatives2 on the
		/// rest. Empty input fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternativeFrame2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( !(((object) exp) == (System.Object) (Compound.nil)) ) 
			{
				cframe = cframe.addBinding(new environments.Binding(ParserSymbols.Name, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
			return InterleaveAlternatives2(exp, exp, env, cframe, globals);
		}
		
		/// <summary>
		/// Same scan as InterleaveAlternatives, but each element goes through TryGoalPair2. Props
		/// must therefore contain no VbProp with OrientationName or CalendarDimensionsName. Its
		/// resume labels are 17 for the promise and 18 for multi-frame continuation.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveAlternatives2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			Flowable result = null;
			
			environments.Frame intermediary = cframe;
			Flowable inter = cframe;
			SegmentAtom contents = new SegmentAtom(iseg, exp);
			intermediary = intermediary.addBinding(new environments.Binding(ParserSymbols.Props, contents));
			while ((((object) exp) != (System.Object) (Compound.nil)))
			{
				// Succeeds only once the rest is empty. A success is interleaved with the label 17
				// promise, which resumes at this position.
				if ( ((object) (result = CheckAtEndOfList2(exp, intermediary, env, globals)) != (System.Object) (evaluator.streams.KStream.theEmptyStream)) ) 
				{
					return result.interleave(new GenericPromise((DelayedCallInterface) (this), 17, new System.Object[]{ exp, iseg, cframe, env, globals}));
				}
				
				// A rejected element ends the rule with theEmptyStream. An accepted one moves the
				// scan forward.
				if ( ((object) (inter = TryGoalPair2(exp.car, (environments.Frame) inter, env, globals)) != (System.Object) (evaluator.streams.KStream.theEmptyStream)) ) 
				{
					exp = exp.cdr;
					if ( inter.isSingletonStream() ) 
					{
						inter = (environments.Frame) inter.getHead();
					}
					else
					{
						return inter.flatmap(new GenericInternalFunction((DelayedCallInterface) (this), 18, new System.Object[]{ exp, iseg, globals}));
					}
				}
				else
				{
					return evaluator.streams.KStream.theEmptyStream;
				}
				contents.setEnd(exp);
			}
			// With every element accepted, the frame holding Props covers the whole rest after
			// Name.
			return CheckAtEndOfList2(exp, intermediary, env, globals);
		}
		
		/// <summary>
		/// Rejects an element that matches the OrientationName VbProp pattern (MatchFunctorValue2)
		/// or the CalendarDimensionsName pattern (MatchFunctorGoal2). Otherwise it returns the
		/// frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryGoalPair2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( ((object) MatchFunctorValue2(exp, cframe, env, globals) != (System.Object) (evaluator.streams.KStream.theEmptyStream)) ) 
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
			
			if ( ((object) MatchFunctorGoal2(exp, cframe, env, globals) != (System.Object) (evaluator.streams.KStream.theEmptyStream)) ) 
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Returns the frame only when exp is nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAtEndOfList2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( ((object) exp == (System.Object) (Compound.nil)) ) 
			{
				return cframe;
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts a VbProp form and sends its arguments to MatchGoalSimple2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorGoal2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( (null) != (exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) ) 
			{
				return MatchGoalSimple2(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first argument must be CalendarDimensionsName. The rest is compared with Args when
		/// Args is bound, or bound to Args by CollectSegmentGoals3 when it is not.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalSimple2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( (((object) exp) != (System.Object) (Compound.nil)) && exp.car.equalp(SexpressionAtomTable.CalendarDimensionsName) ) 
			{
				exp = exp.cdr;
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
			
			if ( ((object) cframe.getValue(ParserSymbols.Args) != (System.Object) (null))) 
			{
				return MatchSegmentPrefix3(exp, cframe, env, globals);
			}
			else
			{
				return CollectSegmentGoals3(exp, exp, cframe, env, globals);
			}
		}
		
		/// <summary>
		/// Same as CollectSegmentGoals, but it uses CheckEmptyList3 and its retry promise uses
		/// label 15.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSegmentGoals3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			environments.Frame intermediary = cframe;
			Flowable result = null;
			SegmentAtom contents = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new environments.Binding(ParserSymbols.Args, contents));
			
			while ((((object) exp) != (System.Object) (Compound.nil)))
			{
				if ( ((object) (result = CheckEmptyList3(exp, cframe, env, globals)) != (System.Object) (evaluator.streams.KStream.theEmptyStream)) ) 
				{
					return result.interleave(new GenericPromise((DelayedCallInterface) (this), 15, new System.Object[]{ exp, iseg, intermediary, env, globals}));
				}
				exp = exp.cdr;
				contents.setEnd(exp);
			}
			
			return CheckEmptyList3(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Compares exp element by element with the bound Args segment and then requires exp to be
		/// used up. A value that is not a SegmentAtom throws.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentPrefix3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			Compound start = null;
			Compound end = null;
			
			Sexp segBound = cframe.getBinding(ParserSymbols.Args).firstValue();
			if ((segBound is SegmentAtom)) 
			{
				SegmentAtom bindingSeg = (SegmentAtom) segBound;
				start = bindingSeg.getStart();
				end = bindingSeg.getEnd();
			}
			else
			{
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			
			while (((object) start != (System.Object) (end)))
			{
				if ( ((object) exp != (System.Object) (Compound.nil)) ) 
				{
					if ( !exp.car.equalp(start.car) ) 
					{
						return evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					return evaluator.streams.KStream.theEmptyStream;
				}
				start = start.cdr;
				exp = exp.cdr;
			}
			
			return CheckEmptyTail3(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts only an empty remaining list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyTail3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( ((object) exp == (System.Object) (Compound.nil)) ) 
			{
				return cframe;
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts only an empty remaining list. Used by CollectSegmentGoals3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyList3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( ((object) exp == (System.Object) (Compound.nil)) ) 
			{
				return cframe;
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts a VbProp form and sends its arguments to MatchGoalChecked2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorValue2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( (null) != (exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) ) 
			{
				return MatchGoalChecked2(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first argument must be OrientationName. The rest is matched against Argprop: it is
		/// compared when Argprop is bound and collected when it is not.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalChecked2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( (((object) exp) != (System.Object) (Compound.nil)) && exp.car.equalp(SexpressionAtomTable.OrientationName) ) 
			{
				exp = exp.cdr;
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
			
			if ( ((object) cframe.getValue(ParserSymbols.Argprop) != (System.Object) (null))) 
			{
				return MatchSegmentPrefix4(exp, cframe, env, globals);
			}
			else
			{
				return CollectSegmentGoals4(exp, exp, cframe, env, globals);
			}
		}
		
		/// <summary>
		/// Same as CollectSegmentGoals2, but it binds Argprop through CheckEmptyList4 and its retry
		/// promise uses label 14.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSegmentGoals4(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			environments.Frame intermediary = cframe;
			Flowable result = null;
			SegmentAtom contents = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new environments.Binding(ParserSymbols.Argprop, contents));
			
			while ((((object) exp) != (System.Object) (Compound.nil)))
			{
				if ( ((object) (result = CheckEmptyList4(exp, cframe, env, globals)) != (System.Object) (evaluator.streams.KStream.theEmptyStream)) ) 
				{
					return result.interleave(new GenericPromise((DelayedCallInterface) (this), 14, new System.Object[]{ exp, iseg, intermediary, env, globals}));
				}
				exp = exp.cdr;
				contents.setEnd(exp);
			}
			
			return CheckEmptyList4(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Compares exp with the bound Argprop segment in order, then requires exp to be used up. A
		/// value that is not a SegmentAtom throws.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentPrefix4(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			Compound start = null;
			Compound end = null;
			
			Sexp segBound = cframe.getBinding(ParserSymbols.Argprop).firstValue();
			if ((segBound is SegmentAtom)) 
			{
				SegmentAtom bindingSeg = (SegmentAtom) segBound;
				start = bindingSeg.getStart();
				end = bindingSeg.getEnd();
			}
			else
			{
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			
			while (((object) start != (System.Object) (end)))
			{
				if ( ((object) exp != (System.Object) (Compound.nil)) ) 
				{
					if ( !exp.car.equalp(start.car) ) 
					{
						return evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					return evaluator.streams.KStream.theEmptyStream;
				}
				start = start.cdr;
				exp = exp.cdr;
			}
			
			return CheckEmptyTail4(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts only an empty remaining list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyTail4(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( ((object) exp == (System.Object) (Compound.nil)) ) 
			{
				return cframe;
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts only an empty remaining list. Used by CollectSegmentGoals4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyList4(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( ((object) exp == (System.Object) (Compound.nil)) ) 
			{
				return cframe;
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Feature check for closureid 1, run from label 13. It makes the same IsFeatureOn call on
		/// SwFeatureCalendarWidgets as the other checks.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteQueryEnv3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			return matcher.MUtils.the_sexecuting(ParserSymbols.IsFeatureOn, env.lookupVariable(ParserSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(ParserSymbols.SwFeatureCalendarWidgets).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Head entry for closureid 1. It delegates to EvaluateGoalStep3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGoalHead3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			return EvaluateGoalStep3(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the head with MatchGoalFunctor3, and label 11 then binds Type to the full head
		/// form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGoalStep3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			Flowable result = null;
			
			result = MatchGoalFunctor3(exp, cframe, env, globals);
			
			return result.flatmap(new GenericInternalFunction((DelayedCallInterface) (this), 11, new System.Object[]{ exp, env, globals}));
		}
		
		/// <summary>
		/// Target of label 11. It binds Type to the head form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSexpBinding3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			cframe = cframe.addBinding(new environments.Binding(ParserSymbols.Type, exp));
			return cframe;
		}
		
		/// <summary>
		/// Accepts a TypeDotMarker form and sends its arguments to MatchGoalSequence3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalFunctor3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( (null) != (exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) ) 
			{
				return MatchGoalSequence3(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Expects (IdMarker SSCalendarWidgetsName) first. Label 10 then requires exactly one
		/// further (IdMarker SSMonthName).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalSequence3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( !(((object) exp) == (System.Object) (Compound.nil)) ) 
			{
				return MatchGoalArgs3(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) (this), 10, new System.Object[]{ exp.cdr, env, globals}));
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly one remaining argument and matches it with MatchGoalBody3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleGoal3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( !(((object) exp) == (System.Object) (Compound.nil) || !((object) exp.cdr == (System.Object) (Compound.nil))) ) 
			{
				return MatchGoalBody3(exp.car, cframe, env, globals);
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts an IdMarker form and sends its arguments to MatchEndMarker3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalBody3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( (null) != (exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) ) 
			{
				return MatchEndMarker3(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts only the one-element list (SSMonthName).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndMarker3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( !(((object) exp) == (System.Object) (Compound.nil) || !((object) exp.cdr == (System.Object) (Compound.nil)) || !exp.car.equalp(SexpressionAtomTable.SSMonthName)) ) 
			{
				return cframe;
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts an IdMarker form whose arguments must be exactly (SSCalendarWidgetsName).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalArgs3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( (null) != (exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) ) 
			{
				return MatchEndMarkerOther3(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts only the one-element list (SSCalendarWidgetsName).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndMarkerOther3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( !(((object) exp) == (System.Object) (Compound.nil) || !((object) exp.cdr == (System.Object) (Compound.nil)) || !exp.car.equalp(SexpressionAtomTable.SSCalendarWidgetsName)) ) 
			{
				return cframe;
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Template for closureid 1. It applies VbObjectMarker to (Type Name . Props) followed by
		/// one new element O, the VbProp value applied to (OrientationName Integer0); that argument
		/// list is cached in UnsetCompound19. Props is crossAppended onto the one-element list
		/// holding O, so O comes last. Example: Props = (p1 p2) gives (Type Name p1 p2 O).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildQueryResult3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			return env.lookupVariable(ParserSymbols.VbObjectMarker).apply(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.Props).crossAppend(env.lookupVariable(ParserSymbols.VbProp).apply((SexpressionAtomTable.UnsetCompound19 != null) ? SexpressionAtomTable.UnsetCompound19 : (SexpressionAtomTable.UnsetCompound19 = new Compound(SexpressionAtomTable.OrientationName, new Compound(SexpressionAtomTable.Integer0, Compound.nil))), null, globals).crossCons(Compound.nil)))), null, globals);
		}
		
		/// <summary>
		/// Matcher for closureid 0. It uses the SSMonthName head with the feature check at label 3.
		/// Label 8 then splits the rest around a NumberOfMonths VbProp followed later by an
		/// Orientation VbProp, through BindAlternativeFrame3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternatives3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			environments.Frame aframe = environments.PairFrame.nil;
			if ( !(((object) exp) == (System.Object) (Compound.nil)) ) 
			{
				return EvaluateGoalHead4(exp.car, aframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) (this), 3, new System.Object[]{ env, globals})).flatmap(new GenericInternalFunction((DelayedCallInterface) (this), 8, new System.Object[]{ exp.cdr, env, globals}));
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds Name to the first remaining argument. It then starts InterleaveAlternatives3 with
		/// the rest as both segment start and position, passing cframe before env to fit that
		/// method's signature.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternativeFrame3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( !(((object) exp) == (System.Object) (Compound.nil)) ) 
			{
				cframe = cframe.addBinding(new environments.Binding(ParserSymbols.Name, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
			return InterleaveAlternatives3(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Looks for the NumberOfMonths VbProp and binds Props1 to the elements before it, growing
		/// the segment one element per iteration. At each position TryGoalPair3 tries to match the
		/// rest from there. The first non-empty result is interleaved with a label 7 promise that
		/// restarts one position later, so a later NumberOfMonths property can give another
		/// solution. Example: with rest (a M b O c), M the months property and O the orientation
		/// property, Props1 becomes (a).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveAlternatives3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			environments.Frame intermediary = cframe;
			Flowable result = null;
			SegmentAtom contents = new SegmentAtom(iseg, exp);
			// intermediary keeps the frame without Props1 so the label 7 restart can bind a fresh
			// segment. cframe carries the Props1 binding.
			cframe = cframe.addBinding(new environments.Binding(ParserSymbols.Props1, contents));
			
			while ((((object) exp) != (System.Object) (Compound.nil)))
			{
				// Unlike InterleaveAlternatives, the test here is a positive match on the rest
				// starting at exp, not a rejection of one element.
				if ( ((object) (result = TryGoalPair3(exp, cframe, env, globals)) != (System.Object) (evaluator.streams.KStream.theEmptyStream)) ) 
				{
					return result.interleave(new GenericPromise((DelayedCallInterface) (this), 7, new System.Object[]{ exp, iseg, intermediary, env, globals}));
				}
				exp = exp.cdr;
				contents.setEnd(exp);
			}
			
			// Here exp is nil, and TryGoalPair3 yields theEmptyStream on nil. A rest with no
			// NumberOfMonths VbProp therefore fails the rule.
			return TryGoalPair3(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The list at exp must start with a NumberOfMonths VbProp, matched by MatchGoalLead. On a
		/// match, label 6 passes the elements after it to CollectGoalSegment. A nil list yields
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryGoalPair3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( !(((object) exp) == (System.Object) (Compound.nil)) ) 
			{
				return MatchGoalLead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) (this), 6, new System.Object[]{ exp.cdr, env, globals}));
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Target of label 6. It starts the search for the Orientation VbProp, with the list after
		/// the months property as both segment start and position.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectGoalSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			return CollectGoalSegmentTail(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Props2 to the elements between the months property and the Orientation VbProp,
		/// using the same growing-segment search as InterleaveAlternatives3. Its retry promise uses
		/// label 5 and starts from intermediary. Continuing the earlier example, the rest (b O c)
		/// gives Props2 = (b).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectGoalSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			environments.Frame intermediary = cframe;
			Flowable result = null;
			SegmentAtom contents = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new environments.Binding(ParserSymbols.Props2, contents));
			
			while ((((object) exp) != (System.Object) (Compound.nil)))
			{
				// CheckGoalTail tries to match the Orientation VbProp at the current position and,
				// if it matches, binds what follows.
				if ( ((object) (result = CheckGoalTail(exp, cframe, env, globals)) != (System.Object) (evaluator.streams.KStream.theEmptyStream)) ) 
				{
					return result.interleave(new GenericPromise((DelayedCallInterface) (this), 5, new System.Object[]{ exp, iseg, intermediary, env, globals}));
				}
				exp = exp.cdr;
				contents.setEnd(exp);
			}
			
			// With exp at nil, CheckGoalTail yields theEmptyStream, so a missing Orientation
			// VbProp fails this branch.
			return CheckGoalTail(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The list at exp must start with an Orientation VbProp, matched by MatchGoalOperand.
		/// Label 4 then binds the elements after it to Props3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckGoalTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( !(((object) exp) == (System.Object) (Compound.nil)) ) 
			{
				return MatchGoalOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) (this), 4, new System.Object[]{ exp.cdr, env, globals}));
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Target of label 4. It binds Props3 to everything after the Orientation VbProp; in the
		/// earlier example that is (c).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			return BindGoalSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Props3 to a segment from exp to Compound.nil. An empty exp gives an empty Props3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoalSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			return cframe = cframe.addBinding(new environments.Binding(ParserSymbols.Props3, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Accepts a VbProp form and sends its arguments to MatchGoalPrefix.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( (null) != (exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) ) 
			{
				return MatchGoalPrefix(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires the arguments to be OrientationName followed by a value. It binds Orientation
		/// to that value and Ori to any arguments after it. A property with nothing after
		/// OrientationName fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( (((object) exp) != (System.Object) (Compound.nil)) && exp.car.equalp(SexpressionAtomTable.OrientationName) ) 
			{
				exp = exp.cdr;
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
			
			if ( ((object) exp != (System.Object) (Compound.nil)) ) 
			{
				cframe = cframe.addBinding(new environments.Binding(ParserSymbols.Orientation, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
			return BindGoalPrefixSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Ori to the segment from exp to the end of the VbProp arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoalPrefixSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			return cframe = cframe.addBinding(new environments.Binding(ParserSymbols.Ori, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Accepts a VbProp form and sends its arguments to MatchGoalLeadArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalLead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( (null) != (exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) ) 
			{
				return MatchGoalLeadArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires the arguments to be NumberOfMonthsName followed by a value. It binds Months to
		/// that value and Nm to any arguments after it. DefineAndRunQuery later reads Months.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalLeadArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( (((object) exp) != (System.Object) (Compound.nil)) && exp.car.equalp(SexpressionAtomTable.NumberOfMonthsName) ) 
			{
				exp = exp.cdr;
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
			
			if ( ((object) exp != (System.Object) (Compound.nil)) ) 
			{
				cframe = cframe.addBinding(new environments.Binding(ParserSymbols.Months, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
			return BindLeadSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Nm to the segment from exp to the end of the VbProp arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeadSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			return cframe = cframe.addBinding(new environments.Binding(ParserSymbols.Nm, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Feature check for closureid 0, run from label 3. It makes the same IsFeatureOn call as
		/// the other checks.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteQueryEnv4(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			return matcher.MUtils.the_sexecuting(ParserSymbols.IsFeatureOn, env.lookupVariable(ParserSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(ParserSymbols.SwFeatureCalendarWidgets).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Head entry for closureid 0. It delegates to EvaluateGoalStep4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGoalHead4(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			return EvaluateGoalStep4(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the head with MatchGoalFunctor4, and label 1 then binds Type to the full head
		/// form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGoalStep4(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			Flowable result = null;
			
			result = MatchGoalFunctor4(exp, cframe, env, globals);
			
			return result.flatmap(new GenericInternalFunction((DelayedCallInterface) (this), 1, new System.Object[]{ exp, env, globals}));
		}
		
		/// <summary>
		/// Target of label 1. It binds Type to the head form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSexpBinding4(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			cframe = cframe.addBinding(new environments.Binding(ParserSymbols.Type, exp));
			return cframe;
		}
		
		/// <summary>
		/// Accepts a TypeDotMarker form and sends its arguments to MatchGoalSequence4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalFunctor4(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( (null) != (exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) ) 
			{
				return MatchGoalSequence4(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Expects (IdMarker SSCalendarWidgetsName) first. Label 0 then requires exactly one
		/// further (IdMarker SSMonthName).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalSequence4(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( !(((object) exp) == (System.Object) (Compound.nil)) ) 
			{
				return MatchGoalArgs4(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) (this), 0, new System.Object[]{ exp.cdr, env, globals}));
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly one remaining argument and matches it with MatchGoalBody4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleGoal4(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( !(((object) exp) == (System.Object) (Compound.nil) || !((object) exp.cdr == (System.Object) (Compound.nil))) ) 
			{
				return MatchGoalBody4(exp.car, cframe, env, globals);
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts an IdMarker form and sends its arguments to MatchEndMarker4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalBody4(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( (null) != (exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) ) 
			{
				return MatchEndMarker4(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts only the one-element list (SSMonthName).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndMarker4(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( !(((object) exp) == (System.Object) (Compound.nil) || !((object) exp.cdr == (System.Object) (Compound.nil)) || !exp.car.equalp(SexpressionAtomTable.SSMonthName)) ) 
			{
				return cframe;
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts an IdMarker form whose arguments must be exactly (SSCalendarWidgetsName).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalArgs4(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( (null) != (exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) ) 
			{
				return MatchEndMarkerOther4(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts only the one-element list (SSCalendarWidgetsName).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndMarkerOther4(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			if ( !(((object) exp) == (System.Object) (Compound.nil) || !((object) exp.cdr == (System.Object) (Compound.nil)) || !exp.car.equalp(SexpressionAtomTable.SSCalendarWidgetsName)) ) 
			{
				return cframe;
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Template for closureid 0. It builds a CalendarDimensions VbProp from Months and
		/// Orientation, defines it in env under CalendarDimensions and forces all its solutions. It
		/// then applies VbObjectMarker to Type, Name and CalendarDimensions, followed by Props1,
		/// Props2 and Props3. The matched NumberOfMonths and Orientation properties are not copied,
		/// so the new property replaces them, placed right after Name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAndRunQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			// nenv refers to the same environment object as env. The definition made through nenv
			// is therefore what the lookup of CalendarDimensions on the return line finds.
			environments.Environment nenv = env;
			SymbolAtom m = ParserSymbols.CalendarDimensions;
			// IsEqual applied to (Orientation Integer1) decides the argument order inside the
			// NewMarker form. A head other than Globals.FALSE gives (T Integer1 Months), and FALSE
			// gives (T Months Integer1), where T is the TypeMarker value applied to the cached
			// (SizeTypeName). Example: with Months bound to m and the test true, the NewMarker
			// value is applied to (T Integer1 m).
			Flowable eval = (((object) env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.Orientation).crossCons(((Sexp) SexpressionAtomTable.Integer1).crossCons(Compound.nil)), null, globals).getHead() != (System.Object) evaluator.Globals.FALSE) ? ((evaluator.streams.Flowable) env.lookupVariable(ParserSymbols.VbProp).apply(((Sexp) SexpressionAtomTable.CalendarDimensionsName).crossCons(env.lookupVariable(ParserSymbols.NewMarker).apply(env.lookupVariable(ParserSymbols.TypeMarker).apply((SexpressionAtomTable.UnsetCompound20 != null) ? SexpressionAtomTable.UnsetCompound20 : (SexpressionAtomTable.UnsetCompound20 = new Compound(SexpressionAtomTable.SizeTypeName, Compound.nil)), null, globals).crossCons(((Sexp) SexpressionAtomTable.Integer1).crossCons(env.lookupVariable(ParserSymbols.Months).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals)) : ((evaluator.streams.Flowable) env.lookupVariable(ParserSymbols.VbProp).apply(((Sexp) SexpressionAtomTable.CalendarDimensionsName).crossCons(env.lookupVariable(ParserSymbols.NewMarker).apply(env.lookupVariable(ParserSymbols.TypeMarker).apply((SexpressionAtomTable.UnsetCompound20 != null) ? SexpressionAtomTable.UnsetCompound20 : (SexpressionAtomTable.UnsetCompound20 = new Compound(SexpressionAtomTable.SizeTypeName, Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.Months).crossCons(((Sexp) SexpressionAtomTable.Integer1).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals)));
			((Sexp) nenv.defineVariable(m, eval)).forceAllSolutions();
			// This lookup depends on the definition just above having run first. The nested
			// crossAppend calls splice Props1, Props2 and Props3 in that order, so elements keep
			// their original relative positions.
			return env.lookupVariable(ParserSymbols.VbObjectMarker).apply(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.CalendarDimensions).crossCons(env.lookupVariable(ParserSymbols.Props1).crossAppend(env.lookupVariable(ParserSymbols.Props2).crossAppend(env.lookupVariable(ParserSymbols.Props3).crossAppend(Compound.nil)))))), null, globals);
		}
		
		/// <summary>
		/// Continuation dispatcher. Each GenericInternalFunction or GenericPromise built in this
		/// class carries a label and a state array, and the runtime calls back here with them; for
		/// flatmap continuations arg is the current stream element. Each case's casts must agree
		/// with the array built where that label is created. Cases that return early skip the final
		/// return of rez.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			 
			Flowable rez = null;
			
			switch (label) 
			{
				
				
				// Used by apply for closureid 3 when every frame is wanted. It takes the frame
				// from arg's head and adjoins it to this closure's own env field, not to an
				// environment from state, then evaluates BuildQueryResult.
				// InternalFunction.addjoinresult is a static field that each such case overwrites.
				case 39:  
				{
					environments.Frame aFrame = (environments.Frame) arg.getHead();
					evaluator.streams.InternalFunction.addjoinresult = env.adjoin(aFrame);
					rez = this.BuildQueryResult(evaluator.streams.InternalFunction.addjoinresult, (evaluator.Globals) state[0]);
					break;
				}
				
				
				case 38:  
				{
					// arg is a frame that has passed the head match and the feature check. state
					// holds the arguments after the head, plus env and globals.
					rez = this.MatchFirstSequenceGoal((Compound) state[0], (environments.Frame) arg, (environments.Environment) state[1], (evaluator.Globals) state[2]);
					break;
				}
				
				
				case 37:  
				{
					// arg is the frame after the NewMarker form matched. state[0] is the rest of
					// the VbProp arguments, which become Flag.
					rez = this.MatchRemainingGoals((Compound) state[0], (environments.Frame) arg, (environments.Environment) state[1], (evaluator.Globals) state[2]);
					break;
				}
				
				
				case 36:  
				{
					// arg is the frame after the TypeMarker form matched. state[0] holds the
					// NewMarker arguments after it, which must be exactly Integer3 and Integer4.
					rez = this.MatchPairOfAtoms((Compound) state[0], (environments.Frame) arg, (environments.Environment) state[1], (evaluator.Globals) state[2]);
					break;
				}
				
				
				case 35:  
				{
					// Feature check for closureid 3. It evaluates the IsFeatureOn call with the
					// candidate frame adjoined and keeps or drops the frame according to the
					// result.
					Flowable third = null;
					{
						environments.Frame aFrame = (environments.Frame) arg;
						third = this.ExecuteQueryEnv(((environments.Environment) state[0]).adjoin(aFrame), (evaluator.Globals) state[1]);
					}
					// The call produced nothing, so the frame is dropped.
					if ( ((object) third == (System.Object) (evaluator.streams.KStream.theEmptyStream)) ) 
					{
						rez = evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						// A single result is compared by reference with Globals.FALSE. Any other
						// value passes, and the frame itself is returned as the one solution.
						if ( third.isSingletonStream() ) 
						{
							if ( ((object) third != (System.Object) (evaluator.Globals.FALSE)) ) 
							{
								return arg;
							}
							rez = evaluator.streams.KStream.theEmptyStream;
						}
						else
						{
							// With several results, label 34 maps each non-FALSE result to the
							// same frame, so a frame can come out more than once.
							Flowable tmpThird = third;
							rez = tmpThird.flatmap(new GenericInternalFunction((DelayedCallInterface) (this), 34, new System.Object[]{ arg}));
							break;
						}
					}
					break;
				}
				
				
				// Second half of the multi-solution gate: a FALSE element drops the frame, and
				// anything else yields the stored frame.
				case 34:  
				{
					if ( ((object) arg != (System.Object) (evaluator.Globals.FALSE)) ) 
					{
						rez = (evaluator.streams.Flowable) state[0];
					}
					else
					{
						return evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				
				
				case 33:  
				{
					// Binds Type after the head's second IdMarker form has matched. state[0] is
					// the full head form.
					rez = this.AddSexpBinding((Sexp) state[0], (environments.Frame) arg, (environments.Environment) state[1], (evaluator.Globals) state[2]);
					break;
				}
				
				
				case 32:  
				{
					// arg is the frame after (IdMarker SSCalendarWidgetsName). state[0] is the
					// remaining head arguments, which must be the single (IdMarker SSYearName).
					rez = this.MatchSingleGoal((Compound) state[0], (environments.Frame) arg, (environments.Environment) state[1], (evaluator.Globals) state[2]);
					break;
				}
				
				
				// Same as label 39, but for closureid 2, building with BuildQueryResult2 in the
				// closure's env with the frame adjoined.
				case 31:  
				{
					environments.Frame aFrame = (environments.Frame) arg.getHead();
					evaluator.streams.InternalFunction.addjoinresult = env.adjoin(aFrame);
					rez = this.BuildQueryResult2(evaluator.streams.InternalFunction.addjoinresult, (evaluator.Globals) state[0]);
					break;
				}
				
				
				case 30:  
				{
					// Target after the closureid 2 feature check. state[0] holds the arguments
					// after the head, from which Name and Props are taken.
					rez = this.BindAlternativeFrame((Compound) state[0], (environments.Frame) arg, (environments.Environment) state[1], (evaluator.Globals) state[2]);
					break;
				}
				
				
				// Continues InterleaveAlternatives for each frame of a multi-frame TryGoalPair
				// result. The environment is the closure's env field, not one saved in state.
				case 29:  
				{
					rez = this.InterleaveAlternatives((Compound) state[0], (Compound) state[1], env, (environments.Frame) arg, (evaluator.Globals) state[2]);
					break;
				}
				
				
				// Body of the InterleaveAlternatives promise. It retests the saved element with
				// TryGoalPair against the saved frame, then continues from the next element
				// through label 27. Its state is the position, the segment start, the frame, env
				// and globals.
				case 28:  
				{
					rez = this.TryGoalPair(((Compound) state[0]).car, (environments.Frame) state[2], (environments.Environment) state[3], (evaluator.Globals) state[4]).flatmap(new GenericInternalFunction((DelayedCallInterface) (this), 27, new System.Object[]{ ((Compound) state[0]).cdr, (Compound) state[1], (evaluator.Globals) state[4]}));
					break;
				}
				
				
				case 27:  
				{
					// Continues the InterleaveAlternatives scan after label 28, with arg as the
					// frame TryGoalPair accepted.
					rez = this.InterleaveAlternatives((Compound) state[0], (Compound) state[1], env, (environments.Frame) arg, (evaluator.Globals) state[2]);
					break;
				}
				
				
				case 26:  
				{
					// Retry for CollectSegmentGoals one element past the saved position. It starts
					// from the frame saved before Args was bound, so the new segment is the only
					// Args binding.
					rez = this.CollectSegmentGoals(((Compound) state[0]).cdr, (Compound) state[1], (environments.Frame) state[2], (environments.Environment) state[3], (evaluator.Globals) state[4]);
					break;
				}
				
				
				case 25:  
				{
					// Retry for CollectSegmentGoals2 one element past the saved position, starting
					// from the frame saved before Argprop was bound.
					rez = this.CollectSegmentGoals2(((Compound) state[0]).cdr, (Compound) state[1], (environments.Frame) state[2], (environments.Environment) state[3], (evaluator.Globals) state[4]);
					break;
				}
				
				
				case 24:  
				{
					// Feature check for closureid 2. It follows the same rules as label 35, with
					// label 23 handling a result that has several elements.
					Flowable third = null;
					{
						environments.Frame aFrame = (environments.Frame) arg;
						third = this.ExecuteQueryEnv2(((environments.Environment) state[0]).adjoin(aFrame), (evaluator.Globals) state[1]);
					}
					// No result, so the frame is dropped.
					if ( ((object) third == (System.Object) (evaluator.streams.KStream.theEmptyStream)) ) 
					{
						rez = evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						// A single non-FALSE result keeps the frame. A single FALSE drops it.
						if ( third.isSingletonStream() ) 
						{
							if ( ((object) third != (System.Object) (evaluator.Globals.FALSE)) ) 
							{
								return arg;
							}
							rez = evaluator.streams.KStream.theEmptyStream;
						}
						else
						{
							Flowable tmpThird = third;
							// For several results, each non-FALSE element yields the frame through
							// label 23.
							rez = tmpThird.flatmap(new GenericInternalFunction((DelayedCallInterface) (this), 23, new System.Object[]{ arg}));
							break;
						}
					}
					break;
				}
				
				
				case 23:  
				{
					// Each non-FALSE element yields the saved frame. A FALSE element yields
					// nothing.
					if ( ((object) arg != (System.Object) (evaluator.Globals.FALSE)) ) 
					{
						rez = (evaluator.streams.Flowable) state[0];
					}
					else
					{
						return evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				
				
				case 22:  
				{
					// Binds Type once the closureid 2 head has matched.
					rez = this.AddSexpBinding2((Sexp) state[0], (environments.Frame) arg, (environments.Environment) state[1], (evaluator.Globals) state[2]);
					break;
				}
				
				
				case 21:  
				{
					// Matches the last head argument for closureid 2, which must be (IdMarker
					// SSMonthName).
					rez = this.MatchSingleGoal2((Compound) state[0], (environments.Frame) arg, (environments.Environment) state[1], (evaluator.Globals) state[2]);
					break;
				}
				
				
				// Same as label 39, but for closureid 1, building with BuildQueryResult3.
				case 20:  
				{
					environments.Frame aFrame = (environments.Frame) arg.getHead();
					evaluator.streams.InternalFunction.addjoinresult = env.adjoin(aFrame);
					rez = this.BuildQueryResult3(evaluator.streams.InternalFunction.addjoinresult, (evaluator.Globals) state[0]);
					break;
				}
				
				
				case 19:  
				{
					// Target after the closureid 1 feature check. It binds Name and scans the rest
					// with InterleaveAlternatives2.
					rez = this.BindAlternativeFrame2((Compound) state[0], (environments.Frame) arg, (environments.Environment) state[1], (evaluator.Globals) state[2]);
					break;
				}
				
				
				case 18:  
				{
					// Continues InterleaveAlternatives2 for each frame of a multi-frame
					// TryGoalPair2 result, using the closure's env field.
					rez = this.InterleaveAlternatives2((Compound) state[0], (Compound) state[1], env, (environments.Frame) arg, (evaluator.Globals) state[2]);
					break;
				}
				
				
				case 17:  
				{
					// Body of the InterleaveAlternatives2 promise. It retests the saved element
					// with TryGoalPair2, then continues from the next element through label 16.
					rez = this.TryGoalPair2(((Compound) state[0]).car, (environments.Frame) state[2], (environments.Environment) state[3], (evaluator.Globals) state[4]).flatmap(new GenericInternalFunction((DelayedCallInterface) (this), 16, new System.Object[]{ ((Compound) state[0]).cdr, (Compound) state[1], (evaluator.Globals) state[4]}));
					break;
				}
				
				
				case 16:  
				{
					// Continues the InterleaveAlternatives2 scan with arg as the accepted frame.
					rez = this.InterleaveAlternatives2((Compound) state[0], (Compound) state[1], env, (environments.Frame) arg, (evaluator.Globals) state[2]);
					break;
				}
				
				
				case 15:  
				{
					// Retry for CollectSegmentGoals3 one element further on, starting from the
					// frame without Args.
					rez = this.CollectSegmentGoals3(((Compound) state[0]).cdr, (Compound) state[1], (environments.Frame) state[2], (environments.Environment) state[3], (evaluator.Globals) state[4]);
					break;
				}
				
				
				case 14:  
				{
					// Retry for CollectSegmentGoals4 one element further on, starting from the
					// frame without Argprop.
					rez = this.CollectSegmentGoals4(((Compound) state[0]).cdr, (Compound) state[1], (environments.Frame) state[2], (environments.Environment) state[3], (evaluator.Globals) state[4]);
					break;
				}
				
				
				case 13:  
				{
					// Feature check for closureid 1. It follows the same rules as label 35, with
					// label 12 handling a result that has several elements.
					Flowable third = null;
					{
						environments.Frame aFrame = (environments.Frame) arg;
						third = this.ExecuteQueryEnv3(((environments.Environment) state[0]).adjoin(aFrame), (evaluator.Globals) state[1]);
					}
					// No result, so the frame is dropped.
					if ( ((object) third == (System.Object) (evaluator.streams.KStream.theEmptyStream)) ) 
					{
						rez = evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						// A single result keeps the frame unless it is Globals.FALSE.
						if ( third.isSingletonStream() ) 
						{
							if ( ((object) third != (System.Object) (evaluator.Globals.FALSE)) ) 
							{
								return arg;
							}
							rez = evaluator.streams.KStream.theEmptyStream;
						}
						else
						{
							Flowable tmpThird = third;
							// For several results, each non-FALSE element yields the frame through
							// label 12.
							rez = tmpThird.flatmap(new GenericInternalFunction((DelayedCallInterface) (this), 12, new System.Object[]{ arg}));
							break;
						}
					}
					break;
				}
				
				
				case 12:  
				{
					// Yields the saved frame for a non-FALSE element and nothing for FALSE.
					if ( ((object) arg != (System.Object) (evaluator.Globals.FALSE)) ) 
					{
						rez = (evaluator.streams.Flowable) state[0];
					}
					else
					{
						return evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				
				
				case 11:  
				{
					// Binds Type once the closureid 1 head has matched.
					rez = this.AddSexpBinding3((Sexp) state[0], (environments.Frame) arg, (environments.Environment) state[1], (evaluator.Globals) state[2]);
					break;
				}
				
				
				case 10:  
				{
					// Matches the last head argument for closureid 1, which must be (IdMarker
					// SSMonthName).
					rez = this.MatchSingleGoal3((Compound) state[0], (environments.Frame) arg, (environments.Environment) state[1], (evaluator.Globals) state[2]);
					break;
				}
				
				
				// Used by apply for closureid 0 when every frame is wanted. It adjoins each frame
				// to the closure's env and runs DefineAndRunQuery, so the CalendarDimensions
				// definition is made in that adjoined environment.
				case 9:  
				{
					environments.Frame aFrame = (environments.Frame) arg.getHead();
					evaluator.streams.InternalFunction.addjoinresult = env.adjoin(aFrame);
					rez = this.DefineAndRunQuery(evaluator.streams.InternalFunction.addjoinresult, (evaluator.Globals) state[0]);
					break;
				}
				
				
				case 8:  
				{
					// Target after the closureid 0 feature check. It binds Name and starts the
					// Props1 search.
					rez = this.BindAlternativeFrame3((Compound) state[0], (environments.Frame) arg, (environments.Environment) state[1], (evaluator.Globals) state[2]);
					break;
				}
				
				
				case 7:  
				{
					// Body of the InterleaveAlternatives3 promise. It restarts the search one
					// element past the saved position, using the frame saved before Props1 was
					// bound.
					rez = this.InterleaveAlternatives3(((Compound) state[0]).cdr, (Compound) state[1], (environments.Frame) state[2], (environments.Environment) state[3], (evaluator.Globals) state[4]);
					break;
				}
				
				
				case 6:  
				{
					// arg is the frame after the NumberOfMonths VbProp matched. state[0] is the
					// list after that property, which is searched for the Orientation VbProp.
					rez = this.CollectGoalSegment((Compound) state[0], (environments.Frame) arg, (environments.Environment) state[1], (evaluator.Globals) state[2]);
					break;
				}
				
				
				case 5:  
				{
					// Body of the CollectGoalSegmentTail promise. It restarts one element further
					// on from the frame without Props2.
					rez = this.CollectGoalSegmentTail(((Compound) state[0]).cdr, (Compound) state[1], (environments.Frame) state[2], (environments.Environment) state[3], (evaluator.Globals) state[4]);
					break;
				}
				
				
				case 4:  
				{
					// arg is the frame after the Orientation VbProp matched. state[0] is
					// everything after it, which becomes Props3.
					rez = this.MatchGoalOperands((Compound) state[0], (environments.Frame) arg, (environments.Environment) state[1], (evaluator.Globals) state[2]);
					break;
				}
				
				
				case 3:  
				{
					// Feature check for closureid 0. It follows the same rules as label 35, with
					// label 2 handling a result that has several elements.
					Flowable third = null;
					{
						environments.Frame aFrame = (environments.Frame) arg;
						third = this.ExecuteQueryEnv4(((environments.Environment) state[0]).adjoin(aFrame), (evaluator.Globals) state[1]);
					}
					// No result, so the frame is dropped.
					if ( ((object) third == (System.Object) (evaluator.streams.KStream.theEmptyStream)) ) 
					{
						rez = evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						// A single result keeps the frame unless it is Globals.FALSE.
						if ( third.isSingletonStream() ) 
						{
							if ( ((object) third != (System.Object) (evaluator.Globals.FALSE)) ) 
							{
								return arg;
							}
							rez = evaluator.streams.KStream.theEmptyStream;
						}
						else
						{
							Flowable tmpThird = third;
							// For several results, each non-FALSE element yields the frame through
							// label 2.
							rez = tmpThird.flatmap(new GenericInternalFunction((DelayedCallInterface) (this), 2, new System.Object[]{ arg}));
							break;
						}
					}
					break;
				}
				
				
				case 2:  
				{
					// Yields the saved frame for a non-FALSE element and nothing for FALSE.
					if ( ((object) arg != (System.Object) (evaluator.Globals.FALSE)) ) 
					{
						rez = (evaluator.streams.Flowable) state[0];
					}
					else
					{
						return evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				
				
				case 1:  
				{
					// Binds Type once the closureid 0 head has matched.
					rez = this.AddSexpBinding4((Sexp) state[0], (environments.Frame) arg, (environments.Environment) state[1], (evaluator.Globals) state[2]);
					break;
				}
				
				
				case 0:  
				{
					// Matches the last head argument for closureid 0, which must be (IdMarker
					// SSMonthName).
					rez = this.MatchSingleGoal4((Compound) state[0], (environments.Frame) arg, (environments.Environment) state[1], (evaluator.Globals) state[2]);
					break;
				}
				
			}
			// The value set by whichever case ran.
			return rez;
		}
		
		
		/// <summary>
		/// Selects the pipeline in apply: 3, 2, 1 or 0. Any other value matches no case, so third
		/// and rez stay null and apply returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Passes env to ClosureAtom, whose env field apply and several continuation labels read.
		/// It records cid in closureid and does not keep globals.
		/// </summary>
		public GoalClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Runs the matcher chosen by closureid on args. exp acts both as a mode switch and as a
		/// fallback value. When exp is ParserSymbols.Callxoperator, every matching frame becomes a
		/// result through a flatmap continuation, and failure gives theEmptyStream. Otherwise only
		/// the head frame is used. On failure in that mode, a SymbolAtom exp is returned unchanged
		/// and any other exp throws OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable third = null;
			Flowable rez = null;
			
			switch (closureid) 
			{
				
				
				case 3:  
				// closureid 3: when the head matches and the element after Name is not already the
				// (Integer3 Integer4) dimensions VbProp, that property is inserted after Name.
				third = EvaluateConjunction(args, env, globals);
				if ( ((object) third != (System.Object) (evaluator.streams.KStream.theEmptyStream)) ) 
				{
					if ( !((object) exp == (System.Object) (ParserSymbols.Callxoperator)) ) 
					{
						// Only the first frame of the stream is read and built into a result.
						rez = BuildQueryResult(env.adjoin((environments.Frame) third.getHead()), globals);
						break;
					}
					else
					{
						Flowable tmpThird = third;
						rez = tmpThird.flatmap(new GenericInternalFunction((DelayedCallInterface) (this), 39, new System.Object[]{ globals}));
						break;
					}
				}
				break;
				
				
				case 2:  
				// closureid 2: adds a NumberOfMonths VbProp after Name when the rest has neither
				// that property nor a CalendarDimensions VbProp.
				third = EvaluateAlternatives(args, env, globals);
				if ( ((object) third != (System.Object) (evaluator.streams.KStream.theEmptyStream)) ) 
				{
					if ( !((object) exp == (System.Object) (ParserSymbols.Callxoperator)) ) 
					{
						// Only the first frame is built into a result.
						rez = BuildQueryResult2(env.adjoin((environments.Frame) third.getHead()), globals);
						break;
					}
					else
					{
						Flowable tmpThird = third;
						rez = tmpThird.flatmap(new GenericInternalFunction((DelayedCallInterface) (this), 31, new System.Object[]{ globals}));
						break;
					}
				}
				break;
				
				
				case 1:  
				// closureid 1: appends an Orientation VbProp when the rest has neither that
				// property nor a CalendarDimensions VbProp.
				third = EvaluateAlternatives2(args, env, globals);
				if ( ((object) third != (System.Object) (evaluator.streams.KStream.theEmptyStream)) ) 
				{
					if ( !((object) exp == (System.Object) (ParserSymbols.Callxoperator)) ) 
					{
						// Only the first frame is built into a result.
						rez = BuildQueryResult3(env.adjoin((environments.Frame) third.getHead()), globals);
						break;
					}
					else
					{
						Flowable tmpThird = third;
						rez = tmpThird.flatmap(new GenericInternalFunction((DelayedCallInterface) (this), 20, new System.Object[]{ globals}));
						break;
					}
				}
				break;
				
				
				case 0:  
				// closureid 0: replaces the NumberOfMonths and Orientation properties with one
				// CalendarDimensions VbProp built from their values.
				third = EvaluateAlternatives3(args, env, globals);
				if ( ((object) third != (System.Object) (evaluator.streams.KStream.theEmptyStream)) ) 
				{
					if ( !((object) exp == (System.Object) (ParserSymbols.Callxoperator)) ) 
					{
						// Only the first frame is used, and DefineAndRunQuery defines
						// CalendarDimensions in the adjoined environment.
						rez = DefineAndRunQuery(env.adjoin((environments.Frame) third.getHead()), globals);
						break;
					}
					else
					{
						Flowable tmpThird = third;
						rez = tmpThird.flatmap(new GenericInternalFunction((DelayedCallInterface) (this), 9, new System.Object[]{ globals}));
						break;
					}
				}
				break;
				
			}
			// Failure handling shared by all four cases, reached after the switch whenever the
			// matcher yields theEmptyStream.
			if ( ((object) third == (System.Object) (evaluator.streams.KStream.theEmptyStream)) ) 
			{
				if ( ((object) exp == (System.Object) (ParserSymbols.Callxoperator)) ) 
				{
					rez = evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if ( (exp is SymbolAtom) ) 
					{
						// In non-Callxoperator mode a failed match hands back the symbol that was
						// passed in.
						rez = exp;
					}
					else
					{
						// Any other exp that is not Callxoperator has no fallback value, so the
						// call throws.
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return rez;
		}
		
		/// <summary>
		/// Makes a closure with the same closureid bound to another environment. globals is passed
		/// as null, which the constructor does not store.
		/// </summary>
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new GoalClosure(this.closureid, env, null);
		}
	}
}
