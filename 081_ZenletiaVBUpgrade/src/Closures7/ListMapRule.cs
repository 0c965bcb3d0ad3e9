/*
 * Recognizes a three-element compound whose head is the multiply or divide operator symbol, either
 * bare or inside a typed expression. Its second element must satisfy the number predicate looked
 * up in the environment, and its third must pass the type check for the symbol this rule registers
 * under. Matching runs as a chain of streams of frames: each stage yields candidate frames and
 * hands the rest of the list to the next stage through flatmap or interleave. The call method runs
 * the deferred stages by label, and a match yields a frame whose only binding is
 * RuleSymbols.NSymbol, bound to the second element.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Closures7
{
	[Serializable()]
	public class ListMapRule:Property
	{
		public Flowable MatchExpression(Sexp exp, Frame cframe,
												 Environment env,
												 Globals globals)
		{
			// Expressions rejected by the well-formedness check yield the empty stream, meaning no
			// match; otherwise the result is treated as a compound.
			if ((exp = WfeHelper.wfeCheckExpression(exp))!=null)
				return MatchCompound((Compound)exp,cframe,env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchCompound(Compound exp, Frame cframe,
												 Environment env,
												 Globals globals)
		{
			// An empty list has no operator, so it cannot match.
			if (exp == Compound.nil)
				return KStream.theEmptyStream;
			// Each frame produced by the operator test is passed, together with the tail, to
			// MatchRest through call label 3.
			return MatchBranches(exp.car,cframe,env, globals)
				.flatmap(new GenericInternalFunction(this,3,exp.cdr,env,globals));
		}

		public Flowable MatchRest(Compound exp, Frame cframe,
												 Environment env,
												 Globals globals)
		{
			if (exp == Compound.nil)
				return KStream.theEmptyStream;
			// The second element is bound to N first so the predicate can read it; frames that
			// survive the predicate go on through label 2 to CheckTypeHead with the remaining
			// tail.
			return ApplyMatchResult(BindSubexpression(exp.car,cframe,env, globals),env,globals)
				.flatmap(new GenericInternalFunction(this,2,exp.cdr,env,globals));
		}

		public Flowable CheckTypeHead(Compound exp, Frame cframe,
												 Environment env,
												 Globals globals)
		{
			// The tail after the second element must hold exactly one item: for (op a b) it is (b)
			// and passes, while (op a) leaves nil and (op a b c) leaves two items, and both fail.
			if (exp == Compound.nil || (exp.cdr!=Compound.nil))
				return KStream.theEmptyStream;
			if (!AMHelper.isType(RuleSymbols.PixelsToTwipsYExpressionSymbol,exp.car,env, globals))
				return KStream.theEmptyStream;
			
			// No bindings are added here; the incoming frame, already carrying N, is the match
			// result.
			return cframe;
		}

		public Flowable ApplyMatchResult(Flowable matchresult, Environment env,
												 Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable condtranslation = null;
			// The predicate is evaluated in the rule's environment extended with the candidate
			// frame, so the N binding is visible to the lookup.
			condtranslation = FilterByEnvironment(env.adjoin((Frame)matchresult),globals);
			if (condtranslation == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			// A single result decides directly, and any value other than FALSE keeps the frame;
			// when there are several results, call label 1 checks each one and yields the frame
			// once per non-FALSE result.
			if (condtranslation.isSingletonStream())
			{
				if (condtranslation != Globals.FALSE)
					return matchresult;
				return KStream.theEmptyStream;
			} else {
				return condtranslation
					.flatmap(new GenericInternalFunction(this,1,matchresult));
			}
		}

		public Flowable FilterByEnvironment(Environment env, Globals globals)
		{
			// Applies the value bound to NumberPredicateSymbol to an argument list built from N's
			// value by crossCons onto nil, and returns the stream the predicate produces.
			return env.lookupVariable(RuleSymbols.NumberPredicateSymbol).apply(env
					.lookupVariable(RuleSymbols.NSymbol).crossCons(Compound.nil),
				null,globals);
		}

		public Flowable BindSubexpression(Sexp exp, Frame cframe,
												   Environment env,
												   Globals globals)
		{
			// Returns the frame produced by adding the binding, so later stages see N bound to
			// this element.
			cframe = cframe.addBinding(new Binding(RuleSymbols.NSymbol,exp));
			return cframe;
		}

		public Flowable MatchBranches(Sexp exp, Frame cframe,
												 Environment env,
												 Globals globals)
		{
			Frame nframe = cframe;
			Flowable testGen=null;
			// The multiply test runs now, while the divide test is deferred in a promise (label 0)
			// that is merged in by interleave, so either operator can start a match.
			testGen = IsPlaceholder(exp, cframe,env, globals);
			return testGen
				.interleave(new GenericPromise(this,0,exp,nframe,env,globals));
		}

		public Flowable IsWildcard(Sexp exp, Frame cframe,
												 Environment env,
												 Globals globals)
		{
			// Accepts the divide operator symbol either bare or as the expression inside a typed
			// expression; anything else yields no frames.
			if (!(exp.equalp(RuleSymbols.DivOpSymbol) ||
				  (exp.typedExpressionp() &&
				   exp.getExpression().equalp(RuleSymbols.DivOpSymbol))))
				return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable IsPlaceholder(Sexp exp, Frame cframe,
												 Environment env,
												 Globals globals)
		{
			// Same test as IsWildcard, but for the multiply operator symbol.
			if (!(exp.equalp(RuleSymbols.MulOpSymbol) ||
				  (exp.typedExpressionp() &&
				   exp.getExpression().equalp(RuleSymbols.MulOpSymbol))))
				return KStream.theEmptyStream;
			return cframe;
		}

		public ListMapRule(Environment e, Globals g)
		{
			// Stores the environment and globals for later use and registers the rule in that
			// environment under the same symbol that CheckTypeHead tests third elements against.
			env = e;
			globals = g;
			type = RuleSymbols.PixelsToTwipsYExpressionSymbol;
			env.defineVariable(RuleSymbols.PixelsToTwipsYExpressionSymbol,this);
		}

		// override the default case
		public override Flowable smatch(Sexp exp, Environment env,
										Globals globals)
		{
			Flowable toReturn = null;
			// Matching starts from the empty pair frame, so the only binding in a successful
			// result is N.
			Frame cframe=PairFrame.nil;
			toReturn = MatchExpression(exp,cframe,env, globals);
			return toReturn;
		}

		#region Implementation for interface Zenletia.Kablok.Runtime.utils.DelayedCallInterface

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			// Label 0 is the deferred divide test from MatchBranches, 1 filters one predicate
			// result, and 2 and 3 continue the list walk with the frame arriving as arg. The state
			// array order follows the arguments given after the label when each closure was built,
			// and an unknown label returns null.
			switch(label)
			{
				case 0: ret = IsWildcard((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],(Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); break;
				case 1: 
				{
					// Only a non-FALSE predicate result lets the saved frame through.
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						ret = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					} 
					break;
				} 
				case 2: ret = CheckTypeHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
				case 3: ret = MatchRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
			}
			return ret;
		}

		#endregion
	}
}
