/*
 * Implements a rule closure that recognises a VbSubDecl whose name string splits into a prefix and
 * an underscore-free suffix, and rewrites it into a logged warning followed by the original
 * declaration. The closureid picks what apply does: ids 4 and 2 take no arguments and return
 * matcher closures 5 and 3. Ids 5 and 3 run two identical match pipelines, binding Modifiers,
 * TypeKey, SubName, CompName, EventName, Args, Implements, Body and OriginalExp into frames. Ids 0
 * and 1 bind Mapm and then Arguments, and unpack a three-part segment. Stream continuations come
 * back through call, keyed by integer labels that each pipeline passes to flatmap or interleave.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_fwfout1_mtq
{
	/// <summary>
	/// One class serves as several closures. The closureid field chooses the branch in apply, and
	/// the label passed to GenericInternalFunction or GenericPromise chooses the branch in call, so
	/// labels and ids must stay in step with those switches.
	/// </summary>
	[Serializable]
	public class UnsupportedEventSubRule:ClosureAtom
	{
		/// <summary>
		/// Reached from closure 4 when it is given no arguments; the returned closure 5 runs the
		/// first match pipeline.
		/// </summary>
		public Flowable CreateEmptyClosure(Environment env, Globals globals)
		{
			return new UnsupportedEventSubRule(5, env, globals) ;
		}
		public Flowable ReadFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame jargs = PairFrame.nil;
			
			// Holds only when the argument list has exactly one element; zero or two or more
			// arguments give the empty stream.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return EvaluateHeadThenTail(exp.car, jargs, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateHeadThenTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable jBindings;
			
			
			jBindings = CheckWfeFunctor(exp, cframe, env, globals);
			// Label 10 sends each frame that matched through BindGoalFrame, which adds OriginalExp
			// so the rewrite can return the untouched declaration.
			return jBindings.flatmap(new GenericInternalFunction(this, 10, new System.Object[]{exp, env, globals}));
		}
		public Flowable BindGoalFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			
			cframe = cframe.addBinding(new Binding(LispSymbols.OriginalExp, exp));
			return cframe;
		}
		public Flowable CheckWfeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result is cast to Compound and its car is skipped as the functor; null
			// means the expression is not a VbSubDecl and the match fails.
			if (((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.VbSubDecl))) != null)
			{
				return BindArgsThenRest(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs at least three elements after the functor: Modifiers, then TypeKey, then a name
		/// that must be a string. For example, (mods type "Form1_Load" args impl body) binds the
		/// first two here and hands "Form1_Load" to EvaluateSubexpression.
		/// </summary>
		public Flowable BindArgsThenRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.Modifiers, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.TypeKey, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (!(exp == Compound.nil))
			{
				// Label 9 takes the elements after the name, so BindThreeArguments sees every
				// frame the name split yields.
				return EvaluateSubexpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new System.Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindThreeArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly three elements must follow the name, making six after the functor in all;
			// any other count gives the empty stream.
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.Args, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(LispSymbols.Implements, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(LispSymbols.Body, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateSubexpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable jBindings;
			
			
			jBindings = EvaluateStringAtom(exp, cframe, env, globals);
			// Label 8 binds SubName to the whole string atom, but only on frames where the split
			// into CompName and EventName succeeded.
			return jBindings.flatmap(new GenericInternalFunction(this, 8, new System.Object[]{exp, env, globals}));
		}
		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			
			cframe = cframe.addBinding(new Binding(LispSymbols.SubName, exp));
			return cframe;
		}
		public Flowable EvaluateStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A name that is not a StringAtom cannot be split, so the match fails.
			if (exp is StringAtom)
			{
				return ExpandCharList(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandCharList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			
			
			
			return ExpandSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries each underscore in the character list, left to right, as the split point. CompName
		/// is the segment from iseg up to that underscore. For "a_b_c" the first underscore gives
		/// CompName "a", but "b_c" fails in ExpandSegmentList; the second gives CompName "a_b" and
		/// EventName "c".
		/// </summary>
		public Flowable ExpandSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame acframe;
			Flowable jBindings;
			SegmentAtom isegval;
			
			
			
			acframe = cframe;
			jBindings = null;
			// The segment starts empty, since start and end are both exp, and setEnd grows it one
			// character per failed try. The binding holds the same object, so the frame sees each
			// growth.
			isegval = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(LispSymbols.CompName, isegval));
			
			while (exp != Compound.nil)
			{
				if ((((object) (jBindings = SkipNilTerm(exp, cframe, env, globals))) != ((object) KStream.theEmptyStream)))
				{
					// Returns the first split's frames now. Label 7 lazily goes on from the
					// character after this underscore, with the frame from before CompName was
					// bound, so later split points can still produce solutions.
					return jBindings.interleave(new GenericPromise(this, 7, new System.Object[]{exp, iseg, acframe, env, globals}));
				}
				else
				{
					exp = ((Compound) exp).cdr;
					isegval.setEnd(exp);
				}
			}
			
			// Here exp is nil, so SkipNilTerm returns the empty stream; a name with no underscore
			// never matches.
			return SkipNilTerm(exp, cframe, env, globals);
		}
		public Flowable SkipNilTerm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Proceeds only when the current character equals CharUnderscore. It then drops that
			// character and binds EventName from the remainder.
			if (!((exp == Compound.nil) || !exp.car.equalp(MigrationAtoms.CharUnderscore)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return ExpandSegmentList(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds EventName to the remaining characters, but only if none of them is an underscore.
		/// An empty remainder, as in "Form1_", still matches with an empty EventName, because the
		/// loop is skipped and FinishIfNil sees nil.
		/// </summary>
		public Flowable ExpandSegmentList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable jBindings;
			Frame acframe;
			SegmentAtom isegval;
			
			
			
			
			// acframe lacks the EventName binding and is what each character test gets; cframe
			// carries the binding and is what a successful match returns.
			acframe = cframe;
			isegval = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(LispSymbols.EventName, isegval));
			
			while (exp != Compound.nil)
			{
				if ((((object) (jBindings = ExpandItemOrEmpty(exp.car, acframe, env, globals))) != ((object) KStream.theEmptyStream)))
				{
					exp = exp.cdr;
					if (jBindings.isSingletonStream())
					{
						// A single frame lets the loop go on in place instead of building a
						// continuation.
						acframe = ((Frame) jBindings.getHead());
					}
					else
					{
						// Label 6 resumes the scan over the rest of the characters for each of
						// several frames.
						return jBindings.flatmap(new GenericInternalFunction(this, 6, new System.Object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					// Reached on an underscore, while exp is still non-nil, so FinishIfNil fails
					// this split point.
					return FinishIfNil(exp, cframe, env, globals);
				}
				isegval.setEnd(exp);
			}
			// The whole remainder was scanned without an underscore, so exp is nil and the frame
			// holding EventName is returned.
			return FinishIfNil(exp, cframe, env, globals);
		}
		public Flowable ExpandItemOrEmpty(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			
			// Inverts CheckEqualsNil: an underscore character fails and any other character
			// passes, returning the frame unchanged.
			if ((((object) CheckEqualsNil(exp, cframe, env, globals)) != ((object) KStream.theEmptyStream)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable FinishIfNil(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			
			// Succeeds only once the character list is used up.
			if ((exp == Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckEqualsNil(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			
			
			// Succeeds only on the underscore character.
			if (!(exp.equalp(MigrationAtoms.CharUnderscore)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Runs in an environment holding one match's bindings. EventName and CompName each go
		/// through the StringName function. StringAppend is applied to the CompName text,
		/// UnderscoreText and the EventName text, and the result is passed with
		/// LogmWinFormsEventNotSupported to LogAndGetEwi.
		/// </summary>
		public Flowable BuildResultStream(Environment env, Globals globals)
		{
			Compound eventText = env.lookupVariable(LispSymbols.StringName).apply(env.lookupVariable(LispSymbols.EventName).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil);
			Compound nameParts = env.lookupVariable(LispSymbols.StringName).apply(env.lookupVariable(LispSymbols.CompName).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).crossCons(((Sexp) MigrationAtoms.UnderscoreText).crossCons(eventText));
			Flowable handlerName = env.lookupVariable(LispSymbols.StringAppend).apply(nameParts, (Flowable) null, globals);
			Flowable warning = env.lookupVariable(LispSymbols.LogAndGetEwi).apply(env.lookupVariable(LispSymbols.LogmWinFormsEventNotSupported).crossCons(handlerName.crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
			// The output is Seq applied to the warning and OriginalExp, so the original
			// declaration is kept after the warning.
			return env.lookupVariable(LispSymbols.Seq).apply(warning.crossCons(env.lookupVariable(LispSymbols.OriginalExp).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
		}
		public Flowable ProceedWithNewFrame(Environment env, Globals globals)
		{
			// Reached from closure 2 when it is given no arguments; closure 3 runs the second
			// match pipeline.
			return new UnsupportedEventSubRule(3, env, globals) ;
		}
		public Flowable ReadSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame jargs = PairFrame.nil;
			
			// Same single-argument rule as ReadFirstArgument; this starts the closure 3 pipeline,
			// which mirrors closure 5 step for step with its own continuation labels.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return EvaluateGoal(exp.car, jargs, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable jBindings;
			
			
			jBindings = CheckFunctorForGoal(exp, cframe, env, globals);
			// Label 4 adds OriginalExp to each matching frame, as label 10 does for closure 5.
			return jBindings.flatmap(new GenericInternalFunction(this, 4, new System.Object[]{exp, env, globals}));
		}
		public Flowable BindGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			
			cframe = cframe.addBinding(new Binding(LispSymbols.OriginalExp, exp));
			return cframe;
		}
		public Flowable CheckFunctorForGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.VbSubDecl))) != null)
			{
				return BindGoalArgsThenRest(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same layout as BindArgsThenRest: Modifiers, TypeKey, then a string name, with label 3
		/// checking that exactly three elements remain.
		/// </summary>
		public Flowable BindGoalArgsThenRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.Modifiers, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.TypeKey, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (!(exp == Compound.nil))
			{
				return EvaluateTerm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new System.Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindThreeTerms(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.Args, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(LispSymbols.Implements, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(LispSymbols.Body, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable jBindings;
			
			
			jBindings = EvaluateStringTerm(exp, cframe, env, globals);
			// Label 2 binds SubName after the name split succeeds.
			return jBindings.flatmap(new GenericInternalFunction(this, 2, new System.Object[]{exp, env, globals}));
		}
		public Flowable BindTermExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			
			cframe = cframe.addBinding(new Binding(LispSymbols.SubName, exp));
			return cframe;
		}
		public Flowable EvaluateStringTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return ExpandTermChars(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandTermChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			
			
			
			return ExpandTermSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same underscore search as ExpandSegment; label 1 resumes after the current underscore.
		/// </summary>
		public Flowable ExpandTermSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame acframe;
			Flowable jBindings;
			SegmentAtom isegval;
			
			
			
			acframe = cframe;
			jBindings = null;
			isegval = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(LispSymbols.CompName, isegval));
			
			while (exp != Compound.nil)
			{
				if ((((object) (jBindings = SkipNilTermFrame(exp, cframe, env, globals))) != ((object) KStream.theEmptyStream)))
				{
					return jBindings.interleave(new GenericPromise(this, 1, new System.Object[]{exp, iseg, acframe, env, globals}));
				}
				else
				{
					exp = ((Compound) exp).cdr;
					isegval.setEnd(exp);
				}
			}
			
			return SkipNilTermFrame(exp, cframe, env, globals);
		}
		public Flowable SkipNilTermFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || !exp.car.equalp(MigrationAtoms.CharUnderscore)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return ExpandTermList(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same as ExpandSegmentList: EventName must hold no underscore, and label 0 resumes with
		/// several frames.
		/// </summary>
		public Flowable ExpandTermList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable jBindings;
			Frame acframe;
			SegmentAtom isegval;
			
			
			
			
			acframe = cframe;
			isegval = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(LispSymbols.EventName, isegval));
			
			while (exp != Compound.nil)
			{
				if ((((object) (jBindings = ExpandTermItem(exp.car, acframe, env, globals))) != ((object) KStream.theEmptyStream)))
				{
					exp = exp.cdr;
					if (jBindings.isSingletonStream())
					{
						acframe = ((Frame) jBindings.getHead());
					}
					else
					{
						return jBindings.flatmap(new GenericInternalFunction(this, 0, new System.Object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					return FinishTermIfNil(exp, cframe, env, globals);
				}
				isegval.setEnd(exp);
			}
			return FinishTermIfNil(exp, cframe, env, globals);
		}
		public Flowable ExpandTermItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			
			if ((((object) CheckTermNil(exp, cframe, env, globals)) != ((object) KStream.theEmptyStream)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable FinishTermIfNil(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			
			if ((exp == Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckTermNil(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			
			
			if (!(exp.equalp(MigrationAtoms.CharUnderscore)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Same as BuildResultStream, used when closure 3 answers.
		/// </summary>
		public Flowable BuildQueryResult(Environment env, Globals globals)
		{
			Compound eventText = env.lookupVariable(LispSymbols.StringName).apply(env.lookupVariable(LispSymbols.EventName).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil);
			Compound nameParts = env.lookupVariable(LispSymbols.StringName).apply(env.lookupVariable(LispSymbols.CompName).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).crossCons(((Sexp) MigrationAtoms.UnderscoreText).crossCons(eventText));
			Flowable handlerName = env.lookupVariable(LispSymbols.StringAppend).apply(nameParts, (Flowable) null, globals);
			Flowable warning = env.lookupVariable(LispSymbols.LogAndGetEwi).apply(env.lookupVariable(LispSymbols.LogmWinFormsEventNotSupported).crossCons(handlerName.crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
			return env.lookupVariable(LispSymbols.Seq).apply(warning.crossCons(env.lookupVariable(LispSymbols.OriginalExp).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
		}
		public Flowable ReadHeadArgument(Compound exp, Environment env, Globals globals)
		{
			Frame jargs = PairFrame.nil;
			
			
			
			// Exactly one argument, bound as Mapm; the frame is adjoined for closure 1.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				jargs = jargs.addBinding(new Binding(LispSymbols.Mapm, exp.car));
				return jargs;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ProceedWithHead(Environment env, Globals globals)
		{
			// Closure 1 is created over an environment that already holds Mapm.
			return new UnsupportedEventSubRule(1, env, globals) ;
		}
		public Flowable ReadFirstOnly(Compound exp, Environment env, Globals globals)
		{
			Frame jargs = PairFrame.nil;
			
			
			
			// Exactly one argument, bound as Arguments for RunRuleSolutions.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				jargs = jargs.addBinding(new Binding(LispSymbols.Arguments, exp.car));
				return jargs;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ForceAndProjectSolutions(Environment env, Globals globals)
		{
			
			
			// Forces every solution of RunRuleSolutions before logging, so its work runs now and
			// not lazily. The return value is only the LogAndGetEwi call with
			// LogmWinFormsEventNotSupported and no other arguments.
			RunRuleSolutions(env, globals).forceAllSolutions();
			return env.lookupVariable(LispSymbols.LogAndGetEwi).apply(env.lookupVariable(LispSymbols.LogmWinFormsEventNotSupported).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
		}
		public Flowable RunRuleSolutions(Environment env, Globals globals)
		{
			Sexp aexp;
			Flowable jBindings;
			
			
			
			// Only the head of the Arguments value is examined.
			aexp = env.lookupVariable(LispSymbols.Arguments).getHead();
			jBindings = null;
			if ((((object) (jBindings = AdjoinSegmentFrame(aexp, PairFrame.nil, env, globals))) != ((object) KStream.theEmptyStream)))
			{
				env = env.adjoin((Frame) ((Flowable) jBindings).getHead());
				// After TypeName, ObjectName and EventName are adjoined, Arguments1 is defined as
				// the Segment function applied to ExtractVbType of TypeName, RsGetPmeType with no
				// arguments, ObjectName and EventName.
				return env.defineVariable(LispSymbols.Arguments1, env.lookupVariable(LispSymbols.Segment).apply(env.lookupVariable(LispSymbols.ExtractVbType).apply(env.lookupVariable(LispSymbols.TypeName).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.RsGetPmeType).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.ObjectName).crossCons(env.lookupVariable(LispSymbols.EventName).crossCons((Flowable) Compound.nil)))), (Flowable) null, globals));
			}
			else
			{
				// If Arguments is not a three-part segment, nothing is defined and nil is
				// returned.
				return Compound.nil;
			}
		}
		public Flowable AdjoinSegmentFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			Flowable exprval;
			
			
			
			
			// Only a SegmentAtom can be unpacked; any other value fails.
			if ((expr is SegmentAtom))
			{
				exprval = BindSegmentTriple(((SegmentAtom) expr).segmentValue(), cframe, env, globals);
				if ((((object) exprval) != ((object) KStream.theEmptyStream)))
				{
					cframe = ((Frame) exprval);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable BindSegmentTriple(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			
			// The segment must have exactly three elements, bound in order as TypeName, ObjectName
			// and EventName.
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.TypeName, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(LispSymbols.ObjectName, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(LispSymbols.EventName, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Resumes a pipeline step for a stream continuation. Here arg is usually the frame being
		/// carried on, while state holds the values captured when the continuation was made. Labels
		/// 11 and 5 instead take the head of arg as the frame to adjoin.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			
			switch (label)
			{
				case 11:
					// The adjoined environment is stored in the static
					// InternalFunction.addjoinresult before use, so that field is shared by every
					// closure.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildResultStream(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 10:
					result = BindGoalFrame((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 9:
					result = BindThreeArguments((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 8:
					result = BindExpression((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 7:
					// Label 7 is a promise: state[0] is the list starting at the underscore just
					// tried, so its cdr restarts the search one character later with the frame
					// from before CompName.
					result = ExpandSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 6:
					result = ExpandSegmentList((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				case 5:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildQueryResult(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 4:
					result = BindGoal((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 3:
					result = BindThreeTerms((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 2:
					result = BindTermExpression((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 1:
					result = ExpandTermSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 0:
					result = ExpandTermList((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
			}
			return result;
		}
		/// <summary>
		/// Chooses the branch taken in apply; constructors and getcopy set it.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals parameter is not stored; only env reaches the base class.
		/// </summary>
		public UnsupportedEventSubRule(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// The exp parameter works as a mode. CallXOperator asks for every solution as a stream;
		/// otherwise a single result is built.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable jBindings = null;
			
			switch (closureid)
			{
				case 5:
					jBindings = ReadFirstArgument(args, env, globals);
					if ((((object) jBindings) != ((object) KStream.theEmptyStream)))
					{
						// Without CallXOperator only the first frame is turned into a result; with
						// it, label 11 rewrites every frame.
						if ((((object) exp) != ((object) LispSymbols.CallXOperator)))
						{
							result = BuildResultStream(env.adjoin((Frame) jBindings.getHead()), globals);
						}
						else
						{
							result = jBindings.flatmap(new GenericInternalFunction(this, 11, new System.Object[]{globals}));
						}
					}
					break;
				case 3:
					jBindings = ReadSingleArgument(args, env, globals);
					if ((((object) jBindings) != ((object) KStream.theEmptyStream)))
					{
						if ((((object) exp) != ((object) LispSymbols.CallXOperator)))
						{
							result = BuildQueryResult(env.adjoin((Frame) jBindings.getHead()), globals);
						}
						else
						{
							result = jBindings.flatmap(new GenericInternalFunction(this, 5, new System.Object[]{globals}));
						}
					}
					break;
				case 1:
					jBindings = ReadFirstOnly(args, env, globals);
					if ((((object) jBindings) != ((object) KStream.theEmptyStream)))
					{
						result = ForceAndProjectSolutions(env.adjoin((Frame) jBindings.getHead()), globals);
					}
					break;
				case 4:
					// Closure 4 accepts only an empty argument list; any argument counts as a
					// failed match.
					if (args == Compound.nil)
					{
						jBindings = PairFrame.nil;
						result = CreateEmptyClosure(env.adjoin((Frame) jBindings.getHead()), globals);
					}
					else
					{
						jBindings = KStream.theEmptyStream;
					}
					break;
				case 2:
					if (args == Compound.nil)
					{
						jBindings = PairFrame.nil;
						result = ProceedWithNewFrame(env.adjoin((Frame) jBindings.getHead()), globals);
					}
					else
					{
						jBindings = KStream.theEmptyStream;
					}
					break;
				case 0:
					// Closure 0 takes one argument and returns closure 1, so it is applied twice:
					// once with the Mapm value and once with Arguments.
					jBindings = ReadHeadArgument(args, env, globals);
					if ((((object) jBindings) != ((object) KStream.theEmptyStream)))
					{
						result = ProceedWithHead(env.adjoin((Frame) jBindings.getHead()), globals);
					}
					break;
			}
			
			// On failure, CallXOperator gets the empty stream, a symbol given as exp is returned
			// as is, and any other exp raises OutOfTheLanguageException.
			if ((((object) jBindings) == ((object) KStream.theEmptyStream)))
			{
				if ((((object) exp) == ((object) LispSymbols.CallXOperator)))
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
		public override ClosureAtom getcopy(Environment env)
		{
			// Copies keep the closureid but take the new environment; globals is passed as null
			// because the constructor does not use it.
			return new UnsupportedEventSubRule(closureid, env, null);
		}
	}
}
