/*
 * Implements four closures for the Kablok evaluator, picked by an integer id, that match an
 * argument list into binding frames and then evaluate what was bound. Each entry in apply first
 * runs a matcher that returns either a Frame or the empty stream. The first frame is adjoined to
 * the closure's environment, and a result step reads the bindings back by keyword symbol. Matchers
 * that can yield several frames pass their continuations to GenericInternalFunction or
 * GenericPromise objects; these carry this closure, a numeric label and captured state, and later
 * call back into call, so each label there must read state in the order used where it was created.
 * Id 1 passes a new id-2 closure with a goal's operands to MapSegment, id 3 rewrites a
 * parameter-list or call expression into a funcall form, and id 0 evaluates one expression with
 * Eval.
 */
using System;
namespace Zenletia.VBUpgrade.Closures11
{
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.utils;
	[Serializable]
	public class QueryClosure:ClosureAtom
	{
		
		/// <summary>
		/// Selects which matcher and result step apply runs; apply has cases for 0 through 3, and
		/// getcopy carries the id over to the copy.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is not stored; only the environment reaches the base class, which
		/// is why getcopy can pass null for it.
		/// </summary>
		public QueryClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		
		/// <summary>
		/// Runs the matcher for closureid on the argument list and, on a match, evaluates the
		/// result step in env extended by the first frame. exp acts as a mode flag: when it is
		/// KeywordSymbols.CallXOperator, a failed match yields the empty stream and id 1 keeps
		/// every frame instead of only the head.
		/// </summary>
		public override Flowable  apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable retval = null;
			Flowable flow = null;
			switch (closureid)
			{
				
				// Id 2: a single argument is bound to X and evaluated depth-first.
				case 2:  flow = BindFirstPattern(args, env, globals); if (flow != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) { retval = QueryFirstPattern(env.adjoin((Frame) flow.getHead()), globals); }
					break;
				// Id 3: a single argument is bound to Expression and rewritten by EvaluateQuery.
				case 3:  flow = MatchSingleArgument(args, env, globals); if (flow != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) { retval = EvaluateBody(env.adjoin((Frame) flow.getHead()), globals); }
					break;
				// Id 1: the goal is split into Functor and Rest; with CallXOperator every frame of
				// the stream is routed through label 1 of call, otherwise only the head frame is
				// evaluated.
				case 1:  flow = EvaluateFirstGoal(args, env, globals); if (flow != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) { if (exp != KeywordSymbols.CallXOperator) { retval = DefineQueryResults(env.adjoin((Frame) flow.getHead()), globals); } else { retval = flow.flatmap(new GenericInternalFunction(this, 1, globals)); }}
					break;
				// Id 0: a single argument is bound to X and passed to Eval with the optimized
				// environment.
				case 0:  flow = BindRuleHead(args, env, globals); if (flow != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) { retval = DefineRuleResults(env.adjoin((Frame) flow.getHead()), globals); }
					break;
			}
			// On a failed match, a symbol exp is returned unchanged, and any other exp that is not
			// CallXOperator raises OutOfTheLanguageException.
			if (flow == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == KeywordSymbols.CallXOperator) { retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;} else {if (exp is SymbolAtom) { retval = exp;} else {throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);}}
			}
			return retval;
		}
		
		/// <summary>
		/// Builds a fresh closure with the same id over a different environment; the null globals
		/// does no harm because the constructor ignores that argument.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new QueryClosure(closureid, env, null);
		}
		
		/// <summary>
		/// Succeeds only when args holds exactly one element, because the test rejects nil and any
		/// list whose cdr is not nil. For (e) it returns a frame binding Expression to e; for () or
		/// (a b) it returns the empty stream.
		/// </summary>
		public  Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Expression, (Flowable) exp.car));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public  Flowable EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateQuery(env, globals);
		}
		
		/// <summary>
		/// Looks up the bound Expression and matches it against the parameter-list and call forms.
		/// From the first solution it builds a funcall of Id applied to the cached input-function
		/// compound, with two arguments, each wrapped by ForceType with LongType. The arguments
		/// come out as Filenumber then Buffer, which is the reverse of the order in which they were
		/// matched: a ParamListType form with operands b and f binds Buffer=b and Filenumber=f, and
		/// yields forced f followed by forced b.
		/// </summary>
		public  Flowable EvaluateQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp exp = env.lookupVariable(KeywordSymbols.Expression).getHead();
			Flowable flow = null;
			Frame endframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only the head of the interleaved stream is used, so when both forms match, whichever
			// frame interleave puts first wins.
			if ((flow = InterleaveQueries(exp, endframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) flow.getHead());
				// InputCompound is a static cache on VisualBasicAliasTable: it is built once as a
				// one-element compound holding VbInputStringFunctionName and reused by later
				// calls.
				return env.lookupVariable(KeywordSymbols.FuncallKeyword).apply(env.lookupVariable(KeywordSymbols.IdKeyword).apply(VisualBasicAliasTable.InputCompound ?? (VisualBasicAliasTable.InputCompound = new Compound((Sexp) VisualBasicAliasTable.VbInputStringFunctionName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.LongType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.Filenumber).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.LongType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.Buffer).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
			else
			{
				flow = endframe;
				// With no match the result is nil rather than the empty stream, so apply for id 3
				// hands back nil instead of falling into its failure branch.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		
		/// <summary>
		/// Combines two readings of exp: directly as a two-operand ParamListType form, and, through
		/// a GenericPromise with label 4, as a CallType form whose operands contain such a list.
		/// The promise defers ResolveExpression until interleave needs the second stream.
		/// </summary>
		public  Flowable InterleaveQueries(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame endframe = cframe;
			Flowable flow = null;
			flow = ExtractAssertionArguments(exp, cframe, env, globals);
			return flow.interleave(new GenericPromise(this, 4, exp, endframe, env, globals));
		}
		
		public  Flowable ResolveExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ResolveRuleArguments(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts only a compound whose functor is CallType and resolves the elements after that
		/// functor; anything else yields the empty stream.
		/// </summary>
		public  Flowable ResolveRuleArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.CallType)) != null)
			{
				return ResolveSequence(((Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Drops the first element and matches the next one as a two-operand ParamListType form.
		/// Every frame that yields is passed, together with the remaining elements, to ConjoinGoals
		/// through label 3 of call. Example: for (n p), n is skipped, p is matched, and
		/// ConjoinGoals receives nil and returns the frame. A list with fewer than two elements
		/// gives the empty stream.
		/// </summary>
		public  Flowable ResolveSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { } else { exp = exp.cdr; }
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
			return ExtractQueryArguments(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals));
		}
		
		public  Flowable ConjoinGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ConjoinGoalSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Walks the goals left to right, threading the frame from one goal into the next. A
		/// singleton result replaces the frame and the loop continues. A result with several frames
		/// stops the loop and resumes it for each frame through label 2 of call, with the goals not
		/// yet consumed; iseg is only carried into that continuation.
		/// </summary>
		public  Flowable ConjoinGoalSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable carRec = null;
			Frame carresult = cframe;
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// A goal yielding the empty stream ends the walk early, and FinishConjunction then
				// fails because goals remain.
				if ((carRec = IdentityFrame(exp.car, carresult, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (carRec.isSingletonStream()) { carresult = (Frame) carRec.getHead();} else {return carRec.flatmap(new GenericInternalFunction(this, 2, exp, iseg, env, globals));}
				}
				else
				{
					return FinishConjunction(exp, cframe, env, globals);
				}
			}
			// Reaching here means every goal was consumed, so FinishConjunction returns cframe.
			return FinishConjunction(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts any goal and returns the frame it was given, unchanged.
		/// </summary>
		public  Flowable IdentityFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Succeeds with cframe only when no goals remain; otherwise returns the empty stream.
		/// </summary>
		public  Flowable FinishConjunction(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts only a compound whose functor is ParamListType and binds its operands through
		/// BindQueryArguments.
		/// </summary>
		public  Flowable ExtractQueryArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ParamListType)) != null)
			{
				return BindQueryArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly two operands: the first is bound to Buffer and the second to
		/// Filenumber, so (b f) gives Buffer=b and Filenumber=f. One or three operands give the
		/// empty stream.
		/// </summary>
		public  Flowable BindQueryArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Buffer, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Filenumber, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same ParamListType check as ExtractQueryArguments, used for the direct form that
		/// InterleaveQueries tries without a promise.
		/// </summary>
		public  Flowable ExtractAssertionArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ParamListType)) != null)
			{
				return BindAssertionArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same binding rule as BindQueryArguments: exactly two operands, the first bound to Buffer
		/// and the second to Filenumber.
		/// </summary>
		public  Flowable BindAssertionArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Buffer, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Filenumber, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly one argument, as MatchSingleArgument does, and hands it to the goal
		/// matcher starting from an empty frame.
		/// </summary>
		public  Flowable EvaluateFirstGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return EvaluateGoalWithFrame(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Splits the goal into Functor and Rest, then adds OriginalStructure to each resulting
		/// frame through label 0 of call, so every frame handed back also records the whole goal.
		/// </summary>
		public  Flowable EvaluateGoalWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable flow = null;
			flow = CheckGoalExpression(exp, cframe, env, globals);
			return flow.flatmap(new GenericInternalFunction(this, 0, exp, env, globals));
		}
		
		public  Flowable BindGoalExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(KeywordSymbols.OriginalStructure, (Flowable) exp));
			return cframe;
		}
		
		
		/// <summary>
		/// Continuation entry for the GenericInternalFunction and GenericPromise objects created in
		/// this class. label picks the step, state holds the extra constructor arguments in their
		/// original order, and arg is the frame produced by the stream being flatmapped.
		/// </summary>
		public override Flowable  call(int label, object[] state, Sexp arg)
		{
			switch (label)
			{
				
				case 4:
					// Label 4 comes from the promise in InterleaveQueries and ignores arg; it
					// starts from the frame captured when the promise was made.
					return ResolveExpression(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
				
				case 3:
					// Label 3 resumes ResolveSequence: the remaining elements and the environment
					// were captured in state, and the frame arrives as arg.
					return ConjoinGoals(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
				
				case 2:
					// Label 2 resumes ConjoinGoalSequence with the goals still to check, the
					// untouched iseg, and the frame from arg.
					return ConjoinGoalSequence(((Compound) state[0]), ((Compound) state[1]), ((Frame) arg), ((Environment) state[2]), ((Globals) state[3]));
				
				case 1:
					// Label 1 uses this closure's own environment, not one from state. It adjoins
					// the head of arg and stores the result in the static
					// InternalFunction.addjoinresult before evaluating it.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					return DefineQueryResults(InternalFunction.addjoinresult, ((Globals) state[0]));
				
				case 0:
					// Label 0 adds the OriginalStructure binding to each frame from
					// CheckGoalExpression.
					return BindGoalExpression(((Sexp) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
				
				default:
					return (Flowable) null;
				
			}
		}
		
		/// <summary>
		/// Requires exp to pass wfeCheckExpression, whose non-null return is the compound to split;
		/// a null result rejects the goal.
		/// </summary>
		public  Flowable CheckGoalExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return ProcessGoalPattern(((Compound) exp), cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds Functor to the first element and hands the remainder to BindSegmentRemainder,
		/// while an empty compound has no functor and fails. For (f a b), Functor=f and Rest covers
		/// (a b).
		/// </summary>
		public  Flowable ProcessGoalPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Functor, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindSegmentRemainder(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Wraps the remaining elements in a SegmentAtom bound to Rest, returning a frame even when
		/// the remainder is empty.
		/// </summary>
		public  Flowable BindSegmentRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(KeywordSymbols.Rest, (Flowable) new SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Evaluates a split goal in two forced steps. First, a new id-2 closure and Rest go to
		/// MapSegment, and the outcome is defined as NewRest. Then Functor is evaluated by Eval in
		/// the optimized environment, the resulting function is applied to NewRest, and that value
		/// is defined as Result. Each definition is forced to all solutions before Result is
		/// returned.
		/// </summary>
		public  Flowable DefineQueryResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Sexp) env.defineVariable(KeywordSymbols.NewRest, env.lookupVariable(KeywordSymbols.MapSegment).apply(new QueryClosure(2, env, globals).crossCons(env.lookupVariable(KeywordSymbols.Rest).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(KeywordSymbols.Result, env.lookupVariable(KeywordSymbols.Eval).apply(env.lookupVariable(KeywordSymbols.Functor).crossCons(((Sexp) env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).apply(env.lookupVariable(KeywordSymbols.NewRest).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			return env.lookupVariable(KeywordSymbols.Result);
		}
		
		/// <summary>
		/// Same one-argument rule as MatchSingleArgument, binding the argument to X.
		/// </summary>
		public  Flowable BindFirstPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.X, (Flowable) exp.car));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Evaluates X through the EvalDepthFirst function looked up in the environment, passing it
		/// as a one-element argument list.
		/// </summary>
		public  Flowable QueryFirstPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(KeywordSymbols.EvalDepthFirst).apply(env.lookupVariable(KeywordSymbols.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Same rule as BindFirstPattern; id 0 uses it to bind its single argument to X.
		/// </summary>
		public  Flowable BindRuleHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.X, (Flowable) exp.car));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Evaluates X with Eval against the optimized environment, forces every solution while
		/// defining Result, and returns Result.
		/// </summary>
		public  Flowable DefineRuleResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Sexp) env.defineVariable(KeywordSymbols.Result, env.lookupVariable(KeywordSymbols.Eval).apply(env.lookupVariable(KeywordSymbols.X).crossCons(((Sexp) env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(KeywordSymbols.Result);
		}
	}
}
