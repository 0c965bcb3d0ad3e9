/*
 * Recognizes the shape of a closure's parameter form and rewrites it into a call to the function
 * bound to Segment. EvaluateClosure takes the head of the Params variable and tries the matchers
 * in a fixed order, starting each one from the empty frame. The first matcher that returns
 * something other than KStream.theEmptyStream supplies a frame of bindings, which is adjoined to
 * the environment before the call is built. The segment matchers walk a SegmentAtom's element list
 * and bind Title, DefaultName and, where present, Xpos and Ypos, then check any trailing elements.
 * A form that no matcher accepts raises OutOfTheLanguageException.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Object = System.Object;
using Array = System.Array;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.VBUpgrade.Closures11
{
	public partial class ClosureFormEvaluator : ClosureAtom
	{
		/// <summary>
		/// The order of the matchers sets precedence: a parameter form accepted by an earlier
		/// matcher never reaches a later one, so reordering them changes which call is produced.
		/// Every successful branch returns the result of applying Segment, and only the
		/// four-argument branch can add position arguments.
		/// </summary>
		public Flowable EvaluateClosure(Environment env, Globals globals)
		{
			// The parameter form is the first element of the value bound to Params.
			Sexp cond = env.lookupVariable(KeywordSymbols.Params).getHead();
			Flowable flag = null;
			// Each matcher starts from this empty frame, so bindings made during a failed attempt
			// are not seen by the next one. Bindings reach the environment only through adjoin
			// after a success.
			Frame ceframe = PairFrame.nil;
			// KStream.theEmptyStream is the failure marker and is compared by reference. On
			// success, the head of the returned stream is taken as the frame of bindings.
			if ((flag = EvaluateSegmentOperand(cond, ceframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)flag.getHead());
				// This shape calls Segment with an empty argument list.
				return env.lookupVariable(KeywordSymbols.Segment).apply((Compound) Compound.nil, null, globals);
			}
			else
			{
				if ((flag = EvaluateSegment(cond, ceframe, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)flag.getHead());
					Flowable segment = env.lookupVariable(KeywordSymbols.Segment);
					// Title is wrapped as ForceType applied to (StringType(), Title), so Segment
					// receives one string-typed argument.
					Flowable titleArgument = env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.StringType).apply((Compound) Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.Title).crossCons((Compound) Compound.nil)), null, globals);
					return segment.apply(titleArgument.crossCons((Compound) Compound.nil), null, globals);
				}
				else
				{
					if ((flag = MatchTwoArgumentSegment(cond, ceframe, env, globals)) != KStream.theEmptyStream)
					{
						env = env.adjoin((Frame)flag.getHead());
						Flowable segment = env.lookupVariable(KeywordSymbols.Segment);
						// Uses the same title wrapping, and DefaultName is wrapped the same way.
						// Segment gets two arguments, in the order title, default.
						Flowable titleArgument = env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.StringType).apply((Compound) Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.Title).crossCons((Compound) Compound.nil)), null, globals);
						Flowable defaultArgument = env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.StringType).apply((Compound) Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.DefaultName).crossCons((Compound) Compound.nil)), null, globals);
						return segment.apply(titleArgument.crossCons(defaultArgument.crossCons((Compound) Compound.nil)), null, globals);
					}
					else
					{
						if ((flag = MatchThreeArgumentSegment(cond, ceframe, env, globals)) != KStream.theEmptyStream)
						{
							// When three elements match, Xpos is bound but not passed on, so the
							// call is identical to the two-argument case.
							env = env.adjoin((Frame)flag.getHead());
							Flowable segment = env.lookupVariable(KeywordSymbols.Segment);
							Flowable titleArgument = env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.StringType).apply((Compound) Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.Title).crossCons((Compound) Compound.nil)), null, globals);
							Flowable defaultArgument = env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.StringType).apply((Compound) Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.DefaultName).crossCons((Compound) Compound.nil)), null, globals);
							return segment.apply(titleArgument.crossCons(defaultArgument.crossCons((Compound) Compound.nil)), null, globals);
						}
						else
						{
							if ((flag = MatchFourArgumentSegment(cond, ceframe, env, globals)) != KStream.theEmptyStream)
							{
								env = env.adjoin((Frame)flag.getHead());
								// Calls EqualQuery with Xpos and the result of calling
								// DefaultValueType with no arguments. Any head other than
								// Globals.FALSE counts as true, and in that case the positions are
								// dropped.
								Flowable defaultValueCheck = env.lookupVariable(KeywordSymbols.EqualQuery).apply(env.lookupVariable(KeywordSymbols.Xpos).crossCons(env.lookupVariable(KeywordSymbols.DefaultValueType).apply((Compound) Compound.nil, null, globals).crossCons((Compound) Compound.nil)), null, globals);
								if (defaultValueCheck.getHead() != (Object) Globals.FALSE)
								{
									Flowable segment = env.lookupVariable(KeywordSymbols.Segment);
									Flowable titleArgument = env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.StringType).apply((Compound) Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.Title).crossCons((Compound) Compound.nil)), null, globals);
									Flowable defaultArgument = env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.StringType).apply((Compound) Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.DefaultName).crossCons((Compound) Compound.nil)), null, globals);
									return segment.apply(titleArgument.crossCons(defaultArgument.crossCons((Compound) Compound.nil)), null, globals);
								}
								else
								{
									Flowable segment = env.lookupVariable(KeywordSymbols.Segment);
									Flowable titleArgument = env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.StringType).apply((Compound) Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.Title).crossCons((Compound) Compound.nil)), null, globals);
									Flowable defaultArgument = env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.StringType).apply((Compound) Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.DefaultName).crossCons((Compound) Compound.nil)), null, globals);

									// Otherwise X and Y are each built as Funcall(Id(conversion),
									// ForceType(IntegerType(), position)). Segment then receives
									// four arguments: title, default, x and y.
									Flowable xFuncall = env.lookupVariable(KeywordSymbols.FuncallKeyword);
									Flowable xId = env.lookupVariable(KeywordSymbols.IdKeyword);
									// The X conversion is a one-element list holding
									// TwipsToPixelsXName. It is created on first use and cached in
									// TwipsYCompound, so later calls reuse the same instance.
									Compound xConversion = VisualBasicAliasTable.TwipsYCompound;
									if ((object) xConversion == null)
									{
										xConversion = new Compound((Sexp) VisualBasicAliasTable.TwipsToPixelsXName, (Compound) Compound.nil);
										VisualBasicAliasTable.TwipsYCompound = xConversion;
									}
									Flowable xArgument = xFuncall.apply(xId.apply(xConversion, null, globals).crossCons(env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.IntegerType).apply((Compound) Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.Xpos).crossCons((Compound) Compound.nil)), null, globals).crossCons((Compound) Compound.nil)), null, globals);

									Flowable yFuncall = env.lookupVariable(KeywordSymbols.FuncallKeyword);
									Flowable yId = env.lookupVariable(KeywordSymbols.IdKeyword);
									// The Y conversion is cached lazily in the same way: a
									// one-element list holding TwipsToPixelsYName, stored in
									// MatchCaseCompound.
									Compound yConversion = VisualBasicAliasTable.MatchCaseCompound;
									if ((object) yConversion == null)
									{
										yConversion = new Compound((Sexp) VisualBasicAliasTable.TwipsToPixelsYName, (Compound) Compound.nil);
										VisualBasicAliasTable.MatchCaseCompound = yConversion;
									}
									Flowable yArgument = yFuncall.apply(yId.apply(yConversion, null, globals).crossCons(env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.IntegerType).apply((Compound) Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.Ypos).crossCons((Compound) Compound.nil)), null, globals).crossCons((Compound) Compound.nil)), null, globals);

									return segment.apply(titleArgument.crossCons(defaultArgument.crossCons(xArgument.crossCons(yArgument.crossCons((Compound) Compound.nil)))), null, globals);
								}
							}
							else
							{
								// This is reached only when none of the five matchers succeeds.
								throw new OutOfTheLanguageException((Flowable) VisualBasicAliasTable.MatchCaseKey);
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Accepts only a SegmentAtom; any other expression fails with the empty stream.
		/// </summary>
		public Flowable MatchFourArgumentSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
				return BindFourArguments(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the first four elements, in order, to Title, DefaultName, Xpos and Ypos, and fails
		/// with the empty stream if the list runs out first. For (a b c d e) this gives Title=a,
		/// DefaultName=b, Xpos=c and Ypos=d, then hands (e) to BindRest. A list of three elements
		/// fails at the Ypos check.
		/// </summary>
		public Flowable BindFourArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Title, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.DefaultName, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Xpos, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Ypos, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Rest to a new SegmentAtom over whatever elements remain, which is empty when
		/// exactly four were given, and returns the extended frame itself as the result. Because
		/// this step never fails, any segment of four or more elements matches.
		/// </summary>
		public Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(KeywordSymbols.Rest, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		
		/// <summary>
		/// Like the four-argument matcher, this accepts only SegmentAtom input.
		/// </summary>
		public Flowable MatchThreeArgumentSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
				return BindThreeArguments2(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds Title, DefaultName and Xpos from the first three elements and fails if there are
		/// fewer. Every remaining element must then pass MatchDefaultValueArguments.
		/// </summary>
		public Flowable BindThreeArguments2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Title, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.DefaultName, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Xpos, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchDefaultValueArguments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Walks the remaining elements, threading the frame in ceframe through each operand match.
		/// A singleton result is unwrapped and the walk continues. A stream of several frames is
		/// handed to flatmap with internal function 9, carrying the unconsumed tail, iseg, env and
		/// globals.
		/// </summary>
		public Flowable MatchDefaultValueArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable flag = null;
			Frame ceframe = cframe;
			while (exp != Compound.nil)
			{
				if ((flag = MatchDefaultValueOperand(exp.car, ceframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (flag.isSingletonStream())
					{
						ceframe = (Frame) flag.getHead();
					}
					else
					{
						return flag.flatmap(new GenericInternalFunction(this, 9, new Object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					// exp is not nil here, so this always yields the empty stream; a single
					// element that is not a default-value form makes the whole match fail, as with
					// foo in (t d x foo).
					return FrameIfNilTail3(exp, cframe, env, globals);
				} 
			}
			// The loop only exits when exp is nil, so this returns a frame.
			return FrameIfNilTail3(exp, cframe, env, globals);
		}
		
		public Flowable MatchDefaultValueOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchDefaultValueForm(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds with the given frame only for an empty list; otherwise returns the empty
		/// stream.
		/// </summary>
		public Flowable FrameIfNilTail3(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression signals a mismatch here with null. A match must be a form
		/// headed by DefaultValueType with no arguments, so (DefaultValueType) passes and
		/// (DefaultValueType 1) fails in FrameIfNilArguments.
		/// </summary>
		public Flowable MatchDefaultValueForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.DefaultValueType)) == null)
				return KStream.theEmptyStream;
			return FrameIfNilArguments(((Compound) exp).cdr, cframe, env, globals);
		}
		
		public Flowable FrameIfNilArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Tried before the three- and four-argument matchers, this accepts only a SegmentAtom.
		/// </summary>
		public Flowable MatchTwoArgumentSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
				return BindTwoArguments2(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds Title and DefaultName from the first two elements and fails if the list is
		/// shorter. The rest is then checked with MatchRemainingForms.
		/// </summary>
		public Flowable BindTwoArguments2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Title, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.DefaultName, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchRemainingForms(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Performs the same walk as MatchDefaultValueArguments, except that each element is
		/// checked with EvaluateForm. The multi-frame case uses internal function 8, and the end
		/// check is FrameIfNilList.
		/// </summary>
		public Flowable MatchRemainingForms(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable flag = null;
			Frame ceframe = cframe;
			while (exp != Compound.nil)
			{
				if ((flag = EvaluateForm(exp.car, ceframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (flag.isSingletonStream())
					{
						ceframe = (Frame) flag.getHead();
					}
					else
					{
						return flag.flatmap(new GenericInternalFunction(this, 8, new Object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					return FrameIfNilList(exp, cframe, env, globals);
				} 
			}
			return FrameIfNilList(exp, cframe, env, globals);
		}
	}
}
