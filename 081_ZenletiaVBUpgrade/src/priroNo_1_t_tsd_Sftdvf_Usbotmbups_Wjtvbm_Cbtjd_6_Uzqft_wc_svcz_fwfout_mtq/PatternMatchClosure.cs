/*
 * Implements four pattern-matching closures over parsed s-expressions, and closureid picks which
 * one apply runs. Each closure first matches its argument list against a fixed shape, producing
 * Frames of bindings through chains of Match and Bind methods joined by flatmap and interleave. It
 * then runs a body in the closure's environment extended with a match frame, calling functions
 * looked up by symbol such as GetEventDeclArgsInType or MatchArgs. Continuations are
 * GenericInternalFunction or GenericPromise objects holding an integer label and a state array,
 * and call routes each label to its next step. A failed match is KStream.theEmptyStream, which
 * apply turns into an empty result, the symbol exp itself, or an OutOfTheLanguageException.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_fwfout_mtq
{
	using System;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.utils;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	/// <summary>
	/// Matching methods keep their progress in parameters and in continuation state arrays rather
	/// than in fields. Each intermediate result is a Flowable: KStream.theEmptyStream for no match,
	/// a single Frame for one match, or a stream of frames.
	/// </summary>
	[Serializable]
	public class PatternMatchClosure : ClosureAtom
	{
		/// <summary>
		/// Matches the argument list of closure 3. The first element must be an AmpType form with
		/// arguments (SeparatorKeyword T), which binds TheType to T. The remaining arguments go to
		/// MatchEventArgsRest through label 21, once for each frame the first-element match yields.
		/// An empty argument list fails at once.
		/// </summary>
		public Flowable MatchEventArgsPattern(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil)
			{
				Flowable result = this.MatchAmpTypeSeparator(exp.car, frame, env, globals);
				// This layout must agree with case 21 of call: [0] the arguments after the first,
				// [1] env, [2] globals.
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return result.flatmap(new GenericInternalFunction(this, 21, state));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continues closure 3 on the arguments after the first. It binds EventName to the next
		/// element, then requires exactly one element left, which becomes EventArgs before the
		/// length guard is applied. For example, the rest [E, A] binds EventName=E and EventArgs=A,
		/// while [E] or [E, A, B] yields the empty stream.
		/// </summary>
		public Flowable MatchEventArgsRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.EventName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// Exactly one element must remain after the event name.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return this.FilterEventArgsCondition(this.BindEventArgs(exp.car, cframe, env, globals), env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Keeps matchresult, a single frame, only when the guard from EvaluateEventArgsCondition,
		/// run in env extended by that frame, is not FALSE. A single-valued guard is decided here
		/// directly. A multi-valued guard is mapped through label 20, so each non-FALSE value
		/// yields the same frame again and each FALSE value contributes nothing.
		/// </summary>
		public Flowable FilterEventArgsCondition(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable flowable;
			// An earlier failure propagates without evaluating the guard, which needs EventArgs
			// bound.
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			flowable=null;
			// The cast relies on matchresult being the Frame that BindEventArgs returns.
			flowable = this.EvaluateEventArgsCondition(env.adjoin(((Frame)matchresult)), globals);
			if (flowable == KStream.theEmptyStream)
			{
				flowable = KStream.theEmptyStream;
			}
			else
			{
				// A one-valued guard is decided here, and several values are mapped below.
				if (flowable.isSingletonStream())
				{
					if (flowable != Globals.FALSE)
					{
						flowable = matchresult;
					}
					else
					{
						flowable = KStream.theEmptyStream;
					}
				}
				else
				{
					Flowable flowable2 = flowable;
					PatternMatchClosure rhs = this;
					int label = 20;
					object[] state = new object[1];
					state[0] = matchresult;
					flowable = flowable2.flatmap(new GenericInternalFunction(rhs, label, state));
				}
			}
			return flowable;
		}
		
		/// <summary>
		/// Guard for closure 3: EventArgs must be a segment according to IsSegment, and its
		/// SegmentLength must be greater than EventArgsLengthLimit according to GreaterThan. The
		/// early FALSE return means SegmentLength is only called once IsSegment has accepted the
		/// value.
		/// </summary>
		public Flowable EvaluateEventArgsCondition(Environment env, Globals globals)
		{
			// Only the first solution of IsSegment is inspected.
			if (env.lookupVariable(ParserSymbols.IsSegment).apply(env.lookupVariable(ParserSymbols.EventArgs).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			// The segment length and the limit form a two-element argument list for GreaterThan.
			// Its result may have several values, which FilterEventArgsCondition handles.
			return env.lookupVariable(ParserSymbols.GreaterThan).apply(env.lookupVariable(ParserSymbols.SegmentLength).apply(env.lookupVariable(ParserSymbols.EventArgs).crossCons(Compound.nil), null, globals).crossCons(CachedAtoms.EventArgsLengthLimit.crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds EventArgs to exp unconditionally, so this step cannot fail.
		/// </summary>
		public Flowable BindEventArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.EventArgs, exp));
			return cframe;
		}
		
		/// <summary>
		/// Accepts only a form headed by AmpType and matches that form's arguments. A null result
		/// from wfeFunctorCheckExpression is treated as no match.
		/// </summary>
		public Flowable MatchAmpTypeSeparator(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.AmpType);
			if (exp != null)
			{
				return this.MatchSeparatorAndType(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly two arguments, the first equalp to SeparatorKeyword, and binds TheType
		/// to the second. For example, (SeparatorKeyword Foo) binds TheType=Foo, while (Foo) or
		/// (SeparatorKeyword Foo Bar) fails.
		/// </summary>
		public Flowable MatchSeparatorAndType(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				if (!(exp.car.equalp(CachedAtoms.SeparatorKeyword)))
				{
					return KStream.theEmptyStream;
				}
				else
				{
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(ParserSymbols.TheType, exp.car));
					exp = exp.cdr;
					return cframe;
				}
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body of closure 3. It calls GetEventDeclArgsInTypeInterface with TheType, EventName and
		/// the SegmentRest of EventArgs, all read from the environment that the caller extended
		/// with the match frame.
		/// </summary>
		public Flowable BuildEventDeclArgsInTypeInterface(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.GetEventDeclArgsInTypeInterface).apply(env.lookupVariable(ParserSymbols.TheType).crossCons(env.lookupVariable(ParserSymbols.EventName).crossCons(env.lookupVariable(ParserSymbols.SegmentRest).apply(env.lookupVariable(ParserSymbols.EventArgs).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Pattern of closure 2: exactly three arguments, bound in order to TypeKeyword, EventName
		/// and EventArgs. It yields one frame at most, so apply has no further solutions to map
		/// over.
		/// </summary>
		public Flowable MatchEventTypeArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() == 3)
			{
				frame = frame.addBinding(new Binding(ParserSymbols.TypeKeyword, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(ParserSymbols.EventName, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(ParserSymbols.EventArgs, exp.car));
				exp = exp.cdr;
				return frame;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body of closure 2, in dependent steps. It defines TypeCompleteName from the symbol
		/// table's GetCompleteName of TypeKeyword, possibly replaces it in
		/// NormalizeTypeCompleteName, and looks up EventsInterfaceType for the final name. Only
		/// when that type is not null does it call GetEventDeclArgsInType with it, EventName and
		/// EventArgs. Each step reads the variable set by the one before, so these statements must
		/// keep their order. Returns Compound.nil when no events interface type is found.
		/// </summary>
		public Flowable BuildEventDeclArgsInType(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(ParserSymbols.TypeCompleteName, MUtils.the_sexecuting(ParserSymbols.GetCompleteName, env.lookupVariable(ParserSymbols.SymbolTableRef)).apply(env.lookupVariable(ParserSymbols.TypeKeyword).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			this.NormalizeTypeCompleteName(env, globals).forceAllSolutions();
			((Sexp)env.defineVariable(ParserSymbols.EventsInterfaceType, env.lookupVariable(ParserSymbols.GetEventInterfaceType).apply(env.lookupVariable(ParserSymbols.TypeCompleteName).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			// IsNull answering FALSE means an interface type was found.
			if (env.lookupVariable(ParserSymbols.IsNull).apply(env.lookupVariable(ParserSymbols.EventsInterfaceType).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)
			{
				return env.lookupVariable(ParserSymbols.GetEventDeclArgsInType).apply(env.lookupVariable(ParserSymbols.EventsInterfaceType).crossCons(env.lookupVariable(ParserSymbols.EventName).crossCons(env.lookupVariable(ParserSymbols.EventArgs).crossCons(Compound.nil))), null, globals);
			}
			return Compound.nil;
		}
		
		/// <summary>
		/// Replaces TypeCompleteName with ReplacementTypeName when its first solution is a string
		/// ending in the fixed twelve-element character sequence tested by MatchKnownTypeNameChars.
		/// Otherwise it leaves the name alone and returns Compound.nil. The match frame binds
		/// Garbage to the characters before that ending. It is adjoined only for the assignment,
		/// because the reassigned env is local to this method.
		/// </summary>
		public Flowable NormalizeTypeCompleteName(Environment env, Globals globals)
		{
			// Only the first solution of TypeCompleteName is examined.
			Sexp head = env.lookupVariable(ParserSymbols.TypeCompleteName).getHead();
			Flowable flowable = null;
			Frame frame = PairFrame.nil;
			if ((flowable = this.MatchTypeNameString(head, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)(flowable.getHead())));
				return env.setVariable(ParserSymbols.TypeCompleteName, CachedAtoms.ReplacementTypeName);
			}
			else
			{
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// Only string atoms are matched. Each is turned into a list of character atoms so the list
		/// matchers can walk it.
		/// </summary>
		public Flowable MatchTypeNameString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return this.MatchTypeNameChars(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchTypeNameChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchTypeNameSuffix(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries each split point of the character list. Garbage is bound to the prefix from iseg
		/// up to exp, and the suffix starting at exp must pass MatchKnownTypeNameChars. That test
		/// needs exactly twelve elements, so only the split that leaves twelve characters can
		/// succeed. For example, a 15-character list fails at offsets 0 to 2 and matches at offset
		/// 3, with Garbage holding the first three characters. A list shorter than twelve fails at
		/// every offset and at nil.
		/// </summary>
		public Flowable MatchTypeNameSuffix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Frame without Garbage, saved so the continuation can bind a new Garbage segment.
			Frame frame = cframe;
			Flowable flowable = null;
			SegmentAtom segmentAtom = new SegmentAtom(iseg, exp);
			// The same SegmentAtom stays in the frame and is widened by setEnd below, so the
			// binding grows as the loop advances instead of being added again.
			cframe = cframe.addBinding(new Binding(ParserSymbols.Garbage, segmentAtom));
			while (exp != Compound.nil)
			{
				if ((flowable = this.MatchKnownTypeNameChars(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable flowable2 = flowable;
					PatternMatchClosure rhs = this;
					int label = 19;
					object[] state = new object[5];
					state[0] = exp;
					state[1] = iseg;
					state[2] = frame;
					state[3] = env;
					state[4] = globals;
					// Further split points are explored lazily. Label 19 resumes the search one
					// element past this match, with a new Garbage segment on the saved frame.
					return flowable2.interleave(new GenericPromise(rhs, label, state));
				}
				exp = exp.cdr;
				segmentAtom.setEnd(exp);
			}
			// The empty tail is tried last. The twelve-element test here rejects it.
			return this.MatchKnownTypeNameChars(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts a list of exactly twelve elements whose elements equal, in order, TypeNameChar1
		/// through TypeNameChar9, then TypeNameChar5 and TypeNameChar7 again, then TypeNameChar10.
		/// Any mismatch returns the empty stream at once. On success the frame comes back
		/// unchanged, because this pattern binds nothing.
		/// </summary>
		public Flowable MatchKnownTypeNameChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The length is checked first, so the chain of car and cdr steps below cannot run past
			// the end of the list.
			if (exp.Length() == 12)
			{
				if (!(exp.car.equalp(CachedAtoms.TypeNameChar1)))
				{
					return KStream.theEmptyStream;
				}
				else
				{
					exp = exp.cdr;
					if (!(exp.car.equalp(CachedAtoms.TypeNameChar2)))
					{
						return KStream.theEmptyStream;
					}
					else
					{
						exp = exp.cdr;
						if (!(exp.car.equalp(CachedAtoms.TypeNameChar3)))
						{
							return KStream.theEmptyStream;
						}
						else
						{
							exp = exp.cdr;
							if (!(exp.car.equalp(CachedAtoms.TypeNameChar4)))
							{
								return KStream.theEmptyStream;
							}
							else
							{
								exp = exp.cdr;
								if (!(exp.car.equalp(CachedAtoms.TypeNameChar5)))
								{
									return KStream.theEmptyStream;
								}
								else
								{
									exp = exp.cdr;
									if (!(exp.car.equalp(CachedAtoms.TypeNameChar6)))
									{
										return KStream.theEmptyStream;
									}
									else
									{
										exp = exp.cdr;
										if (!(exp.car.equalp(CachedAtoms.TypeNameChar7)))
										{
											return KStream.theEmptyStream;
										}
										else
										{
											exp = exp.cdr;
											if (!(exp.car.equalp(CachedAtoms.TypeNameChar8)))
											{
												return KStream.theEmptyStream;
											}
											else
											{
												exp = exp.cdr;
												if (!(exp.car.equalp(CachedAtoms.TypeNameChar9)))
												{
													return KStream.theEmptyStream;
												}
												else
												{
													exp = exp.cdr;
													if (!(exp.car.equalp(CachedAtoms.TypeNameChar5)))
													{
														return KStream.theEmptyStream;
													}
													else
													{
														exp = exp.cdr;
														if (!(exp.car.equalp(CachedAtoms.TypeNameChar7)))
														{
															return KStream.theEmptyStream;
														}
														else
														{
															exp = exp.cdr;
															if (!(exp.car.equalp(CachedAtoms.TypeNameChar10)))
															{
																return KStream.theEmptyStream;
															}
															else
															{
																exp = exp.cdr;
																return cframe;
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Pattern of closure 1 over two segment arguments. The first segment's list must start
		/// with an AmpArg form whose body ends in TypeKeyword and FirstName, and the elements after
		/// that form become RestPart1. Label 17 then requires exactly one more argument: a segment
		/// whose list starts with an AmpArg form ending in an AmpTypeDot form and SecondName, with
		/// the rest bound as RestPart2.
		/// </summary>
		public Flowable MatchTypeDotArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil)
			{
				Flowable result = this.MatchFirstArgSegment(exp.car, frame, env, globals);
				// This layout must agree with case 17 of call.
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return result.flatmap(new GenericInternalFunction(this, 17, state));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly one argument must remain after the first segment. More or fewer arguments fail.
		/// </summary>
		public Flowable MatchTypeDotSecondSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return this.MatchSecondArgSegment(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Only a SegmentAtom qualifies, and its segmentValue list is matched element by element.
		/// </summary>
		public Flowable MatchSecondArgSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return this.MatchSecondArgList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first element is matched as an AmpArg form. The elements after it reach
		/// BindTypeDotSecondRest through label 16.
		/// </summary>
		public Flowable MatchSecondArgList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable result = this.MatchSecondAmpArg(exp.car, cframe, env, globals);
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return result.flatmap(new GenericInternalFunction(this, 16, state));
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable BindTypeDotSecondRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindRestPart2ForTypeDot(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds RestPart2 to a segment from exp to the end of the list. It accepts any length, an
		/// empty remainder included, so it cannot fail, and iseg is not used.
		/// </summary>
		public Flowable BindRestPart2ForTypeDot(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.RestPart2, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchSecondAmpArg(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.AmpArg);
			if (exp != null)
			{
				return this.MatchSecondAmpArgBody(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchSecondAmpArgBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchSecondByValSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same split search as MatchTypeNameSuffix. ByValFlag2 gets the prefix before the point
		/// where MatchSecondTypedName succeeds, and label 15 resumes one element further on. For
		/// example, with the body (a F n), where F is an AmpTypeDot form, offset 0 fails because a
		/// is not such a form. Offset 1 succeeds, binding ByValFlag2 to (a) and SecondName to n.
		/// </summary>
		public Flowable MatchSecondByValSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;
			Flowable flowable = null;
			SegmentAtom segmentAtom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.ByValFlag2, segmentAtom));
			while (exp != Compound.nil)
			{
				if ((flowable = this.MatchSecondTypedName(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable flowable2 = flowable;
					PatternMatchClosure rhs = this;
					int label = 15;
					object[] state = new object[5];
					state[0] = exp;
					state[1] = iseg;
					state[2] = frame;
					state[3] = env;
					state[4] = globals;
					return flowable2.interleave(new GenericPromise(rhs, label, state));
				}
				exp = exp.cdr;
				segmentAtom.setEnd(exp);
			}
			return this.MatchSecondTypedName(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The head element must satisfy MatchAndBindTypeDot. Label 14 then requires exactly one
		/// further element, bound as SecondName.
		/// </summary>
		public Flowable MatchSecondTypedName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable result = this.MatchAndBindTypeDot(exp.car, cframe, env, globals);
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return result.flatmap(new GenericInternalFunction(this, 14, state));
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable BindSecondNameForTypeDot(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.SecondName, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches exp as an AmpTypeDot form, and for each resulting frame label 13 binds Type2 to
		/// the whole exp. Type2 therefore holds the complete form, while Item and Type1 hold its
		/// parts.
		/// </summary>
		public Flowable MatchAndBindTypeDot(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable flowable = null;
			flowable = this.MatchAmpTypeDot(exp, cframe, env, globals);
			Flowable result = flowable;
			PatternMatchClosure rhs = this;
			int label = 13;
			object[] state = new object[3];
			state[0] = exp;
			state[1] = env;
			state[2] = globals;
			return result.flatmap(new GenericInternalFunction(rhs, label, state));
		}
		
		public Flowable BindType2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.Type2, exp));
			return cframe;
		}
		
		/// <summary>
		/// A null result from wfeFunctorCheckExpression means exp is not headed by AmpTypeDot.
		/// </summary>
		public Flowable MatchAmpTypeDot(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.AmpTypeDot);
			if (exp != null)
			{
				return this.MatchTypeDotItem(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds Item to the first argument and requires exactly one more, which must be an AmpId
		/// form.
		/// </summary>
		public Flowable MatchTypeDotItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Item, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return this.MatchAmpId(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchAmpId(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.AmpId);
			if (exp != null)
			{
				return this.BindType1(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The AmpId form must have exactly one argument, which is bound as Type1.
		/// </summary>
		public Flowable BindType1(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Type1, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Only a SegmentAtom qualifies. Its list must start with an AmpArg form, and what follows
		/// is bound by label 12.
		/// </summary>
		public Flowable MatchFirstArgSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return this.MatchFirstArgList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchFirstArgList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable result = this.MatchFirstAmpArg(exp.car, cframe, env, globals);
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return result.flatmap(new GenericInternalFunction(this, 12, state));
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable BindTypeDotFirstRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindRestPart1ForTypeDot(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same as BindRestPart2ForTypeDot, but binds RestPart1 for the first segment.
		/// </summary>
		public Flowable BindRestPart1ForTypeDot(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.RestPart1, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchFirstAmpArg(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.AmpArg);
			if (exp != null)
			{
				return this.MatchFirstAmpArgBody(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchFirstAmpArgBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchFirstByValSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Split search for the first segment. ByValFlag1 takes the prefix before the last two
		/// elements, because BindTypeAndFirstName needs exactly two. With the body (a b T n),
		/// offsets 0 and 1 fail. Offset 2 binds ByValFlag1=(a b), TypeKeyword=T and FirstName=n,
		/// and label 11 continues from (n), where no further match exists.
		/// </summary>
		public Flowable MatchFirstByValSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;
			Flowable flowable = null;
			SegmentAtom segmentAtom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.ByValFlag1, segmentAtom));
			while (exp != Compound.nil)
			{
				if ((flowable = this.BindTypeAndFirstName(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable flowable2 = flowable;
					PatternMatchClosure rhs = this;
					int label = 11;
					object[] state = new object[5];
					state[0] = exp;
					state[1] = iseg;
					state[2] = frame;
					state[3] = env;
					state[4] = globals;
					return flowable2.interleave(new GenericPromise(rhs, label, state));
				}
				exp = exp.cdr;
				segmentAtom.setEnd(exp);
			}
			return this.BindTypeAndFirstName(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Requires exactly two elements, TypeKeyword then FirstName. Any other length fails.
		/// </summary>
		public Flowable BindTypeAndFirstName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.TypeKeyword, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(ParserSymbols.FirstName, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body of closure 1. The types agree if TypeKeyword equals ReduceTypeDots of Type2, or if
		/// Type2's complete name extends TypeKeyword's, or if the reverse holds. Labels 10, 9 and 8
		/// chain these tests so each one runs only when the previous one answered FALSE. A FALSE
		/// outcome returns FALSE; otherwise the result is MatchArgs applied to RestPart1 and
		/// RestPart2.
		/// </summary>
		public Flowable CompareTypeDotArgs(Environment env, Globals globals)
		{
			// IsEqual compares TypeKeyword with ReduceTypeDots applied to the whole Type2 form.
			Flowable result = env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.TypeKeyword).crossCons(env.lookupVariable(ParserSymbols.ReduceTypeDots).apply(env.lookupVariable(ParserSymbols.Type2).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
			PatternMatchClosure rhs = this;
			int label = 10;
			object[] state = new object[2];
			state[0] = env;
			state[1] = globals;
			// Only the first solution of the chain decides, so a FALSE head rejects the match even
			// if later solutions exist.
			if (result.flatmap(new GenericInternalFunction(rhs, label, state)).getHead() == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			return env.lookupVariable(ParserSymbols.MatchArgs).apply(env.lookupVariable(ParserSymbols.RestPart1).crossCons(env.lookupVariable(ParserSymbols.RestPart2).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// First link of the type-agreement chain. A symbolic answer cannot be decided and raises
		/// UnknownErrorException, and a non-FALSE answer is returned as the result. FALSE moves on
		/// to testing whether Type2 extends TypeKeyword, using names resolved through the symbol
		/// table in SymbolTableRef.
		/// </summary>
		public Flowable OnTypesCompared(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				Flowable result = MUtils.the_sexecuting(ParserSymbols.TypeExtends, env.lookupVariable(ParserSymbols.SymbolTableRef)).apply(MUtils.the_sexecuting(ParserSymbols.GetCompleteName, env.lookupVariable(ParserSymbols.SymbolTableRef)).apply(env.lookupVariable(ParserSymbols.Type2).crossCons(Compound.nil), null, globals).crossCons(MUtils.the_sexecuting(ParserSymbols.GetCompleteName, env.lookupVariable(ParserSymbols.SymbolTableRef)).apply(env.lookupVariable(ParserSymbols.TypeKeyword).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
				PatternMatchClosure rhs = this;
				int label = 9;
				object[] state = new object[2];
				state[0] = env;
				state[1] = globals;
				return result.flatmap(new GenericInternalFunction(rhs, label, state));
			}
			return arg;
		}
		
		/// <summary>
		/// Second link. On FALSE it tests the opposite direction, whether TypeKeyword extends
		/// Type2, and continues at label 8.
		/// </summary>
		public Flowable OnType2ExtendsTypeChecked(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				Flowable result = MUtils.the_sexecuting(ParserSymbols.TypeExtends, env.lookupVariable(ParserSymbols.SymbolTableRef)).apply(MUtils.the_sexecuting(ParserSymbols.GetCompleteName, env.lookupVariable(ParserSymbols.SymbolTableRef)).apply(env.lookupVariable(ParserSymbols.TypeKeyword).crossCons(Compound.nil), null, globals).crossCons(MUtils.the_sexecuting(ParserSymbols.GetCompleteName, env.lookupVariable(ParserSymbols.SymbolTableRef)).apply(env.lookupVariable(ParserSymbols.Type2).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
				PatternMatchClosure rhs = this;
				int label = 8;
				object[] state = new object[2];
				state[0] = env;
				state[1] = globals;
				return result.flatmap(new GenericInternalFunction(rhs, label, state));
			}
			return arg;
		}
		
		/// <summary>
		/// Last link. It raises for a symbolic answer and otherwise returns the answer itself,
		/// FALSE or not.
		/// </summary>
		public Flowable OnTypeExtendsType2Checked(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			return arg;
		}
		
		/// <summary>
		/// Pattern of closure 0, parallel to MatchTypeDotArgs: two segment arguments whose lists
		/// start with AmpArg forms. In the first, the body ends with an AmpType form holding
		/// FirstArgTypeMarker, then FirstName. In the second, it ends with one holding
		/// SecondArgTypeMarker, then SecondName. The elements after each AmpArg form become
		/// RestPart1 and RestPart2, and labels 6 down to 0 carry the steps.
		/// </summary>
		public Flowable MatchTypedArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil)
			{
				Flowable result = this.MatchTypedFirstArgSegment(exp.car, frame, env, globals);
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return result.flatmap(new GenericInternalFunction(this, 6, state));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly one argument must follow the first segment.
		/// </summary>
		public Flowable MatchTypedSecondSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return this.MatchTypedSecondArgSegment(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchTypedSecondArgSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return this.MatchTypedSecondArgList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchTypedSecondArgList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable result = this.MatchTypedSecondAmpArg(exp.car, cframe, env, globals);
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return result.flatmap(new GenericInternalFunction(this, 5, state));
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable BindTypedSecondRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindRestPart2ForTyped(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds RestPart2 to the whole remainder of the second segment's list, empty included.
		/// </summary>
		public Flowable BindRestPart2ForTyped(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.RestPart2, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchTypedSecondAmpArg(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.AmpArg);
			if (exp != null)
			{
				return this.MatchTypedSecondAmpArgBody(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchTypedSecondAmpArgBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchTypedSecondByValSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Split search. ByValFlag2 holds the elements before the point where MatchSecondMarkedName
		/// accepts a marker form followed by exactly one name, and label 4 resumes from the next
		/// element.
		/// </summary>
		public Flowable MatchTypedSecondByValSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;
			Flowable flowable = null;
			SegmentAtom segmentAtom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.ByValFlag2, segmentAtom));
			while (exp != Compound.nil)
			{
				if ((flowable = this.MatchSecondMarkedName(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable flowable2 = flowable;
					PatternMatchClosure rhs = this;
					int label = 4;
					object[] state = new object[5];
					state[0] = exp;
					state[1] = iseg;
					state[2] = frame;
					state[3] = env;
					state[4] = globals;
					return flowable2.interleave(new GenericPromise(rhs, label, state));
				}
				exp = exp.cdr;
				segmentAtom.setEnd(exp);
			}
			return this.MatchSecondMarkedName(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The head must be the marker form. Label 3 then requires exactly one following element,
		/// bound as SecondName.
		/// </summary>
		public Flowable MatchSecondMarkedName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable result = this.MatchSecondTypeMarker(exp.car, cframe, env, globals);
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return result.flatmap(new GenericInternalFunction(this, 3, state));
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable BindSecondNameForTyped(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.SecondName, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchSecondTypeMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.AmpType);
			if (exp != null)
			{
				return this.MatchSecondTypeMarkerArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only when the AmpType form has exactly one argument and it is equalp to
		/// SecondArgTypeMarker. The frame is returned without new bindings. (SecondArgTypeMarker)
		/// passes, while () and (SecondArgTypeMarker X) fail.
		/// </summary>
		public Flowable MatchSecondTypeMarkerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (! (exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(CachedAtoms.SecondArgTypeMarker))))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchTypedFirstArgSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return this.MatchTypedFirstArgList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first element must be an AmpArg form. The elements after it become RestPart1 through
		/// label 2.
		/// </summary>
		public Flowable MatchTypedFirstArgList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable result = this.MatchTypedFirstAmpArg(exp.car, cframe, env, globals);
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return result.flatmap(new GenericInternalFunction(this, 2, state));
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable BindTypedFirstRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindRestPart1ForTyped(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRestPart1ForTyped(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.RestPart1, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchTypedFirstAmpArg(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.AmpArg);
			if (exp != null)
			{
				return this.MatchTypedFirstAmpArgBody(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchTypedFirstAmpArgBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchTypedFirstByValSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Split search for the first segment. ByValFlag1 holds the prefix before an AmpType form
		/// with FirstArgTypeMarker followed by exactly one name, and label 1 resumes one element
		/// later.
		/// </summary>
		public Flowable MatchTypedFirstByValSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;
			Flowable flowable = null;
			SegmentAtom segmentAtom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.ByValFlag1, segmentAtom));
			while (exp != Compound.nil)
			{
				if ((flowable = this.MatchFirstMarkedName(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable flowable2 = flowable;
					PatternMatchClosure rhs = this;
					int label = 1;
					object[] state = new object[5];
					state[0] = exp;
					state[1] = iseg;
					state[2] = frame;
					state[3] = env;
					state[4] = globals;
					return flowable2.interleave(new GenericPromise(rhs, label, state));
				}
				exp = exp.cdr;
				segmentAtom.setEnd(exp);
			}
			return this.MatchFirstMarkedName(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The head must be the marker form. Label 0 then requires exactly one following element,
		/// bound as FirstName.
		/// </summary>
		public Flowable MatchFirstMarkedName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable result = this.MatchFirstTypeMarker(exp.car, cframe, env, globals);
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return result.flatmap(new GenericInternalFunction(this, 0, state));
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable BindFirstNameForTyped(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.FirstName, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchFirstTypeMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.AmpType);
			if (exp != null)
			{
				return this.MatchFirstTypeMarkerArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same test as MatchSecondTypeMarkerArgs, but against FirstArgTypeMarker.
		/// </summary>
		public Flowable MatchFirstTypeMarkerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (! (exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(CachedAtoms.FirstArgTypeMarker))))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body of closure 0. It passes RestPart1 and RestPart2 to the MatchArgs function, so only
		/// the arguments after the marked pairs are compared.
		/// </summary>
		public Flowable MatchArgRests(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.MatchArgs).apply(env.lookupVariable(ParserSymbols.RestPart1).crossCons(env.lookupVariable(ParserSymbols.RestPart2).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Receives the label and state array given to a GenericInternalFunction or GenericPromise
		/// in this class, plus arg, the stream element being mapped. Each case casts state entries
		/// in the order they were stored where that label was created, so changing a state layout
		/// means changing both places.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 22:
					// Cases 22, 18 and 7 run the bodies under CallXOperator. Each match frame
					// extends the closure's env, the result is stored in the static
					// InternalFunction.addjoinresult, and the body runs in it.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = this.BuildEventDeclArgsInTypeInterface(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 21:
					result = this.MatchEventArgsRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// A guard value that is not FALSE yields the saved frame, and FALSE drops it.
				case 20:
					if (arg != Globals.FALSE)
					{
						result = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				// Promise cases 19, 15, 11, 4 and 1 ignore arg and resume their split search one
				// element past the stored position.
				case 19:
					result = this.MatchTypeNameSuffix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 18:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = this.CompareTypeDotArgs(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 17:
					result = this.MatchTypeDotSecondSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 16:
					result = this.BindTypeDotSecondRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 15:
					result = this.MatchSecondByValSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 14:
					result = this.BindSecondNameForTypeDot((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 13:
					result = this.BindType2((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 12:
					result = this.BindTypeDotFirstRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 11:
					result = this.MatchFirstByValSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				// Cases 10, 9 and 8 form the type-agreement chain and receive each answer as arg.
				case 10:
					result = this.OnTypesCompared(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 9:
					result = this.OnType2ExtendsTypeChecked(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 8:
					result = this.OnTypeExtendsType2Checked(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 7:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = this.MatchArgRests(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 6:
					result = this.MatchTypedSecondSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 5:
					result = this.BindTypedSecondRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 4:
					result = this.MatchTypedSecondByValSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 3:
					result = this.BindSecondNameForTyped((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 2:
					result = this.BindTypedFirstRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 1:
					result = this.MatchTypedFirstByValSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 0:
					result = this.BindFirstNameForTyped((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			return result;
		}
		/// <summary>
		/// Selects the pattern and body that apply uses; values 0 to 3 are handled.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only cid is stored: env goes to the base class and globals is not kept, which is why
		/// getcopy can pass null.
		/// </summary>
		public PatternMatchClosure (int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Matches args with the pattern chosen by closureid and runs its body. When exp is
		/// CallXOperator, the body runs for every match frame through a continuation, giving a
		/// stream of results. Otherwise it runs once, on the first frame only. exp also decides how
		/// a failed match is reported below.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable flowable = null;
			Flowable flowable2 = null;
			switch (closureid)
			{
				case 3:
					flowable2 = this.MatchEventArgsPattern(args, env, globals);
					if (flowable2 != KStream.theEmptyStream)
					{
						if (exp != ParserSymbols.CallXOperator)
						{
							flowable = this.BuildEventDeclArgsInTypeInterface(env.adjoin((Frame)(flowable2.getHead())), globals);
						}
						else
						{
							Flowable flowable3 = flowable2;
							PatternMatchClosure rhs = this;
							int label = 22;
							object[] state = new object[1];
							state[0] = globals;
							flowable = flowable3.flatmap(new GenericInternalFunction(rhs, label, state));
						}
					}
					break;
				// No CallXOperator branch here: MatchEventTypeArgs yields one frame at most, so
				// the first frame is the only one.
				case 2:
					flowable2 = this.MatchEventTypeArgs(args, env, globals);
					if (flowable2 != KStream.theEmptyStream)
					{
						flowable = this.BuildEventDeclArgsInType(env.adjoin((Frame)(flowable2.getHead())), globals);
					}
					break;
				case 1:
					flowable2 = this.MatchTypeDotArgs(args, env, globals);
					if (flowable2 != KStream.theEmptyStream)
					{
						if (exp != ParserSymbols.CallXOperator)
						{
							flowable = this.CompareTypeDotArgs(env.adjoin((Frame)(flowable2.getHead())), globals);
						}
						else
						{
							Flowable flowable4 = flowable2;
							PatternMatchClosure rhs2 = this;
							int label2 = 18;
							object[] state2 = new object[1];
							state2[0] = globals;
							flowable = flowable4.flatmap(new GenericInternalFunction(rhs2, label2, state2));
						}
					}
					break;
				case 0:
					flowable2 = this.MatchTypedArgs(args, env, globals);
					if (flowable2 != KStream.theEmptyStream)
					{
						if (exp != ParserSymbols.CallXOperator)
						{
							flowable = this.MatchArgRests(env.adjoin((Frame)(flowable2.getHead())), globals);
						}
						else
						{
							Flowable flowable5 = flowable2;
							PatternMatchClosure rhs3 = this;
							int label3 = 7;
							object[] state3 = new object[1];
							state3[0] = globals;
							flowable = flowable5.flatmap(new GenericInternalFunction(rhs3, label3, state3));
						}
					}
					break;
			}
			// On no match, CallXOperator gets the empty stream, so the failed pattern adds no
			// solutions. Otherwise a symbol exp is returned unchanged, and any other exp raises
			// OutOfTheLanguageException.
			if (flowable2 == KStream.theEmptyStream)
			{
				if (exp == ParserSymbols.CallXOperator)
				{
					flowable = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						flowable = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return flowable;
		}
		/// <summary>
		/// A copy keeps the closure id but is bound to the supplied environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new PatternMatchClosure(this.closureid, env, null);
		}
	}
}
