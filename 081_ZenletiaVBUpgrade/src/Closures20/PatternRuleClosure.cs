/*
 * Implements four numbered pattern rules as one closure whose apply method picks a rule by
 * closureid, matches the argument list into a binding frame, and runs that rule's body in the
 * closure environment extended with the frame. A failed match is signalled by
 * KStream.theEmptyStream. When the caller passes UpgradeSymbols.Callxoperator, rules 2 and 3 run
 * the body over every frame in the match stream rather than only the first. Deferred work comes
 * back through call(label, state, arg), where each label resumes a particular method with the
 * values packed into its state array.
 */
using System;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;using Zenletia.Kablok.Runtime;using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;

using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Closures20
{
	[Serializable()]
	public class PatternRuleClosure	: ClosureAtom	{
		/// <summary>
		/// The globals argument is not stored, so getcopy can pass null for it.
		/// </summary>
		public PatternRuleClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Selects the rule in apply and is copied by getcopy; it is set only by the constructor.
		/// </summary>
		public int closureid = 0;
		public override Flowable apply(Compound args, Flowable exp, Globals globals)		{
			Flowable result = null;
			Flowable args1 = null;
			switch (closureid)
			{
				// Rule 3 splits the arguments into a head, a middle segment and a last element,
				// then builds a cast form or a conversion call.
				case 3:
					args1 = this.BindHeadSegment(
						args,this.env,globals);
					if(args1!=KStream.theEmptyStream)
					{
						if(exp!=UpgradeSymbols.Callxoperator)
						{
							result=
								this.CheckConditionalBranch(
							
								env.adjoin((Frame)args1.Head),globals);
						}
						else
						{
							// Label 2 sends each frame of the stream back through call into
							// CheckConditionalBranch.
							result=
								args1.flatmap(
									new GenericInternalFunction(this,2,new object[]{globals}));
						}
					}
					break;
				// Rule 2 accepts one cast-form argument and returns its first operand.
				case 2:
					args1 = this.MatchHeadExpression(
						args,this.env,globals);
					if(args1!=KStream.theEmptyStream)
					{
						if(exp!=UpgradeSymbols.Callxoperator)
						{
							result=
								this.GetCurrentSegment(
							
								env.adjoin((Frame)args1.Head),globals);
						}
						else
						{
							// Label 0 sends each frame back through call into GetCurrentSegment.
							result=
								args1.flatmap(
									new GenericInternalFunction(this,0,new object[]{globals}));
						}
					}
					break;
				// Rule 1 accepts exactly one argument and returns it unchanged.
				case 1:
					args1 = this.BindSingleElement(
						args,this.env,globals);
					if(args1!=KStream.theEmptyStream)
					{
						result=
						this.GetSingleBinding(
							
							env.adjoin((Frame)args1.Head),globals);
					}
					break;
				// Rule 0 accepts only a single argument equal to VbNameTable.ConvertToCharName and
				// expands it to a KeywordChar call with no arguments.
				case 0:
					args1 = this.MatchEmptyPattern(
						args,this.env,globals);
					if(args1!=KStream.theEmptyStream)
					{
						result=
						this.ApplyEmptyArguments(
							
							env.adjoin((Frame)args1.Head),globals);
					}
					break;
			}
			// No match: under Callxoperator this yields an empty stream, a symbol expression is
			// returned as it is, and anything else throws OutOfTheLanguageException.
			if(args1==KStream.theEmptyStream)
			{
			if(exp==UpgradeSymbols.Callxoperator)
			{
				result = KStream.theEmptyStream;
			}
			else if (exp is SymbolAtom)
			{
				result=exp;
			}
			else
			{
				throw new OutOfTheLanguageException(exp);
			}
			}
			return result;
		}
		/// <summary>
		/// The copy keeps the rule number but takes the supplied environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)		{
			return new PatternRuleClosure(closureid, env, null);
		}

		/// <summary>
		/// Binds TargetPrimitiveType to the first argument and matches the rest. An empty list
		/// fails at once.
		/// </summary>
		public Flowable BindHeadSegment(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if(exp!=Compound.nil)
			{
				frame = frame.addBinding(new Binding(UpgradeSymbols.TargetPrimitiveType, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return this.MatchSegments(exp, exp, frame, env, globals);
		}

		/// <summary>
		/// Tries each split of exp into a segment followed by a single last element. For (a b c)
		/// the segment grows from empty to (a), then to (a b), and the match succeeds when (c) is
		/// left. The segment object is already bound in cframe, so setEnd changes what that binding
		/// sees.
		/// </summary>
		public Flowable MatchSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame startFrame = cframe;
			Flowable matched = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.SourceTypeOpt, (Flowable)segment));
			while(exp!=Compound.nil)
			{
				if((matched = this.MatchSingleElement(exp, cframe, env, globals))!=KStream.theEmptyStream)
				{
					// Returns the match, interleaved with a promise (label 1) that retries from
					// exp.cdr using startFrame, so the retry gets a fresh segment.
					return matched.interleave(
						new GenericPromise(this,1,new object[]{exp, iseg, startFrame, env, globals}));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// Reached with exp nil, for example after the head alone, and MatchSingleElement then
			// fails. This means rule 3 needs at least two arguments.
			return this.MatchSingleElement(exp, cframe, env, globals);
		}

		/// <summary>
		/// Succeeds only on a one-element list, binding that element to PartiallyExpandedExp.
		/// </summary>
		public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil && exp.cdr==Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.PartiallyExpandedExp, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable CheckConditionalBranch(Environment env, Globals globals)
		{
			Flowable negated;
			// If GenerateCsharp is anything but FALSE, the rule goes on to ApplyRuleExpansion.
			// Otherwise it builds the cast form directly.
			if(env.lookupVariable(UpgradeSymbols.GenerateCsharp).getHead()!=Globals.FALSE)
			{
				negated = Globals.FALSE;
			}
			else
			{
				negated = Globals.TRUE;
			}
			if(negated.getHead()==Globals.FALSE)
			{
				return this.ApplyRuleExpansion(env, globals);
			}
			// Applies KeywordCast to the list (last element, segment items spliced in by
			// crossAppend, target type). For (T a b c) the arguments are (c a b T).
			return env.lookupVariable(UpgradeSymbols.KeywordCast).apply(
				env.lookupVariable(UpgradeSymbols.PartiallyExpandedExp).crossCons(
					env.lookupVariable(UpgradeSymbols.SourceTypeOpt).crossAppend(
						env.lookupVariable(UpgradeSymbols.TargetPrimitiveType).crossCons((Flowable)Compound.nil))),
				(Flowable)null, globals);
		}

		/// <summary>
		/// Asks GetConversionFunctionName for the target type. A nil name gives the same cast form,
		/// and any other name gives a KeywordFuncall of that function on RemoveCast of the last
		/// element.
		/// </summary>
		public Flowable ApplyRuleExpansion(Environment env, Globals globals)
		{
			Sexp functionName = env.lookupVariable(UpgradeSymbols.GetConversionFunctionName).apply(
				env.lookupVariable(UpgradeSymbols.TargetPrimitiveType).crossCons((Flowable)Compound.nil),
				(Flowable)null, globals).getHead();
			Flowable bound = null;
			if((bound = this.CheckExpressionEmpty(functionName, PairFrame.nil, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)bound.getHead());
				return env.lookupVariable(UpgradeSymbols.KeywordCast).apply(
					env.lookupVariable(UpgradeSymbols.PartiallyExpandedExp).crossCons(
						env.lookupVariable(UpgradeSymbols.SourceTypeOpt).crossAppend(
							env.lookupVariable(UpgradeSymbols.TargetPrimitiveType).crossCons((Flowable)Compound.nil))),
					(Flowable)null, globals);
			}
			if((bound = this.BindExpression(functionName, PairFrame.nil, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)bound.getHead());
				return env.lookupVariable(UpgradeSymbols.KeywordFuncall).apply(
					env.lookupVariable(UpgradeSymbols.KeywordId).apply(
						env.lookupVariable(UpgradeSymbols.ConversionFunction).crossCons((Flowable)Compound.nil),
						(Flowable)null, globals).crossCons(
						env.lookupVariable(UpgradeSymbols.RemoveCast).apply(
							env.lookupVariable(UpgradeSymbols.PartiallyExpandedExp).crossCons((Flowable)Compound.nil),
							(Flowable)null, globals).crossCons((Flowable)Compound.nil)),
					(Flowable)null, globals);
			}
			throw new OutOfTheLanguageException((Flowable)VbNameTable.MatchCaseFlag);
		}

		public Flowable BindExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(UpgradeSymbols.ConversionFunction, (Flowable)expr));
			return cframe;
		}

		/// <summary>
		/// Succeeds, returning cframe, only when expr is nil.
		/// </summary>
		public Flowable CheckExpressionEmpty(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if(expr!=Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}

		/// <summary>
		/// Needs exactly one argument and passes it to the functor check.
		/// </summary>
		public Flowable MatchHeadExpression(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if(exp!=Compound.nil && exp.cdr==Compound.nil)
			{
				return this.CheckFunctorMatch(exp.car, frame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// When WfeHelper reports a match against KeywordCast, the returned expression is cast to
		/// Compound and its operands, the cdr, are bound.
		/// </summary>
		public Flowable CheckFunctorMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.KeywordCast))!=null)
			{
				return this.BindFirstAndRest(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds Expression to the first operand and fails if there is none.
		/// </summary>
		public Flowable BindFirstAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expression, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return this.BindSegmentRest(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Types to every remaining operand, from exp to the end of the list. The iseg
		/// argument is not read.
		/// </summary>
		public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(
				new Binding(UpgradeSymbols.Types, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		public Flowable GetCurrentSegment(Environment env, Globals globals)
		{
			return env.lookupVariable(UpgradeSymbols.Expression);
		}

		public Flowable BindSingleElement(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if(exp!=Compound.nil && exp.cdr==Compound.nil)
			{
				frame = frame.addBinding(new Binding(UpgradeSymbols.Expression, (Flowable)exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable GetSingleBinding(Environment env, Globals globals)
		{
			return env.lookupVariable(UpgradeSymbols.Expression);
		}

		public Flowable MatchEmptyPattern(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if(exp!=Compound.nil && exp.cdr==Compound.nil && exp.car.equalp((Sexp)VbNameTable.ConvertToCharName))
			{
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable ApplyEmptyArguments(Environment env, Globals globals)
		{
			return env.lookupVariable(UpgradeSymbols.KeywordChar).apply((Compound)Compound.nil, (Flowable)null, globals);
		}

		/// <summary>
		/// Resumes deferred work. Labels 2 and 0 take the frame from the head of arg, and label 1
		/// unpacks the state saved by MatchSegments.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 2:
					// Stores the extended environment in the static InternalFunction.addjoinresult
					// and then reads it back on the next line.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = this.CheckConditionalBranch(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 1:
					// state[0] is the list where the last split was found. Continuing from its cdr
					// means the search never revisits that split.
					result = this.MatchSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 0:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = this.GetCurrentSegment(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
			}
			return result;
		}
	}
}
