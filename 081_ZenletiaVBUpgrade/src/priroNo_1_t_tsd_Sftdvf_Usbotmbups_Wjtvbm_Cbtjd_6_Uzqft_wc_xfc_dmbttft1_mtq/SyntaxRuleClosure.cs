/*
 * Rewrites a matched argument list into a new call, and apply picks one of four rules by
 * closureid. Each rule first matches the arguments into a frame of bindings, where an empty stream
 * means no match. It then extends the closure's environment with the first frame, or with every
 * frame when the caller passes CallXOperator, and builds the replacement from variables looked up
 * there. Multi-step matches chain through GenericInternalFunction and GenericPromise objects
 * carrying a label and a state array; call reads the label back to resume, so each state layout
 * must match the casts in call. Rule 1 creates rule-2 closures to process each argument of the
 * expression it matched.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_xfc_dmbttft1_mtq
{
	[System.Serializable()]
	public class SyntaxRuleClosure : ClosureAtom
	{
		
		
		/// <summary>
		/// Selects the rule apply runs (0 to 3); with any other value apply matches nothing and
		/// returns null.
		/// </summary>
		public int closureid = 0;/* explicit closure number used for dispatching */
		
		/// <summary>
		/// globals is not stored, which is why getcopy can pass null for it.
		/// </summary>
		public SyntaxRuleClosure(int cid, Environment env, Globals globals) : base(env)
		{
			
			
			closureid = cid;
			
		}
		/// <summary>
		/// Resumes a suspended matching step: label picks the step, state holds the values captured
		/// when the function or promise was built, and arg is the current solution frame. Labels 1
		/// and 6 take the frame from arg.getHead() instead. An unknown label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			/* explicit sequencer dispatch */
			
			Flowable result = null;
			switch (label)
			{
				case 6: 
					// Per-solution counterpart of the non-CallXOperator rule-3 branch in apply;
					// the extended environment also goes into a shared static field.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					return BuildExpansion(InternalFunction.addjoinresult, (Globals) state[0]);
				case 5: 
					return ExpandBindings((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				case 4: 
					// Retries the split search one element further on (state[0].cdr), from the
					// frame saved before ElemsOne was bound.
					return ExpandBindingsFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				case 3: 
					return ExpandSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				case 2: 
					return BindSexp((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				case 1: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					return DefineStandardExpansion(InternalFunction.addjoinresult, (Globals) state[0]);
				case 0: 
					return BindSexpVariable((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
			}
			return result;
		}
		/// <summary>
		/// exp decides what a failed match yields: CallXOperator gives the empty stream, a
		/// SymbolAtom comes back unchanged, and anything else throws OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			/* interpreted dispatcher using compare and jump instructions */
			Flowable result = null;
			Flowable evalresult = null;
			// Rule 2 takes exactly one argument and evaluates it through EvalDepthFirst.
			if (closureid == 2)
			{
				evalresult = MatchSingle(args, env, globals);
				if (evalresult != KStream.theEmptyStream)
				{
					return ApplyExpansion(env.adjoin((Frame) evalresult.getHead()), globals);
				}
			}
			else if (closureid == 3)
			{
				evalresult = EvaluateBody(args, env, globals);
				if (evalresult != KStream.theEmptyStream)
				{
					// Without CallXOperator only the first match is expanded; with it, every match
					// is expanded lazily through label 6.
					if (exp != WebClassKeywords.CallXOperator)
					{
						return BuildExpansion(env.adjoin((Frame) evalresult.getHead()), globals);
					}
					else
					{
						return evalresult.flatmap(new GenericInternalFunction(this, 6, new object[]{globals}));
					}
				}
			}
			else if (closureid == 1)
			{
				// Rule 1 takes one expression, splits it into Functor and Rest, and rebuilds the
				// call with each argument passed through rule 2.
				evalresult = ExpandWrapper(args, env, globals);
				if (evalresult != KStream.theEmptyStream)
				{
					if (exp != WebClassKeywords.CallXOperator)
					{
						return DefineStandardExpansion(env.adjoin((Frame) evalresult.getHead()), globals);
					}
					else
					{
						return evalresult.flatmap(new GenericInternalFunction(this, 1, new object[]{globals}));
					}
				}
			}
			else if (closureid == 0)
			{
				// Rule 0 takes one argument and evaluates it with the optimized environment.
				evalresult = MatchSingleAlternative(args, env, globals);
				if (evalresult != KStream.theEmptyStream)
				{
					return DefineSimpleExpansion(env.adjoin((Frame) evalresult.getHead()), globals);
				}
			}
			
			if (evalresult == KStream.theEmptyStream)
			{
				if (exp == WebClassKeywords.CallXOperator)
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
			// Keeps the rule number but closes over the given environment.
			return new SyntaxRuleClosure(closureid, env, null);
		}
		/// <summary>
		/// Rule-3 matcher: the first argument must pass ExpandFirst, which binds TypeSymbol, and
		/// the rest go to ExpandBindings through label 5. No arguments means no match.
		/// </summary>
		public Flowable EvaluateBody(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil)
			{
				return ExpandFirst(exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandBindings(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandBindingsFrom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries every split of exp around one element that matches EvaluateSequence. Example: for
		/// (a P b), where P is a property form with name n and value v, the first try fails on a,
		/// so ElemsOne grows to (a). The second try binds NameSymbol=n, SymbolOne=(v) and
		/// ElemsTwo=(b), and later splits stay pending in a promise.
		/// </summary>
		public Flowable ExpandBindingsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame newframe = cframe;
			Flowable end = null;
			SegmentAtom segment;
			// The segment starts empty (iseg equals exp) and is the object bound as ElemsOne, so
			// setEnd below widens the bound value in place.
			segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(WebClassKeywords.ElemsOne, segment));
			while (exp != Compound.nil)
			{
				if ((end = EvaluateSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// interleave returns this solution first while keeping the search over later
					// splits available.
					return end.interleave(new GenericPromise(this, 4, new object[]{exp, iseg, newframe, env, globals}));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// exp is nil here, so this is the empty stream: a list with no matching element gives
			// no solutions.
			return EvaluateSequence(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the head as a property form, then binds ElemsTwo to the tail through label 3.
		/// </summary>
		public Flowable EvaluateSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return ExpandFunctorArguments(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(WebClassKeywords.ElemsTwo, new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		public Flowable ExpandFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// The element must pass the functor check for AmpVbProp; its arguments are then
			// matched below.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WebClassKeywords.AmpVbProp)) != null)
			{
				return ExpandCdrArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		public Flowable ExpandCdrArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Requires at least one argument, and that the first equals NameKey.
			if (! (exp == Compound.nil || ! exp.car.equalp(WebClassKeys.NameKey)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			
			// The element after NameKey is bound as NameSymbol and must exist.
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(WebClassKeywords.NameSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			// Whatever remains, possibly nothing, becomes the SymbolOne segment.
			return BindRemainder(exp, exp, cframe, env, globals);
		}
		public Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(WebClassKeywords.SymbolOne, new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		/// <summary>
		/// Checks the type form, then binds TypeSymbol to the whole form through label 2.
		/// </summary>
		public Flowable ExpandFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable resultF = null;
			
			resultF = ExpandFunctorCheck(exp, cframe, env, globals);
			
			return resultF.flatmap(new GenericInternalFunction(this, 2, new object[]{exp, env, globals}));
		}
		public Flowable BindSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(WebClassKeywords.TypeSymbol, exp));
			return cframe;
		}
		public Flowable ExpandFunctorCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WebClassKeywords.AmpType)) != null)
			{
				return ExpandSingle(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		public Flowable ExpandSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Exactly one argument is accepted: nil or a second argument gives no match.
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return ExpandStringAtom(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		public Flowable ExpandStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				// The string is matched as a list of its characters.
				return MatchSevenElementPattern(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Compares a seven-character list position by position with WebClassKeys constants. Any
		/// other length, or the first differing character, gives the empty stream.
		/// </summary>
		public Flowable MatchSevenElementPattern(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp.Length() == 7)
			{
				if (exp.car.equalp(WebClassKeys.WebLetterW))
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				
				if (exp.car.equalp(WebClassKeys.WebLetterE))
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				
				if (exp.car.equalp(WebClassKeys.WebLetterB))
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				
				if (exp.car.equalp(WebClassKeys.ItemLetterI))
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				
				if (exp.car.equalp(WebClassKeys.ItemLetterT))
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				
				if (exp.car.equalp(WebClassKeys.WebLetterE))
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				
				if (exp.car.equalp(WebClassKeys.ItemLetterM))
				{
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				
				// A full match adds no bindings and hands back the incoming frame.
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		public Flowable BuildExpansion(Environment env, Globals globals)
		{
			// Calls AmpVbWebItemObject with TypeSymbol, NameSymbol, the ElemsOne elements spliced
			// in, then a fresh AmpVbProp call on NameKey, NameSymbol and the SymbolOne elements,
			// then the ElemsTwo elements. The matched property form is therefore rebuilt in its
			// original position.
			return env.lookupVariable(WebClassKeywords.AmpVbWebItemObject).apply(env.lookupVariable(WebClassKeywords.TypeSymbol).crossCons(env.lookupVariable(WebClassKeywords.NameSymbol).crossCons(env.lookupVariable(WebClassKeywords.ElemsOne).crossAppend(env.lookupVariable(WebClassKeywords.AmpVbProp).apply(WebClassKeys.NameKey.crossCons(env.lookupVariable(WebClassKeywords.NameSymbol).crossCons(env.lookupVariable(WebClassKeywords.SymbolOne).crossAppend((Flowable) Compound.nil))), null, globals).crossCons(env.lookupVariable(WebClassKeywords.ElemsTwo).crossAppend((Flowable) Compound.nil))))), null, globals);
		}
		public Flowable MatchSingle(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(WebClassKeywords.SymbolX, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		public Flowable ApplyExpansion(Environment env, Globals globals)
		{
			// The single matched argument is passed as a one-element list.
			return env.lookupVariable(WebClassKeywords.EvalDepthFirst).apply(env.lookupVariable(WebClassKeywords.SymbolX).crossCons((Flowable) Compound.nil), null, globals);
		}
		public Flowable MatchSingleAlternative(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(WebClassKeywords.SymbolX, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		public Flowable DefineSimpleExpansion(Environment env, Globals globals)
		{
			// forceAllSolutions makes the evaluation run now, before Result is read back on the
			// next line.
			env.defineVariable(WebClassKeywords.Result, env.lookupVariable(WebClassKeywords.Eval).apply(env.lookupVariable(WebClassKeywords.SymbolX).crossCons(((Sexp) env.optimize()).crossCons((Flowable) Compound.nil)), null, globals)).forceAllSolutions();
			return env.lookupVariable(WebClassKeywords.Result);
		}
		public Flowable ExpandPrefix(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable resultF = null;
			
			resultF = CheckExpression(exp, cframe, env, globals);
			return resultF.flatmap(new GenericInternalFunction(this, 0, new object[]{exp, env, globals}));
			
		}
		/// <summary>
		/// Any expression accepted by wfeCheckExpression is split into head and tail.
		/// </summary>
		public Flowable CheckExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return ExpandHead((Compound) exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		public Flowable ExpandHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(WebClassKeywords.Functor, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return BindTail(exp, exp, cframe, env, globals);
		}
		public Flowable BindTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(WebClassKeywords.Rest, new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		public Flowable DefineStandardExpansion(Environment env, Globals globals)
		{
			// Builds a rule-2 closure over this environment and maps it across the Rest segment to
			// get NewRest, forcing every solution.
			env.defineVariable(WebClassKeywords.NewRest, env.lookupVariable(WebClassKeywords.MapSegment).apply(new SyntaxRuleClosure(2, env, globals).crossCons(env.lookupVariable(WebClassKeywords.Rest).crossCons((Flowable) Compound.nil)), null, globals)).forceAllSolutions();
			// Evaluates Functor with the optimized environment, then applies the result to the
			// NewRest elements.
			env.defineVariable(WebClassKeywords.Result, env.lookupVariable(WebClassKeywords.Eval).apply(env.lookupVariable(WebClassKeywords.Functor).crossCons(((Sexp) env.optimize()).crossCons((Flowable) Compound.nil)), null, globals).apply(env.lookupVariable(WebClassKeywords.NewRest).crossAppend((Flowable) Compound.nil), null, globals)).forceAllSolutions();
			return env.lookupVariable(WebClassKeywords.Result);
		}
		public Flowable ExpandWrapper(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Exactly one argument is accepted; it is then split into Functor and Rest, and
			// OriginalStructure is bound through label 0.
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return ExpandPrefix(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		public Flowable BindSexpVariable(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(WebClassKeywords.OriginalStructure, exp));
			return cframe;
		}
	}
}
