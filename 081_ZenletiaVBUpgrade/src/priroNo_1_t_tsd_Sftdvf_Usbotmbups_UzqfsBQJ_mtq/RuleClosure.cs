/*
 * Runs four compiled rule bodies from one closure class, with closureid choosing which body apply
 * runs. Each body first matches the argument list into a fresh frame, or the empty stream when the
 * shape is wrong. On success that frame is adjoined to the captured environment and the body is
 * evaluated there. On failure apply yields no solutions, returns a symbol unchanged, or throws.
 * Body 0 defines Result, lets MapHash call a new body-1 closure that adds each pair of arguments
 * to Result, and returns the reversed Result. Body 3 uses the nested PatternMatcher to bind N and
 * D from an Epair form, then evaluates a query over them, while body 2 returns its one argument.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq
{
	/// <summary>
	/// A closure whose behaviour is set entirely by closureid; the environment it runs in comes
	/// from the ClosureAtom base, so copies made by getcopy run the same body in another
	/// environment.
	/// </summary>
	[System.SerializableAttribute]
	public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Chooses the body in apply: 0 builds a segment through MapHash, 1 adds to Result, 2
		/// returns its argument, 3 runs the pattern query. Any other value matches no case, leaving
		/// matchResult null, so apply returns null without reaching the fallback.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; apply and the helpers receive globals again on each
		/// call.
		/// </summary>
		public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Each case binds arguments first and evaluates only if binding produced a frame. Only the
		/// first frame's head is adjoined, except in case 3 when exp is CallXOperator, where every
		/// solution is followed.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable t = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult = null;
			switch (closureid)
			{
				// Body 1 takes exactly two arguments as X and Y and updates Result in the
				// environment it was created in, which for closures made by DefineResult is the
				// body-0 call's environment.
				case 1:
					matchResult = @BindTwoArguments(args, env, globals);
					if (((object) (matchResult) != (object) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						t = @UpdateVariable(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchResult.getHead()), globals);
					}
					break;
				// The matcher can yield several frames. Outside a CallXOperator context only the
				// head frame is evaluated; under CallXOperator the whole stream is flatmapped so
				// that every match produces its query results.
				case 3:
					matchResult = @MatchArgs(args, env, globals);
					if (((object) (matchResult) != (object) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						if (((object) (exp) != (object) (SymbolCatalog.CallXOperator)))
						{
							t = @EvaluateQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchResult.getHead()), globals);
						}
						else
						{
							// Label 0 re-enters this object's call method, which adjoins each
							// matched frame and runs EvaluateQuery; globals travel in state[0]
							// because call receives no globals parameter.
							t = matchResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{(Zenletia.Kablok.Runtime.evaluator.Globals) globals}));
						}
					}
					break;
				// Body 2 binds its single argument to X and returns it unchanged, so (f a) yields
				// a.
				case 2:
					matchResult = @BindFirstArgument(args, env, globals);
					if (((object) (matchResult) != (object) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						t = @LookupFirst(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchResult.getHead()), globals);
					}
					break;
				// Body 0 binds its single argument to T, then runs DefineResult in the adjoined
				// environment.
				case 0:
					matchResult = @BindArgument(args, env, globals);
					if (((object) (matchResult) != (object) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						t = @DefineResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchResult.getHead()), globals);
					}
					break;
			}
			// Reached only after a failed match, since successful cases leave matchResult as a
			// frame. Under CallXOperator failure means no solutions rather than an error.
			if (((object) (matchResult) == (object) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
			{
				if (((object) (exp) == (object) (SymbolCatalog.CallXOperator)))
				{
					t = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// A symbol passed as exp is handed back as the value. Any other exp is
					// rejected with OutOfTheLanguageException carrying that expression.
					if (((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
					{
						t = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return t;
		}
		/// <summary>
		/// Matcher plugged into MatchSchArgs by MatchArgs. It accepts (Epair n
		/// (MultipleHashtableArrow e1 e2 ...)), binding N to n and D to the whole second argument.
		/// Any other shape produces the empty stream.
		/// </summary>
		[System.SerializableAttribute]
		public class PatternMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			public PatternMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
			{
				this.env = e;
			}
			/// <summary>
			/// wfeFunctorCheckExpression returns null unless exp is headed by Epair; otherwise its
			/// cdr is the argument list handed to BindPatternArgs.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp functorExpression;
				if (((object) ((functorExpression = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair))) != (object) (null)))
				{
					return @BindPatternArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) functorExpression).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Accepts exactly two arguments. For (x y) N is bound to x and y goes to
			/// MatchPatternItem; both () and (x) fail, and so does (x y z), because after x the
			/// rest (y z) has a non-nil cdr.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable @BindPatternArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (((object) (exp) != (object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
					// addBinding returns the frame that is carried on, so the reassignment keeps
					// the N binding for the later steps.
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolN, exp.car));
					exp = exp.cdr;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				if (((object) (exp) != (object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && ((object) (exp.cdr) == (object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
					return @MatchPatternItem(exp.car, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Matches the item, then flatmaps every resulting frame through label 1. That binds D
			/// to the original item exp, not to its parts, so D holds the full
			/// MultipleHashtableArrow form.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable @MatchPatternItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable itemResult = null;
				itemResult = @MatchFunctorEntry(exp, cframe, env, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable f;
				f = (itemResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals) globals})));
				return f;
			}
			/// <summary>
			/// The returned frame is itself the Flowable result, so each input frame yields exactly
			/// one output frame.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable @BindPatternVariable(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolD, exp));
				return cframe;
			}
			/// <summary>
			/// Only forms headed by MultipleHashtableArrow continue. Their argument list, which may
			/// be empty, is matched as a segment.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable @MatchFunctorEntry(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp functorExpression;
				if (((object) ((functorExpression = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.MultipleHashtableArrow))) != (object) (null)))
				{
					return @MatchSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) functorExpression).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Starts the sequence walk with the same list as both the remaining elements and iseg.
			/// iseg is only carried through the continuation state.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable @MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return @MatchSequence(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// Walks the segment one element at a time. While each step yields a single frame, the
			/// loop continues with that frame. When a step yields several frames, the rest of the
			/// walk moves into a flatmap continuation (label 0) for each one.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = cframe;
				while(!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					// The step result is compared by reference with the shared empty-stream
					// instance, so only that exact object counts as failure.
					if (((object) (result = @PassFrame(exp.car, newFrame, env, globals)) != (object) (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						exp = exp.cdr;
						if (result.isSingletonStream())
						{
							newFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead();
						}
						else
						{
							// state holds the remaining elements (exp already advanced), iseg, env
							// and globals in the order call's label 0 unpacks them.
							return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) iseg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (Zenletia.Kablok.Runtime.evaluator.Globals) globals}));
						}
					}
					else
					{
						// exp is still non-nil at this point, so MatchEnd returns the empty stream
						// and the segment fails.
						return @MatchEnd(exp, cframe, env, globals);
					}
				}
				// The loop exits only when exp is nil, so MatchEnd here returns the frame passed
				// to it.
				return @MatchEnd(exp, cframe, env, globals);
			}
			/// <summary>
			/// The per-element step returns the frame it is given unchanged, so elements place no
			/// constraint and add no bindings.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable @PassFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return cframe;
			}
			/// <summary>
			/// Succeeds only if the whole segment was consumed. A leftover tail means a mismatch
			/// and produces the empty stream.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (((object) (exp) == (object) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Continuation entry for flatmap: arg is the frame produced by the previous step.
			/// Label 1 finishes MatchPatternItem, and label 0 resumes MatchSequence. The state
			/// array layouts must match those built in MatchPatternItem and MatchSequence.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable t = null;
				switch (label)
				{
					case 1:
						t = @BindPatternVariable((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
						break;
					case 0:
						t = @MatchSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
						break;
				}
				return t;
			}
			/// <summary>
			/// Entry point used by the matcher framework; delegates to MatchExpression.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return @MatchExpression(exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Accepts exactly one argument and matches it against the PatternMatcher starting from an
		/// empty PairFrame. Each result is then flatmapped through SchMatcherInternalFunction with
		/// SymbolS, the same matcher list and the argument. EvaluateQuery later reads S, N and D
		/// from the frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable @MatchArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// True only when exp is non-nil and its cdr is nil, i.e. exactly one argument;
			// BindFirstArgument and BindArgument use the same test.
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// A separate PatternMatcher list is built for the initial match and for the
				// continuation; both capture the same env.
				return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new PatternMatcher(env), null), exp.car, newFrame, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(SymbolCatalog.SymbolS, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new PatternMatcher(env), null), exp.car, env));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Evaluates CambieMultiples(Caret(S, Pair(N,
		/// HashtableObjToSegment(the_sexecuting(HashStructure, D))))). C# evaluates the innermost
		/// call first, and each argument list is built with crossCons ending in nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable @EvaluateQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CambieMultiples).apply(env.lookupVariable(SymbolCatalog.Caret).apply(env.lookupVariable(SymbolCatalog.SymbolS).crossCons(env.lookupVariable(SymbolCatalog.Pair).apply(env.lookupVariable(SymbolCatalog.SymbolN).crossCons(env.lookupVariable(SymbolCatalog.HashtableObjToSegment).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.HashStructure, env.lookupVariable(SymbolCatalog.SymbolD)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Binds the single argument to X in a fresh frame. Zero or two or more arguments give the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable @BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, exp.car));
				return newFrame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Returns the value bound by BindFirstArgument, so body 2 yields its argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable @LookupFirst(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SymbolX);
		}
		/// <summary>
		/// Binds the single argument to T in a fresh frame, failing on any other count.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable @BindArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolT, exp.car));
				return newFrame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Defines Result as the value of Segment called with no arguments and forces it so the
		/// definition happens now. MapHash then receives a new body-1 closure capturing this
		/// environment, plus T. Forcing all solutions makes every callback run before Result is
		/// read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable @DefineResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.Result, env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)))).forceAllSolutions();
			// The body-1 closure captures env, so its setVariable on Result changes the Result
			// defined just above.
			env.lookupVariable(SymbolCatalog.MapHash).apply(new RuleClosure(1, env, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolT).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
			// The value returned is SegmentReverse applied to Result after all MapHash callbacks
			// have added to it.
			return env.lookupVariable(SymbolCatalog.SegmentReverse).apply(env.lookupVariable(SymbolCatalog.Result).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Requires a list of length exactly 2: the first element goes to X and the second to Y.
		/// For (k v), X = k and Y = v.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable @BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (((exp.Length() == 2)))
			{
				newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, exp.car));
				exp =  exp.cdr;
				newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolY, exp.car));
				exp =  exp.cdr;
				return newFrame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Replaces Result with ConsSegment(ListStar(X, Y), Result). Each call therefore adds one
		/// entry built from the pair to the Result defined by the enclosing DefineResult.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable @UpdateVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.setVariable(SymbolCatalog.Result, env.lookupVariable(SymbolCatalog.ConsSegment).apply(env.lookupVariable(SymbolCatalog.ListStar).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(env.lookupVariable(SymbolCatalog.SymbolY).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Result).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
		}
		/// <summary>
		/// Keeps the same body and swaps only the environment; globals is passed as null because
		/// the constructor does not store it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RuleClosure(closureid, env, null);
		}
		/// <summary>
		/// Continuation for case 3 under CallXOperator: arg is one matched frame and state[0] holds
		/// globals.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable t = null;
			switch (label)
			{
				case 0:
					// The adjoined environment is written to the static
					// InternalFunction.addjoinresult and read back immediately. That field is
					// shared by every caller, so the value after this call is the last environment
					// stored.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					t = @EvaluateQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
			}
			return t;
		}
	}
}
