/*
 * Implements five rule closures, selected by closureid, that match an argument list against sub
 * declaration shapes and build rewritten declaration forms. apply picks the matcher for the id and
 * binds the matched pieces into a Frame. It then either runs the body at once in the closure
 * environment extended with the first frame or, in CallXOperator mode, maps the body over every
 * frame through call. call is the continuation table: some labels resume a match after a sub-match
 * yields a frame, others run a body. Closure 3 binds one argument and returns a closure 4 whose
 * environment carries that argument as NewEventName. Bodies build output by looking up named
 * operators in the environment and applying them, forcing each define or set before later steps
 * read the variable.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot_By_Jousjotjd_mtq
{
	/// <summary>
	/// A closure whose behavior is fixed by closureid; the environment given to the constructor
	/// becomes the ClosureAtom env, which apply and call extend with matched frames through adjoin.
	/// </summary>
	[Serializable]
	public class RelationalQueryClosure : ClosureAtom
	{
		
		/// <summary>
		/// Values 0 to 4 select a matcher and body pair in apply; any other value matches no case,
		/// so apply leaves bound and result null and returns null without reaching the fallback.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored, so callers such as getcopy can pass null.
		/// </summary>
		public RelationalQueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Case 3 matcher: args must hold exactly one element, which is bound as NewEventName in a
		/// fresh frame. An empty list or a list of two or more yields the empty stream, which sends
		/// apply to its fallback.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// True only when exp is non-nil and its cdr is nil, that is, a one-element list; the
			// same test opens the case 0, 2 and 4 matchers.
			if ((!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!((exp.cdr) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
			{
				// The element is bound as it stands, with no check of its shape.
				cframe = cframe.addBinding(new Binding(SymbolRegistry.NewEventName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Case 3 body: returns a closure with id 4 over env, which apply has already extended with
		/// the NewEventName frame, so a later call of that closure can read NewEventName in
		/// DefineRuleVariables.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateRuleClosure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The only construction here with a fixed id; getcopy reuses the id of the closure it
			// copies.
			return new RelationalQueryClosure(4, env, globals);
		}

		/// <summary>
		/// Case 4 matcher: args must be one element, and that element goes through
		/// MatchGoalThenBind, which returns a stream of frames rather than a single frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgsAndBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!((exp.cdr) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
			{
				return MatchGoalThenBind(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Runs the structural match first, then for each frame it yields, call label 6 binds
		/// Allexp to exp as received here, the whole matched form rather than its argument list.
		/// exp is captured in the state array, and MatchFunctorArgs only reassigns its own copy of
		/// the parameter, so the original form is what gets bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalThenBind(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sresu0 = null;
			sresu0 = MatchFunctorArgs(exp, cframe, env, globals);
			return sresu0.flatmap(new GenericInternalFunction(this, 6, new object[] { exp, env, globals }));
		}

		/// <summary>
		/// Reached through call label 6 with a frame that already holds every other case 4 binding;
		/// RunRuleEvaluation later overwrites Allexp with a rebuilt form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoalResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Allexp, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
			return cframe;
		}

		/// <summary>
		/// Accepts exp only if WfeHelper recognises it as a VbSubDecl functor form; its non-null
		/// result replaces exp, and the argument list after the functor goes on to
		/// BindTwoArgsThenMatch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbSubDecl)) != null))
			{
				return BindTwoArgsThenMatch(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Walks a VbSubDecl argument list that must have exactly six elements: the first two
		/// become Modifiers and Type, the third is matched as a name string, and the last three go
		/// to BindThreeArgs through call label 5. Running out of elements at any step gives the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArgsThenMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Each performedJumpAssignment check tests whether the list is exhausted before the
			// next element is taken.
			bool performedJumpAssignment = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if ((!performedJumpAssignment))
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Modifiers, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			performedJumpAssignment = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if ((!performedJumpAssignment))
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Type, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			performedJumpAssignment = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if ((!performedJumpAssignment))
			{
				// MatchSubgoal may yield several frames; flatmap runs BindThreeArgs on the
				// remaining elements for each one, and the remainder travels in the state array
				// because only the frame is passed back to call.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable sresu0 = MatchSubgoal(exp.car, cframe, env, globals);
				return sresu0.flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires exactly three remaining elements, which become Args, Imps and Code in order; a
		/// longer or shorter tail yields the empty stream, so the whole VbSubDecl form must have
		/// six arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Args, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Imps, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Code, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches the name element, then call label 4 binds SubName to that element itself, so
		/// SubName keeps the whole string while CompName and EventName hold segments of its
		/// characters.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubgoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sresu1 = null;
			sresu1 = MatchStringAtom(exp, cframe, env, globals);
			return sresu1.flatmap(new GenericInternalFunction(this, 4, new object[] { exp, env, globals }));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSubgoalValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolRegistry.SubName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
			return cframe;
		}

		/// <summary>
		/// Only a StringAtom can match; any other atom or compound yields the empty stream. The
		/// string becomes a character list so the segment matchers can walk it one element at a
		/// time.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp is StringAtom))
			{
				return MatchCharList(((StringAtom)(exp)).toCharList(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Starts segment matching with the segment start and the scan position both at the head of
		/// the list, so CompName begins empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Searches for a split of the character list into CompName, one SeparatorChar and
		/// EventName. CompName is a SegmentAtom from iseg to exp. Each loop step tries to match a
		/// separator at exp followed by a valid rest, and otherwise widens the segment by one
		/// character. Writing s for SeparatorChar, a s b s c fails at the first s because its rest
		/// b s c holds an s. It succeeds at the second s with CompName a s b and EventName c.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// oldcframe lacks this CompName binding; the resumed search in label 3 starts from it
			// and binds a fresh SegmentAtom, so the two searches never share one widened segment.
			Frame oldcframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sresu2 = null;
			// The frame holds this same SegmentAtom object, so setEnd in the loop widens the
			// CompName already bound instead of adding a binding.
			SegmentAtom tempsegment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.CompName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(tempsegment))));
			while ((!((exp) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				bool performedJumpAssignment = (sresu2 = MatchSegmentTail(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if ((!performedJumpAssignment))
				{
					// On the first success, its frames are interleaved with a promise, label 3,
					// that resumes scanning just past this separator. In the a s b s c example the
					// resumed scan sees only c, finds no separator and adds nothing, so one split
					// results.
					return sresu2.interleave(new GenericPromise(this, 3, new object[] { exp, iseg, oldcframe, env, globals }));
				}
				// Advance past a character that did not start a valid split; after setEnd the
				// segment includes it.
				exp = exp.cdr;
				tempsegment.setEnd(exp);
			}
			// Reached only once exp is nil, where MatchSegmentTail yields the empty stream. A name
			// with no separator, or with none followed by a separator-free rest, therefore fails
			// the whole case 4 match.
			return MatchSegmentTail(exp, cframe, env, globals);
		}

		/// <summary>
		/// Succeeds only if the current character equals SeparatorChar; the separator is consumed
		/// and belongs to neither segment, and the rest starts with segment start and scan position
		/// together.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!exp.car.equalp(SymbolAtomTable.SeparatorChar)))))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchSegmentRest(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds EventName to a SegmentAtom over the rest and accepts it only if every remaining
		/// character differs from SeparatorChar. An empty rest, as for a name ending in the
		/// separator, succeeds at once with an empty EventName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sresu3 = null;
			// oldcframe threads the frame returned by each character check; the result returned at
			// the end is cframe, which carries the EventName binding.
			Frame oldcframe = cframe;
			SegmentAtom tempsegment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.EventName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(tempsegment))));
			while ((!((exp) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				// MatchEmptyCheck succeeds for any character other than SeparatorChar and fails on
				// the separator.
				bool performedJumpAssignment = (sresu3 = MatchEmptyCheck(exp.car, oldcframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if ((!performedJumpAssignment))
				{
					exp = exp.cdr;
					// A single-frame result lets the loop go on in place; a stream of several
					// frames is continued per frame through call label 2, which restarts
					// MatchSegmentRest at the advanced position.
					performedJumpAssignment = !sresu3.isSingletonStream();
					if ((!performedJumpAssignment))
					{
						oldcframe = ((Frame)(sresu3.getHead()));
					}
					else
					{
						return sresu3.flatmap(new GenericInternalFunction(this, 2, new object[] { exp, iseg, env, globals }));
					}
				}
				else
				{
					// A separator inside the rest: exp is still non-nil here, so MatchEndOfList
					// returns the empty stream and this split is rejected.
					return MatchEndOfList(exp, cframe, env, globals);
				}
				tempsegment.setEnd(exp);
			}
			// The whole rest was scanned without a separator, so this returns cframe.
			return MatchEndOfList(exp, cframe, env, globals);
		}

		/// <summary>
		/// Negates MatchConstantTrue: returns cframe when exp is not SeparatorChar and the empty
		/// stream when it is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyCheck(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((MatchConstantTrue(exp, cframe, env, globals)) == (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Succeeds with cframe only at the end of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds, returning cframe unchanged, only when exp is equalp to SeparatorChar.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConstantTrue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((!exp.equalp(SymbolAtomTable.SeparatorChar)))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Case 4 body. Its environment holds Modifiers, Type, SubName, CompName, EventName, Args,
		/// Imps, Code and Allexp from the match, plus NewEventName when the closure came from
		/// CreateRuleClosure. It may wrap Code in a guarded load call and rebuilds Allexp. It then
		/// sets FormLoadEventPresent and picks DefineRuleVariables or DefineRuleAlternative by the
		/// SwFeatureLoadToMethod feature.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunRuleEvaluation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sresu4 = null;
			// Asks the SwitchableFeatureManager whether SwFeatureLoadByHelper is on; any head
			// other than Globals.FALSE counts as on.
			bool sresu5 = MUtils.the_sexecuting(SymbolRegistry.IsFeatureOnQ, env.lookupVariable(SymbolRegistry.SwitchableFeatureManager)).apply(env.lookupVariable(SymbolRegistry.SwFeatureLoadByHelper).crossCons(((Flowable)(Compound.nil))), null, globals).getHead() != Globals.FALSE;
			if (sresu5)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable sresu6 = null;
				// The two branches differ only in the feature name and load method name: the
				// user-control pair when IsMigratingUsercontrolQ is true, the form pair otherwise.
				if (env.lookupVariable(SymbolRegistry.IsMigratingUsercontrolQ).getHead() != Globals.FALSE)
				{
					// Builds Seq(If(Not(helper call with This and the feature name), Seq(helper
					// call with This, the load method name, TRUE and Id of the cached load
					// argument, Code))). The matched Code thus runs after the load call, inside
					// the guarded branch; the Id argument list is built once into CachedLoadArgs
					// and reused.
					sresu6 = env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.If).apply(env.lookupVariable(SymbolRegistry.Not).apply(MUtils.the_sexecuting(SymbolRegistry.ScExtensionMethodCall, env.lookupVariable(SymbolRegistry.Helpers)).apply(((Sexp)(SymbolAtomTable.ExtensionMethodName)).crossCons(env.lookupVariable(SymbolRegistry.This).apply(((Compound)(Compound.nil)), null, globals).crossCons(((Sexp)(SymbolAtomTable.UserControlFeatureName)).crossCons(((Flowable)(Compound.nil))))), null, globals).crossCons(((Flowable)(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Seq).apply(MUtils.the_sexecuting(SymbolRegistry.ScExtensionMethodCall, env.lookupVariable(SymbolRegistry.Helpers)).apply(((Sexp)(SymbolAtomTable.ExtensionMethodName)).crossCons(env.lookupVariable(SymbolRegistry.This).apply(((Compound)(Compound.nil)), null, globals).crossCons(((Sexp)(SymbolAtomTable.UserControlLoadMethodName)).crossCons(((Sexp)(Globals.TRUE)).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply(((Compound)((!((SymbolAtomTable.CachedLoadArgs) == null)) ? SymbolAtomTable.CachedLoadArgs : SymbolAtomTable.CachedLoadArgs = new Compound(((Sexp)(SymbolAtomTable.LoadArgItem)), ((Compound)(Compound.nil))))), null, globals).crossCons(((Flowable)(Compound.nil))))))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Code).crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(((Flowable)(Compound.nil))), null, globals);
				}
				else
				{
					sresu6 = env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.If).apply(env.lookupVariable(SymbolRegistry.Not).apply(MUtils.the_sexecuting(SymbolRegistry.ScExtensionMethodCall, env.lookupVariable(SymbolRegistry.Helpers)).apply(((Sexp)(SymbolAtomTable.ExtensionMethodName)).crossCons(env.lookupVariable(SymbolRegistry.This).apply(((Compound)(Compound.nil)), null, globals).crossCons(((Sexp)(SymbolAtomTable.FormFeatureName)).crossCons(((Flowable)(Compound.nil))))), null, globals).crossCons(((Flowable)(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Seq).apply(MUtils.the_sexecuting(SymbolRegistry.ScExtensionMethodCall, env.lookupVariable(SymbolRegistry.Helpers)).apply(((Sexp)(SymbolAtomTable.ExtensionMethodName)).crossCons(env.lookupVariable(SymbolRegistry.This).apply(((Compound)(Compound.nil)), null, globals).crossCons(((Sexp)(SymbolAtomTable.FormLoadMethodName)).crossCons(((Sexp)(Globals.TRUE)).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply(((Compound)((!((SymbolAtomTable.CachedLoadArgs) == null)) ? SymbolAtomTable.CachedLoadArgs : SymbolAtomTable.CachedLoadArgs = new Compound(((Sexp)(SymbolAtomTable.LoadArgItem)), ((Compound)(Compound.nil))))), null, globals).crossCons(((Flowable)(Compound.nil))))))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Code).crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(((Flowable)(Compound.nil))), null, globals);
				}
				// Code is replaced before Allexp is rebuilt below, so both output paths see the
				// wrapped body.
				sresu4 = env.setVariable(SymbolRegistry.Code, sresu6);
			}
			else
			{
				// With the feature off, Code stays as matched and TRUE is the value forced below.
				sresu4 = Globals.TRUE;
			}
			// Forcing here puts the new Code in place before the next statement reads it.
			sresu4.forceAllSolutions();
			// Rebuilds Allexp as VbSubDecl over Modifiers, Type, SubName, Args, Imps and Code,
			// replacing the form bound by BindGoalResult; DefineRuleAlternative hands this rebuilt
			// form on.
			env.setVariable(SymbolRegistry.Allexp, env.lookupVariable(SymbolRegistry.VbSubDecl).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(env.lookupVariable(SymbolRegistry.Type).crossCons(env.lookupVariable(SymbolRegistry.SubName).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(env.lookupVariable(SymbolRegistry.Imps).crossCons(env.lookupVariable(SymbolRegistry.Code).crossCons(((Flowable)(Compound.nil)))))))), null, globals)).forceAllSolutions();
			// Marks FormLoadEventPresent TRUE for every successful case 4 body, whichever path
			// follows.
			env.setVariable(SymbolRegistry.FormLoadEventPresent, ((Flowable)(Globals.TRUE))).forceAllSolutions();
			// With SwFeatureLoadToMethod off, the whole declaration goes through the default
			// migration function; with it on, the sub is renamed and stripped of parameters.
			if (MUtils.the_sexecuting(SymbolRegistry.IsFeatureOnQ, env.lookupVariable(SymbolRegistry.SwitchableFeatureManager)).apply(env.lookupVariable(SymbolRegistry.SwFeatureLoadToMethod).crossCons(((Flowable)(Compound.nil))), null, globals).getHead() == Globals.FALSE)
			{
				return DefineRuleAlternative(env, globals);
			}
			else
			{
				return DefineRuleVariables(env, globals);
			}
		}

		/// <summary>
		/// Renames the matched sub and returns a new declaration, logging a behavior message
		/// outside user-control migration and, for user controls when C# output is off, registering
		/// a call to the renamed sub as post-InitializeComponent code.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineRuleVariables(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sresu9 = null;
			// sresu9 is the negation of IsMigratingUsercontrolQ as Globals.TRUE or Globals.FALSE,
			// so the log below runs only when not migrating a user control.
			sresu9 = env.lookupVariable(SymbolRegistry.IsMigratingUsercontrolQ).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sresu10 = null;
			if (sresu9.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// The EwiCode and EwiDetail argument list is built once into
				// SymbolAtomTable.CachedEwiArgsA and reused on later calls.
				sresu10 = env.lookupVariable(SymbolRegistry.LogDifferentBehaviorEwi).apply(((Compound)((!((SymbolAtomTable.CachedEwiArgsA) == null)) ? SymbolAtomTable.CachedEwiArgsA : SymbolAtomTable.CachedEwiArgsA = new Compound(((Sexp)(SymbolAtomTable.EwiCode)), new Compound(((Sexp)(SymbolAtomTable.EwiDetail)), ((Compound)(Compound.nil)))))), null, globals);
			}
			else
			{
				sresu10 = Globals.TRUE;
			}
			// Forcing runs the log call now, before the definitions below.
			sresu10.forceAllSolutions();
			// Comp is StringName applied to the CompName segment; CompName goes in through
			// crossAppend rather than crossCons.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sresu12 = env.defineVariable(SymbolRegistry.Comp, env.lookupVariable(SymbolRegistry.StringName).apply(env.lookupVariable(SymbolRegistry.CompName).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
			sresu12.forceAllSolutions();
			// FixedSubName is FixEventName applied to CurrentModuleName, the original SubName
			// string and NewEventName, in that order; the returned declaration and the
			// post-initialize call both use it.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sresu13 = env.defineVariable(SymbolRegistry.FixedSubName, env.lookupVariable(SymbolRegistry.FixEventName).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolRegistry.CurrentModuleName))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolRegistry.SubName))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolRegistry.NewEventName))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))))), null, globals));
			sresu13.forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sresu14 = null;
			// sresu14 negates GenerateCsharp.
			sresu14 = env.lookupVariable(SymbolRegistry.GenerateCsharp).getHead() != Globals.FALSE ? ((Flowable)(Globals.FALSE)) : ((Flowable)(Globals.TRUE));
			// sresu15 is true only when GenerateCsharp is false and IsMigratingUsercontrolQ is
			// true; GenerateCsharp TRUE gives FALSE whatever the control kind.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sresu15 = sresu14.getHead() == Globals.FALSE ? ((Flowable)(Globals.FALSE)) : env.lookupVariable(SymbolRegistry.IsMigratingUsercontrolQ);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sresu16 = null;
			if (sresu15.getHead() != Globals.FALSE)
			{
				// Registers Call(Id(FixedSubName)) through AddPostInitializeComponentCode.
				sresu16 = env.lookupVariable(SymbolRegistry.AddPostInitializeComponentCode).apply(env.lookupVariable(SymbolRegistry.CallKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.FixedSubName).crossCons(((Flowable)(Compound.nil))), null, globals).crossCons(((Flowable)(Compound.nil))), null, globals).crossCons(((Flowable)(Compound.nil))), null, globals);
			}
			else
			{
				sresu16 = Globals.TRUE;
			}
			sresu16.forceAllSolutions();
			// Args and Imps positions get Segment applied to an empty list, so the returned
			// declaration has no parameters; Modifiers, Type and the possibly wrapped Code carry
			// over under the new FixedSubName.
			return env.lookupVariable(SymbolRegistry.VbSubDecl).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(env.lookupVariable(SymbolRegistry.Type).crossCons(env.lookupVariable(SymbolRegistry.FixedSubName).crossCons(env.lookupVariable(SymbolRegistry.Segment).apply(((Compound)(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Segment).apply(((Compound)(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Code).crossCons(((Flowable)(Compound.nil)))))))), null, globals);
		}

		/// <summary>
		/// Passes the rebuilt Allexp to a migration function made by DefaultRubyEventMigrationFun
		/// and stores the outcome as ResultLoad, logging a behavior message first when not
		/// migrating a user control. Returns ResultLoad as it is, or wrapped by AddLoadAttribute
		/// when SwFeatureLoadByHelper is on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineRuleAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sresu17 = null;
			sresu17 = env.lookupVariable(SymbolRegistry.IsMigratingUsercontrolQ).getHead() != Globals.FALSE ? ((Flowable)(Globals.FALSE)) : ((Flowable)(Globals.TRUE));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sresu18 = null;
			if (sresu17.getHead() != Globals.FALSE)
			{
				// The log arguments are built once into SymbolAtomTable.CachedEwiArgsB and reused
				// on later calls.
				sresu18 = env.lookupVariable(SymbolRegistry.LogDifferentBehaviorEwi).apply(((Compound)((!((SymbolAtomTable.CachedEwiArgsB) == null)) ? SymbolAtomTable.CachedEwiArgsB : SymbolAtomTable.CachedEwiArgsB = new Compound(((Sexp)(SymbolAtomTable.EwiCode)), new Compound(((Sexp)(SymbolAtomTable.EwiCode)), ((Compound)(Compound.nil)))))), null, globals);
			}
			else
			{
				sresu18 = Globals.TRUE;
			}
			sresu18.forceAllSolutions();
			// DefaultRubyEventMigrationFun is applied twice: first to four configuration arguments
			// ending with RubyEventCorrectionJustChangeToDefaultWfcArguments, then the function it
			// returns is applied to Allexp.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sresu19 = env.defineVariable(SymbolRegistry.ResultLoad, env.lookupVariable(SymbolRegistry.DefaultRubyEventMigrationFun).apply(((Sexp)(SymbolAtomTable.DefaultMigrationArgA)).crossCons(((Sexp)(SymbolAtomTable.ListItemB)).crossCons(((Sexp)(SymbolAtomTable.DefaultMigrationArgC)).crossCons(env.lookupVariable(SymbolRegistry.RubyEventCorrectionJustChangeToDefaultWfcArguments).crossCons(((Flowable)(Compound.nil)))))), null, globals).apply(env.lookupVariable(SymbolRegistry.Allexp).crossCons(((Flowable)(Compound.nil))), null, globals));
			sresu19.forceAllSolutions();
			// The same SwFeatureLoadByHelper check that opened RunRuleEvaluation, asked again
			// here.
			if (MUtils.the_sexecuting(SymbolRegistry.IsFeatureOnQ, env.lookupVariable(SymbolRegistry.SwitchableFeatureManager)).apply(env.lookupVariable(SymbolRegistry.SwFeatureLoadByHelper).crossCons(((Flowable)(Compound.nil))), null, globals).getHead() == Globals.FALSE)
			{
				return env.lookupVariable(SymbolRegistry.ResultLoad);
			}
			else
			{
				return env.lookupVariable(SymbolRegistry.AddLoadAttribute).apply(env.lookupVariable(SymbolRegistry.ResultLoad).crossCons(((Flowable)(Compound.nil))), null, globals);
			}
		}

		/// <summary>
		/// Case 2 matcher: args must be one element, a VbSubDecl form with exactly seven arguments,
		/// which BindRuleClauseFields binds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!((exp.cdr) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
			{
				return MatchRuleClauseBody(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same VbSubDecl functor check as MatchFunctorArgs; only the argument list after the
		/// functor is passed on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleClauseBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbSubDecl)) != null))
			{
				return BindRuleClauseFields(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds the seven arguments in order as Modifiers, Type, MethodName, Args, Imps, Body and
		/// HandlesName; any other count yields the empty stream. BindLambdaFields does the same for
		/// case 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleClauseFields(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 7)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Modifiers, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Type, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.MethodName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Args, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Imps, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Body, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.HandlesName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Case 2 body. Defines Controlname from the component id of MethodName, rewrites Body and
		/// HandlesName, and returns Seq of ChangeRubyEventParamsToWfcEvents applied to two VbArg
		/// forms and the rebuilt seven-part VbSubDecl. It differs from ExecuteLambdaBody in the two
		/// rewrites and in using ListItemD rather than ListItemB for the second VbArg constructor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Controlname is GetComponentId applied to AmpId of MethodName.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sresu18 = env.defineVariable(SymbolRegistry.Controlname, env.lookupVariable(SymbolRegistry.GetComponentId).apply(env.lookupVariable(SymbolRegistry.AmpId).apply(env.lookupVariable(SymbolRegistry.MethodName).crossCons(((Flowable)(Compound.nil))), null, globals).crossCons(((Flowable)(Compound.nil))), null, globals));
			sresu18.forceAllSolutions();
			// Body becomes RubyEventFormUnloadClosingParameterCorrection applied to ListItemC,
			// Args and the old Body; it is forced before the rebuild below, which reads Body.
			env.setVariable(SymbolRegistry.Body, env.lookupVariable(SymbolRegistry.RubyEventFormUnloadClosingParameterCorrection).apply(((Sexp)(SymbolAtomTable.ListItemC)).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(env.lookupVariable(SymbolRegistry.Body).crossCons(((Flowable)(Compound.nil))))), null, globals)).forceAllSolutions();
			// The matched HandlesName is discarded and replaced with HandlesKeyword applied to the
			// cached HandlesArgItem list.
			env.setVariable(SymbolRegistry.HandlesName, env.lookupVariable(SymbolRegistry.HandlesKeyword).apply(((Compound)((!((SymbolAtomTable.CachedHandlesArgs) == null)) ? SymbolAtomTable.CachedHandlesArgs : SymbolAtomTable.CachedHandlesArgs = new Compound(((Sexp)(SymbolAtomTable.HandlesArgItem)), ((Compound)(Compound.nil))))), null, globals)).forceAllSolutions();
			// The first argument of ChangeRubyEventParamsToWfcEvents is a Segment of two VbArg
			// forms, each built from FALSE, a Constructor over a cached one-item list and a name;
			// the second is the declaration rebuilt from the updated variables.
			return env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.ChangeRubyEventParamsToWfcEvents).apply(env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.VbArg).apply(((Sexp)(Globals.FALSE)).crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply(((Compound)((!((SymbolAtomTable.CachedListA) == null)) ? SymbolAtomTable.CachedListA : SymbolAtomTable.CachedListA = new Compound(((Sexp)(SymbolAtomTable.ListItemA)), ((Compound)(Compound.nil))))), null, globals).crossCons(((Sexp)(SymbolAtomTable.NilOperand)).crossCons(((Flowable)(Compound.nil))))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.VbArg).apply(((Sexp)(Globals.FALSE)).crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply(((Compound)((!((SymbolAtomTable.CachedListD) == null)) ? SymbolAtomTable.CachedListD : SymbolAtomTable.CachedListD = new Compound(((Sexp)(SymbolAtomTable.ListItemD)), ((Compound)(Compound.nil))))), null, globals).crossCons(((Sexp)(SymbolAtomTable.ListItemC)).crossCons(((Flowable)(Compound.nil))))), null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.VbSubDecl).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(env.lookupVariable(SymbolRegistry.Type).crossCons(env.lookupVariable(SymbolRegistry.MethodName).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(env.lookupVariable(SymbolRegistry.Imps).crossCons(env.lookupVariable(SymbolRegistry.Body).crossCons(env.lookupVariable(SymbolRegistry.HandlesName).crossCons(((Flowable)(Compound.nil))))))))), null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(((Flowable)(Compound.nil))), null, globals);
		}

		/// <summary>
		/// Case 1 matcher: args must be exactly three elements, bound without shape checks as
		/// EventParamName, Args and Code; unlike the other matchers it does not expect one wrapped
		/// form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSimpleRule(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.EventParamName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Args, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Code, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Case 1 body: starts FinalCode as Code and applies up to two rewrites, each chosen by a
		/// Sch pattern test on Code's head. The try wrap comes first and the definition prefix
		/// second, so when both fire the result is Seq(DefList(...), Try(...)). Both tests read
		/// Code, not FinalCode, so the first rewrite cannot change whether the second fires.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSchemeBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sresu21 = env.defineVariable(SymbolRegistry.FinalCode, env.lookupVariable(SymbolRegistry.Code));
			sresu21.forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sresu22 = null;
			// CheckBindingExists is true when the Sch matcher finds an Assign form with exactly
			// two arguments whose first is Id of ListItemE.
			if ((CheckBindingExists(env, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				// Wraps FinalCode as Try(Seq(FinalCode), Catches(Finally(Seq(Assign(Dot(Id C, Id
				// E), NotEqual(Id E, ListItemG)))))); FinalCode goes into Seq through crossAppend,
				// unlike the other operands.
				sresu22 = env.setVariable(SymbolRegistry.FinalCode, env.lookupVariable(SymbolRegistry.Try).apply(env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.FinalCode).crossAppend(((Flowable)(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Catches).apply(env.lookupVariable(SymbolRegistry.Finally).apply(env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.Assign).apply(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(((Compound)((!((SymbolAtomTable.CachedListC) == null)) ? SymbolAtomTable.CachedListC : SymbolAtomTable.CachedListC = new Compound(((Sexp)(SymbolAtomTable.ListItemC)), ((Compound)(Compound.nil))))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply(((Compound)((!((SymbolAtomTable.CachedListE) == null)) ? SymbolAtomTable.CachedListE : SymbolAtomTable.CachedListE = new Compound(((Sexp)(SymbolAtomTable.ListItemE)), ((Compound)(Compound.nil))))), null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.NotEqual).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(((Compound)((!((SymbolAtomTable.CachedListE) == null)) ? SymbolAtomTable.CachedListE : SymbolAtomTable.CachedListE = new Compound(((Sexp)(SymbolAtomTable.ListItemE)), ((Compound)(Compound.nil))))), null, globals).crossCons(((Sexp)(SymbolAtomTable.ListItemG)).crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(((Flowable)(Compound.nil))), null, globals).crossCons(((Flowable)(Compound.nil))), null, globals).crossCons(((Flowable)(Compound.nil))), null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals));
			}
			else
			{
				sresu22 = Globals.TRUE;
			}
			sresu22.forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sresu23 = null;
			// TryMatchPattern is true when the Sch matcher finds Id applied to the single argument
			// ListItemE.
			if ((TryMatchPattern(env, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				// Prepends a DefList whose second part is a Def of ListItemE as Integer,
				// initialised by Conditional(Id F, ListItemH, ListItemG), then follows it with the
				// current FinalCode.
				sresu23 = env.setVariable(SymbolRegistry.FinalCode, env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.DefList).apply(env.lookupVariable(SymbolRegistry.Segment).apply(((Compound)(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.Def).apply(((Sexp)(SymbolAtomTable.ListItemE)).crossCons(env.lookupVariable(SymbolRegistry.Integer).apply(((Compound)(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Conditional).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(((Compound)((!((SymbolAtomTable.CachedListF) == null)) ? SymbolAtomTable.CachedListF : SymbolAtomTable.CachedListF = new Compound(((Sexp)(SymbolAtomTable.ListItemF)), ((Compound)(Compound.nil))))), null, globals).crossCons(((Sexp)(SymbolAtomTable.ListItemH)).crossCons(((Sexp)(SymbolAtomTable.ListItemG)).crossCons(((Flowable)(Compound.nil))))), null, globals).crossCons(((Flowable)(Compound.nil))))), null, globals).crossCons(((Flowable)(Compound.nil))), null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.FinalCode).crossCons(((Flowable)(Compound.nil)))), null, globals));
			}
			else
			{
				sresu23 = Globals.TRUE;
			}
			sresu23.forceAllSolutions();
			// Each update was forced above, so the value read here holds neither, one or both
			// rewrites.
			return env.lookupVariable(SymbolRegistry.FinalCode);
		}

		/// <summary>
		/// Runs MatchSchArgs with a NilTermMatcher on the head of Code and flatmaps the Sch
		/// continuation over the result; a non-empty stream gives Globals.TRUE and an empty one
		/// FALSE, and the frames themselves are not kept.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp thetest = env.lookupVariable(SymbolRegistry.Code).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable answer = null;
			Frame frame = PairFrame.nil;
			if ((!((answer = new MatchSchArgs().apply(new SchMatcherFuncList(new NilTermMatcher(env), null), thetest, frame, env, globals).flatmap(new SchMatcherInternalFunction(SymbolRegistry.Sch, new SchMatcherFuncList(new NilTermMatcher(env), null), thetest, env))) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}

		/// <summary>
		/// Same test as TryMatchPattern but with a TermListMatcher, so it looks for the
		/// two-argument Assign shape instead of a bare Id.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckBindingExists(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp thetest = env.lookupVariable(SymbolRegistry.Code).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable answer = null;
			Frame frame = PairFrame.nil;
			if ((!((answer = new MatchSchArgs().apply(new SchMatcherFuncList(new TermListMatcher(env), null), thetest, frame, env, globals).flatmap(new SchMatcherInternalFunction(SymbolRegistry.Sch, new SchMatcherFuncList(new TermListMatcher(env), null), thetest, env))) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}

		/// <summary>
		/// Case 0 matcher, the same shape as case 2: one element, a VbSubDecl form of seven
		/// arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLambdaForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!((exp.cdr) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
			{
				return MatchLambdaClause(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same VbSubDecl functor check as MatchRuleClauseBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLambdaClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbSubDecl)) != null))
			{
				return BindLambdaFields(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Identical bindings to BindRuleClauseFields; ExecuteLambdaBody reads Body and HandlesName
		/// as matched here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLambdaFields(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 7)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Modifiers, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Type, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.MethodName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Args, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Imps, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.Body, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolRegistry.HandlesName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Case 0 body: defines Controlname as ExecuteRuleBody does, but keeps Body and HandlesName
		/// as matched and uses ListItemB for the second VbArg constructor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteLambdaBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sresu24 = env.defineVariable(SymbolRegistry.Controlname, env.lookupVariable(SymbolRegistry.GetComponentId).apply(env.lookupVariable(SymbolRegistry.AmpId).apply(env.lookupVariable(SymbolRegistry.MethodName).crossCons(((Flowable)(Compound.nil))), null, globals).crossCons(((Flowable)(Compound.nil))), null, globals));
			sresu24.forceAllSolutions();
			return env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.ChangeRubyEventParamsToWfcEvents).apply(env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.VbArg).apply(((Sexp)(Globals.FALSE)).crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply(((Compound)((!((SymbolAtomTable.CachedListA) == null)) ? SymbolAtomTable.CachedListA : SymbolAtomTable.CachedListA = new Compound(((Sexp)(SymbolAtomTable.ListItemA)), ((Compound)(Compound.nil))))), null, globals).crossCons(((Sexp)(SymbolAtomTable.NilOperand)).crossCons(((Flowable)(Compound.nil))))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.VbArg).apply(((Sexp)(Globals.FALSE)).crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply(((Compound)((!((SymbolAtomTable.CachedListB) == null)) ? SymbolAtomTable.CachedListB : SymbolAtomTable.CachedListB = new Compound(((Sexp)(SymbolAtomTable.ListItemB)), ((Compound)(Compound.nil))))), null, globals).crossCons(((Sexp)(SymbolAtomTable.ListItemC)).crossCons(((Flowable)(Compound.nil))))), null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.VbSubDecl).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(env.lookupVariable(SymbolRegistry.Type).crossCons(env.lookupVariable(SymbolRegistry.MethodName).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(env.lookupVariable(SymbolRegistry.Imps).crossCons(env.lookupVariable(SymbolRegistry.Body).crossCons(env.lookupVariable(SymbolRegistry.HandlesName).crossCons(((Flowable)(Compound.nil))))))))), null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(((Flowable)(Compound.nil))), null, globals);
		}

		/// <summary>
		/// Sch matcher function for TryMatchPattern: accepts an IdKeyword form whose argument list
		/// is exactly ListItemE and returns the frame unchanged.
		/// </summary>
		[Serializable]
		public class NilTermMatcher : SchMatcherFunc
		{
			
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			public NilTermMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
			{
				env = e;
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNilTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdKeyword)) != null))
				{
					return CheckNilTerm(((Compound)(exp)).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNilTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Passes only for a one-element list whose element is equalp to ListItemE; nil, a
				// longer list or another element fail.
				if ((!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((!((exp.cdr) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || (!exp.car.equalp(SymbolAtomTable.ListItemE))))))
				{
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchNilTerm(exp, cframe, env, globals);
			}
		}

		/// <summary>
		/// Sch matcher function for CheckBindingExists: accepts an Assign form of exactly two
		/// arguments whose first is an IdKeyword form over ListItemE; the second argument is not
		/// inspected.
		/// </summary>
		[Serializable]
		public class TermListMatcher : SchMatcherFunc
		{
			
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			public TermListMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
			{
				env = e;
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTermList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.Assign)) != null))
				{
					return CheckTermList(((Compound)(exp)).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTermList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// The first argument goes to MatchTermItem; for each frame, call label 0 checks
				// that exactly one more argument follows. An Assign with no arguments yields the
				// empty stream.
				if ((!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable sresu24 = MatchTermItem(exp.car, cframe, env, globals);
					return sresu24.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyTermList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Passes when the remaining list has exactly one element, so the Assign form has
				// two arguments in all.
				if ((!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((!((exp.cdr) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))
				{
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTermItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdKeyword)) != null))
				{
					return CheckTermItem(((Compound)(exp)).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTermItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((!((exp.cdr) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || (!exp.car.equalp(SymbolAtomTable.ListItemE))))))
				{
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Continuation for the flatmap in CheckTermList; label 0 is the only one handled, and
			/// any other label returns null.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
			{
				switch (label)
				{
					case 0: 
					{
						 return CheckEmptyTermList(((Compound)(state[0])), ((Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
					}
				}
				return null;
			}

			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchTermList(exp, cframe, env, globals);
			}
		}

		/// <summary>
		/// Continuation table for the flatmaps and the promise built above; state holds what the
		/// resumed step needs, and the frame arrives as arg. Labels 0, 1 and 7 run the case 0, 2
		/// and 4 bodies in CallXOperator mode, labels 2 to 6 resume matching, and any other label
		/// returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sresu25 = null;
			switch (label)
			{
				case 0: 
				{
				    // Extends this closure's own env with the frame taken by arg.getHead(); the
				    // result is also stored in the static InternalFunction.addjoinresult, shared
				    // by every closure, before the body runs in it.
				    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
				    return ExecuteLambdaBody(InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
				}
				case 1: 
				{
				    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
				    return ExecuteRuleBody(InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
				}
				case 2: 
				{
				    // Label 2 restarts MatchSegmentRest at the position saved in state, using the
				    // frame from a multi-frame character check.
				    return MatchSegmentRest(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
				}
				case 3: 
				{
				    // Label 3 is the promise from MatchSegment: it resumes one position past the
				    // separator that already succeeded, from the frame saved before CompName was
				    // bound.
				    return MatchSegment(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
				}
				case 4: 
				{
					// Label 4 binds SubName after the name string has been split.
					return BindSubgoalValue(((Sexp)(state[0])), ((Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
				}
				case 5: 
				{
					// Label 5 binds Args, Imps and Code from the last three declaration arguments.
					return BindThreeArgs(((Compound)(state[0])), ((Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
				}
				case 6: 
				{
					// Label 6 binds Allexp to the whole declaration form.
					return BindGoalResult(((Sexp)(state[0])), ((Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
				}
				case 7: 
				{
				    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
				    return RunRuleEvaluation(InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
				}
			}
			return sresu25;
		}

		/// <summary>
		/// Runs the case chosen by closureid. args is the list to match, and exp is compared by
		/// reference with SymbolRegistry.CallXOperator to pick the mode. Outside that mode only the
		/// first frame of a match is used and the body runs at once. In that mode cases 0, 2 and 4
		/// return a stream mapping their body over every frame; cases 1 and 3 always run at once.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bound = null;
			switch (closureid)
			{
				case 0:
				{
					bound = MatchLambdaForm(args, env, globals);
					if (!(bound == KStream.theEmptyStream))
					{
						if (!((object)exp == (object)SymbolRegistry.CallXOperator))
						{
							// Only bound.getHead() is used, so any further frames from the match
							// are ignored outside CallXOperator mode.
							result = ExecuteLambdaBody(env.adjoin(((Frame)(bound.getHead()))), globals);
						}
						else
						{
							// Defers the body to call label 0 for each frame, carrying globals in
							// the state array.
							result = bound.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
						}
					}
					break;
				}
				case 1:
				{
					bound = BindSimpleRule(args, env, globals);
					if (!(bound == KStream.theEmptyStream))
					{
						result = DefineSchemeBinding(env.adjoin(((Frame)(bound.getHead()))), globals);
					}
					break;
				}
				case 2:
				{
					bound = MatchRuleClause(args, env, globals);
					if (!(bound == KStream.theEmptyStream))
					{
						if (!((object)exp == (object)SymbolRegistry.CallXOperator))
						{
							result = ExecuteRuleBody(env.adjoin(((Frame)(bound.getHead()))), globals);
						}
						else
						{
							result = bound.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
						}
					}
					break;
				}
				case 3:
				{
					bound = BindSingleArgument(args, env, globals);
					if (!(bound == KStream.theEmptyStream))
					{
						result = CreateRuleClosure(env.adjoin(((Frame)(bound.getHead()))), globals);
					}
					break;
				}
				case 4:
				{
					bound = MatchArgsAndBody(args, env, globals);
					if (!(bound == KStream.theEmptyStream))
					{
						if (!((object)exp == (object)SymbolRegistry.CallXOperator))
						{
							result = RunRuleEvaluation(env.adjoin(((Frame)(bound.getHead()))), globals);
						}
						else
						{
							result = bound.flatmap(new GenericInternalFunction(this, 7, new object[] { globals }));
						}
					}
					break;
				}
			}
			// Fallback when the match failed: CallXOperator mode gets the empty stream, a
			// SymbolAtom exp is returned unchanged as the result, and anything else raises
			// OutOfTheLanguageException.
			if (bound == KStream.theEmptyStream)
			{
				if ((object)exp == (object)SymbolRegistry.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}

		/// <summary>
		/// Copies the closure onto another environment, keeping closureid; null for globals is
		/// accepted because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RelationalQueryClosure(closureid, env, null);
		}

	}
}
