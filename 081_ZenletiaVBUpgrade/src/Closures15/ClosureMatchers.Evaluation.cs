/*
 * Matches parsed s-expressions against fixed shapes and returns lazy streams of frames, with the
 * empty stream meaning no match. Each method checks one level of the expression and then hands the
 * next part to the next method. Argument lists are matched head first: the head's result stream is
 * flatmapped into a GenericInternalFunction whose numeric label and state array the call override
 * routes to the method that matches the remaining arguments. BindingMatcher2 accepts one nested
 * chain of DotKeyword and IdKeyword forms ending in four FileRuleLiterals labels.
 * BindingFormMatcher walks FuncallKeyword, IdKeyword and ParenKeyword forms, and binds
 * RuleSymbols.DirRef in the frame when it reaches a ParenKeyword form. The label numbers and state
 * layouts passed to GenericInternalFunction must stay in step with the matching switch cases.
 */
using System;

using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime;

namespace Zenletia.VBUpgrade.Closures15
{
	public partial class ClosureMatchers:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public partial class BindingMatcher2:Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
			/// <summary>
			/// Entry of the DotKeyword chain, which accepts the shape (Dot (Id SystemLabel) (Dot
			/// (Id IoLabel) (Dot (Id FileLabel) (Id DeleteLabel)))) and yields the incoming frame
			/// unchanged. Any other shape yields the empty stream.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// A non-null result from the helper means exp is a DotKeyword form, and the result
				// is reassigned to exp so that its cdr gives the argument list; null means no
				// match.
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotKeyword)) != null)
				{
					return EvaluateBodyForms(((Compound) exp).cdr, cframe, env, globals);
				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// Matches the first argument of the outer DotKeyword form as the SystemLabel
			/// identifier, then matches the rest in every frame that produces; no arguments gives
			/// no match.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBodyForms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!((exp) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
					// The state array holds the tail, env and globals in that order, which is the
					// layout case 2 of call reads; each frame from the head match arrives as
					// call's arg.
					return EvaluateHeadForms(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new Object[] {exp.cdr, env, globals}));
				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// Accepts only a one-element list, so the outer DotKeyword form must have exactly two
			/// arguments. For example, (x) goes on to match x, while () and (x y) both give the
			/// empty stream.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// The negated conditional holds only when exp is non-nil and exp.cdr is nil.
				if (!((exp) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)?true:!((exp.cdr) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
				{
					return EvaluateSingleFunctor(exp.car, cframe, env, globals);
				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// Second level of the chain: the sole remaining argument must itself be a DotKeyword
			/// form.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotKeyword)) != null)
				{
					return EvaluateFunctorForms(((Compound) exp).cdr, cframe, env, globals);
				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// Matches the first argument of the second DotKeyword form as the IoLabel identifier,
			/// then continues through label 1 with the remaining arguments.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorForms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!((exp) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
					// Label 1 routes to EvaluateSingleNamedForm, which uses the same state layout
					// of tail, env and globals.
					return EvaluateQuotedForms(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new Object[] {exp.cdr, env, globals}));
				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// Same one-element check as EvaluateSingleForm, one nesting level deeper: the second
			/// DotKeyword form must also have exactly two arguments.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleNamedForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!((exp) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)?true:!((exp.cdr) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
				{
					return EvaluateNamedFunctor(exp.car, cframe, env, globals);
				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// Third level: the sole argument must be a DotKeyword form whose own arguments are
			/// matched next.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNamedFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotKeyword)) != null)
				{
					return EvaluateNamedForms(((Compound) exp).cdr, cframe, env, globals);
				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// Matches the FileLabel identifier first, then hands the tail to label 0 for the last
			/// step.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNamedForms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!((exp) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
					// Label 0 routes to EvaluateSingleNamed, which gets the frame from the
					// FileLabel match as its cframe.
					return EvaluateSymbolRest(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new Object[] {exp.cdr, env, globals}));
				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// The innermost DotKeyword form must have exactly two arguments, the second being the
			/// DeleteLabel identifier.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleNamed(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!((exp) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)?true:!((exp.cdr) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
				{
					return EvaluateSymbolHead(exp.car, cframe, env, globals);
				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// The last form must be an IdKeyword form; its argument list is compared with
			/// DeleteLabel.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSymbolHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKeyword)) != null)
				{
					return ReturnFrameIfSymbol(((Compound) exp).cdr, cframe, env, globals);
				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// Succeeds only when the IdKeyword form has exactly one argument and that argument is
			/// equalp to DeleteLabel. In that case the frame is returned as the result without any
			/// new binding.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// The condition is true when exp is non-nil, exp.cdr is nil and
				// exp.car.equalp(DeleteLabel) holds; (DeleteLabel extra) and () both fail.
				if (!((exp) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? true : ((exp.cdr) != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.car.equalp(FileRuleLiterals.DeleteLabel)))))
				{
					return cframe;
				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// Expects an IdKeyword form whose argument is the FileLabel literal.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSymbolRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKeyword)) != null)
				{
					return ReturnFrameIfKeyword(((Compound) exp).cdr, cframe, env, globals);
				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// Same single-argument equality test as ReturnFrameIfSymbol, but against FileLabel.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!((exp) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? true : ((exp.cdr) != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.car.equalp(FileRuleLiterals.FileLabel)))))
				{
					return cframe;
				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// Expects an IdKeyword form whose argument is the IoLabel literal.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQuotedForms(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKeyword)) != null)
				{
					return ReturnFrameIfLiteral(((Compound) exp).cdr, cframe, env, globals);
				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// Same single-argument equality test, against IoLabel.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!((exp) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? true : ((exp.cdr) != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.car.equalp(FileRuleLiterals.IoLabel)))))
				{
					return cframe;
				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// Expects an IdKeyword form whose argument is the SystemLabel literal; this is the
			/// first test the DotKeyword chain applies.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadForms(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKeyword)) != null)
				{
					return ReturnFrameIfMarker(((Compound) exp).cdr, cframe, env, globals);
				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// Same single-argument equality test, against SystemLabel.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!((exp) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? true : ((exp.cdr) != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.car.equalp(FileRuleLiterals.SystemLabel)))))
				{
					return cframe;
				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// Continuation dispatcher for the flatmap steps: label chooses the target method,
			/// state holds the values captured when the continuation was built, and arg is the
			/// frame produced by the previous match.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
			{
				// An unknown label leaves this null, and that null is the value returned.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable __rr = null;
				switch (label)
				{
					// Case 4 reads the list, env and globals from state and takes the frame from
					// arg, like cases 0 to 2.
					case 4: 
						__rr = MatchSingleDefine((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
						break;
					// Case 3 takes all four arguments, including the frame, from state and ignores
					// arg, so its state array must hold four entries in this order.
					case 3: 
						__rr = AddBinding((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
						break;
					case 2: 
						__rr = EvaluateSingleForm((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
						break;
					case 1: 
						__rr = EvaluateSingleNamedForm((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
						break;
					case 0: 
						__rr = EvaluateSingleNamed((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
						break;
				}
				return __rr;
			}
			/// <summary>
			/// Matching through this object always starts at MatchDefineForm; the DotKeyword chain
			/// above is entered only through a direct call to EvaluateBody.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchDefineForm(exp, cframe, env, globals);
			}
		}
		[Serializable()]
		public partial class BindingFormMatcher:Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
			/// <summary>
			/// Declared with new, so it hides an inherited member of the same name. Inside the
			/// methods below, env refers to the parameter, not this field.
			/// </summary>
			new private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			/// <summary>
			/// Stores the environment given at construction in the hiding field.
			/// </summary>
			public BindingFormMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
			{
				env = e;
			}
			/// <summary>
			/// Combines the stream from MatchWfeExpression with a deferred alternative, a promise
			/// labelled 11. That alternative is built from the same expression, the original frame,
			/// env and globals.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveWithPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Keeps the incoming frame in f for the promise's captured state.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame f = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = null;
				s = MatchWfeExpression(exp, cframe, env, globals);
				// The promise carries the expression, the frame, env and globals in that order;
				// the handler for label 11 has to read state in that layout.
				return s.interleave(new GenericPromise(this, 11, new Object[] {exp, f, env, globals}));
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return CheckAndDispatch(exp, cframe, env, globals);
			}
			/// <summary>
			/// When the helper returns non-null, the whole compound is passed on, not just its cdr,
			/// so its first element is matched as well.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAndDispatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
				{
					return EvaluateDefineForms(((Compound) exp), cframe, env, globals);
				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// Matches the first element of the list through InterleaveOptionalMatch, then
			/// continues through label 10 with the tail, env and globals.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefineForms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!((exp) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
					return InterleaveOptionalMatch(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new Object[] {exp.cdr, env, globals}));
				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// Accepts a two-element list whose first element is equalp to EmptyString. The second
			/// element then goes to MatchBindingTarget.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefineKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// This test is true, and so rejects, when the list is empty or its head is not the
				// EmptyString literal.
				bool __test_3 = ((exp) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.car.equalp(FileRuleLiterals.EmptyString)));
				if (!__test_3)
				{
					// Drops the matched head so the next test looks only at what follows it.
					exp = exp.cdr;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				// The same flag is reused: after the head is dropped, exactly one element must
				// remain. For example, (EmptyString x) goes on with x, while (EmptyString) and
				// (EmptyString x y) are rejected.
				__test_3 = ((exp) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !((exp.cdr) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
				if (!__test_3)
				{
					return MatchBindingTarget(exp.car, cframe, env, globals);
				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// Requires a FuncallKeyword form and matches its argument list.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingTarget(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.FuncallKeyword)) != null)
				{
					return EvaluateBindingValues(((Compound) exp).cdr, cframe, env, globals);
				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// Matches the first argument as an IdKeyword form, then continues through label 9 with
			/// the remaining arguments, env and globals.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBindingValues(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!((exp) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
					return MatchBindingValue(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new Object[] {exp.cdr, env, globals}));
				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// Accepts only a one-element tail, so the FuncallKeyword form needs exactly two
			/// arguments in this path.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!((exp) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)?true:!((exp.cdr) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
				{
					return InterleaveBindingPromise(exp.car, cframe, env, globals);
				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// Combines the result of matching the argument as a ParenKeyword form with a deferred
			/// alternative, a promise labelled 8. The promise captures the expression, the original
			/// frame, env and globals.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveBindingPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame f = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable s = null;
				s = MatchBindingForm(exp, cframe, env, globals);
				return s.interleave(new GenericPromise(this, 8, new Object[] {exp, f, env, globals}));
			}
			/// <summary>
			/// Binds DirRef to exp and returns the frame that addBinding gives back, so exp must be
			/// castable to Flowable.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFlowable(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// The result of addBinding is what gets returned, so callers see the frame that
				// holds the new binding.
				cframe = cframe.addBinding(new Binding(RuleSymbols.DirRef, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
				return cframe;
			}
			/// <summary>
			/// Requires a ParenKeyword form and hands its argument list to AddSingleBinding.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.ParenKeyword)) != null)
				{
					return AddSingleBinding(((Compound) exp).cdr, cframe, env, globals);
				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// Accepts a ParenKeyword form with exactly one argument and binds DirRef to that
			/// argument. For example, (Paren v) yields a frame with DirRef bound to v, while zero
			/// or two arguments give the empty stream.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!((exp) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? true : !((exp.cdr) == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
				{
					// The argument is cast to Flowable before it is bound, so the cast fails if
					// the argument is not a Flowable.
					cframe = cframe.addBinding(new Binding(RuleSymbols.DirRef, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
					return cframe;
				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// Requires an IdKeyword form and hands its argument list to MatchSingleCompound.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKeyword)) != null)
				{
					return MatchSingleCompound(((Compound) exp).cdr, cframe, env, globals);
				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
}
