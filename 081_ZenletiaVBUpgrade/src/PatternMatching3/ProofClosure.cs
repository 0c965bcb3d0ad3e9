/*
 * Rewrites s-expression argument lists through four pattern rules, with apply choosing one by
 * closureid: 3 fetches the Value of a named VbProp inside the segment held by an Epair result, 2
 * and 1 rewrite an object whose type is a TypeDotMarker of VsOcxLibName and VideoSoftIndexTabName
 * into one holding a new page object, and 0 takes the next entry off CurrentTabcontrols. Each
 * matcher takes an expression and a frame, and returns either KStream.theEmptyStream for no match
 * or frames with added bindings. Steps are chained with flatmap, and segment scans produce later
 * alternatives lazily by interleaving with a GenericPromise. Each continuation carries a numeric
 * label and its captured state, and call switches on that label to resume the right step. Rules 2
 * and 1 share environment variables, notably CurrentTabcontrols and the TabcontrolsProcessed flag,
 * so the order in which they run changes what each builds.
 */
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.PatternMatching3
{
	/// <summary>
	/// Closure whose closureid fixes which rule apply runs. The environment given to the
	/// constructor is the one the rules read and write, with match frames adjoined on top of it.
	/// </summary>
	[System.Serializable]
	public class ProofClosure : ClosureAtom
	{
		/// <summary>
		/// Rule 3 argument matcher. It accepts exactly two arguments, binding the first to
		/// PropertyName and the second to Objects in a fresh frame, and returns that frame as the
		/// single solution. Any other argument count gives the empty stream, which apply treats as
		/// a failed match.
		/// </summary>
		public Flowable MatchPropertyArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Binding(ParserSymbols.PropertyName, (Flowable) exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(ParserSymbols.Objects, (Flowable) exp.car));
				exp = exp.cdr;
				return (frame);
			}
			else
			{
				return (KStream.theEmptyStream);
			}
		}
		public Flowable EvalPropertyValue(Environment env, Globals globals)
		{
			return(FindPropertyValue(env, globals));
		}
		/// <summary>
		/// Calls the environment's Epair function on (PropertyName Objects), takes the first
		/// element of its result and matches that as an Epair term. On success the first match
		/// frame is adjoined and Value is read from it. With no match the result is Integer0. Only
		/// the first frame is used, so later property matches found by ScanObjects are not
		/// consulted.
		/// </summary>
		public Flowable FindPropertyValue(Environment env, Globals globals)
		{
			Sexp pair = env.lookupVariable(ParserSymbols.Epair).apply(env.lookupVariable(ParserSymbols.PropertyName).crossCons(env.lookupVariable(ParserSymbols.Objects).crossCons(Compound.nil)), null, globals).getHead();
			Flowable match = null;
			Frame frame = PairFrame.nil;
			if (!((match = MatchEpair(pair, frame, env, globals)) == KStream.theEmptyStream))
			{
				// adjoin puts the match frame on top of env, so Value resolves to the binding made
				// by MatchVbPropArgs.
				env = env.adjoin((Frame)(object)match.getHead());
				return env.lookupVariable(ParserSymbols.Value);
			}
			else
			{
				return (SexpressionAtomTable.Integer0);
			}
		}
		/// <summary>
		/// Checks that exp has functor Epair. A non-null result from wfeFunctorCheckExpression is
		/// treated as a compound whose cdr is the argument list; anything else gives the empty
		/// stream.
		/// </summary>
		public Flowable MatchEpair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.Epair)) != null)
			{
				return (MatchEpairArgs(((Compound) exp).cdr, cframe, env, globals));
			}
			else
			{
				return (KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// Expects Epair arguments of the form (name segment). The name is bound to PropertyName
		/// and exactly one more argument must follow, otherwise the result is the empty stream.
		/// This PropertyName binding comes from the Epair term itself, and MatchVbPropArgs compares
		/// property names against it.
		/// </summary>
		public Flowable MatchEpairArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool failed = (exp == 
                Compound.nil
            )
            ;
			if (!failed)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.PropertyName, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return (KStream.theEmptyStream);
			}
			// Fails both when nothing follows the name and when more than one element follows: (n
			// s) passes, but (n) and (n s x) do not.
			failed = (exp == 
                Compound.nil || !(exp.cdr ==
                Compound.nil))
            ;
			if (!failed)
			{
				return (MatchObjectsSegment(exp.car, cframe, env, globals));
			}
			else
			{
				return (KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// The remaining argument must be a SegmentAtom. Its list of elements is what gets scanned
		/// for the property.
		/// </summary>
		public Flowable MatchObjectsSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return (MatchObjectsList(((SegmentAtom) exp).segmentValue(), cframe, env, globals));
			}
			else
			{
				return (KStream.theEmptyStream);
			}
		}
		public Flowable MatchObjectsList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return (ScanObjects(exp, exp, cframe, env, globals));
		}
		/// <summary>
		/// Segment scan: finds each position where a VbProp for PropertyName starts and binds S0 to
		/// the elements from iseg up to that position. Example with list (a b p c), where p is the
		/// matching property: at a, S0 is empty and the match fails; at b, S0 is (a); at p, S0 is
		/// (a b), the match succeeds and S1 is bound to (c).
		/// </summary>
		public Flowable ScanObjects(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Frame before S0 is added. The resumption promise restarts from it, so a later
			// alternative gets its own S0 instead of this one.
			Frame savedFrame = cframe;
			Flowable match = null;
			// Both ends start at exp, so S0 is empty until setEnd moves the end. The binding below
			// holds this same object, so each setEnd changes what S0 covers in cframe.
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.S0, (Flowable) segment));
			while (exp != Compound.nil)
			{
				if (!((match = MatchPropertyAt(exp, cframe, env, globals)) ==
	                KStream.theEmptyStream
	            )
	            )
				{
					// Returns the first success at once. The label 19 promise later calls
					// ScanObjects again from exp.cdr, producing matches further along the list
					// lazily, interleaved with any further solutions of this one.
					return (match.interleave(new GenericPromise(this, 19, exp, iseg, savedFrame, env, globals)));
				}
				exp = exp.cdr;
				// Grows S0 by one element before the next position is tried.
				segment.setEnd(exp);
			}
			// Reached only when exp is nil, where MatchPropertyAt returns the empty stream, so a
			// list with no matching property yields no frames.
			return (MatchPropertyAt(exp, cframe, env, globals));
		}
		/// <summary>
		/// Tries the element at exp as a VbProp. On success, the label 18 continuation binds S1 to
		/// the elements after it.
		/// </summary>
		public Flowable MatchPropertyAt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp ==
                Compound.nil
            )
            )
			{
				return (MatchVbProp(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 18, exp.cdr, env, globals)));
			}
			else
			{
				return (KStream.theEmptyStream);
			}
		}
		public Flowable MatchAfterProperty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return (BindS1(exp, exp, cframe, env, globals));
		}
		/// <summary>
		/// Binds S1 to the tail from exp to the end of the list and returns the extended frame, so
		/// this step cannot fail.
		/// </summary>
		public Flowable BindS1(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.S1, (Flowable) new SegmentAtom(exp, 
                    Compound.nil
                )
            ));
			return (cframe);
		}
		/// <summary>
		/// Accepts only terms with functor VbProp and passes their argument list on.
		/// </summary>
		public Flowable MatchVbProp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)
			{
				return (MatchVbPropArgs(((Compound) exp).cdr, cframe, env, globals));
			}
			else
			{
				return (KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// Matches VbProp arguments shaped (name value flags...). The name must be equalp to the
		/// PropertyName already bound in cframe, the value is bound to Value, and whatever follows,
		/// possibly nothing, is bound to Flag. Fewer than two arguments fail.
		/// </summary>
		public Flowable MatchVbPropArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// getBinding runs only for a non-nil exp, because the || stops at the nil test.
			bool failed = (exp == 
                    Compound.nil || !cframe.getBinding(ParserSymbols.PropertyName).firstValue().equalp(exp.car)
                )
                ;
			if (!failed)
			{
				exp = exp.cdr;
			}
			else
			{
				return (KStream.theEmptyStream);
			}
			failed = (exp == 
                        Compound.nil)
                    ;
			if (!failed)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Value, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return (KStream.theEmptyStream);
			}
			return (BindFlag(exp, exp, cframe, env, globals));
		}
		/// <summary>
		/// Flag covers the VbProp arguments after the value. An empty remainder still succeeds,
		/// with a segment from nil to nil.
		/// </summary>
		public Flowable BindFlag(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.Flag, (Flowable) new SegmentAtom(exp, 
                    Compound.nil
                )
            ));
			return (cframe);
		}
		/// <summary>
		/// Rule 2 argument matcher. The first argument must be the specific TypeDotMarker type
		/// term; the label 16 continuation then matches the remaining arguments as the object body.
		/// No arguments gives the empty stream.
		/// </summary>
		public Flowable MatchCaptionTabArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp ==
                Compound.nil
            )
            )
			{
				return (MatchCaptionTabObjectType(exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 16, exp.cdr, env, globals)));
			}
			else
			{
				return (KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// Binds Name to the first body element, then scans the remaining elements for the caption
		/// property. An empty body fails.
		/// </summary>
		public Flowable MatchCaptionTabBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp ==
                Compound.nil
            )
            )
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Name, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return (KStream.theEmptyStream);
			}
			return (ScanCaptionTabP1(exp, exp, cframe, env, globals));
		}
		/// <summary>
		/// Same scan scheme as ScanObjects: P1 is bound to the properties before the caption
		/// property, and the label 15 promise resumes from exp.cdr to find later caption
		/// properties.
		/// </summary>
		public Flowable ScanCaptionTabP1(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame savedFrame = cframe;
			Flowable match = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.P1, (Flowable) segment));
			while (exp != Compound.nil)
			{
				if (!((match = MatchCaptionTabProperty(exp, cframe, env, globals)) ==
	                KStream.theEmptyStream
	            )
	            )
				{
					return (match.interleave(new GenericPromise(this, 15, exp, iseg, savedFrame, env, globals)));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return (MatchCaptionTabProperty(exp, cframe, env, globals));
		}
		/// <summary>
		/// Matches the element at exp as the caption VbProp. The label 14 continuation then binds
		/// P2 to the properties after it.
		/// </summary>
		public Flowable MatchCaptionTabProperty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp ==
                Compound.nil
            )
            )
			{
				return (MatchCaptionTabVbProp(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 14, exp.cdr, env, globals)));
			}
			else
			{
				return (KStream.theEmptyStream);
			}
		}
		public Flowable MatchCaptionTabTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return (BindCaptionTabP2(exp, exp, cframe, env, globals));
		}
		/// <summary>
		/// P2 covers every element after the matched caption property, possibly none.
		/// </summary>
		public Flowable BindCaptionTabP2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.P2, (Flowable) new SegmentAtom(exp, 
                    Compound.nil
                )
            ));
			return (cframe);
		}
		/// <summary>
		/// Only VbProp terms qualify as the caption property.
		/// </summary>
		public Flowable MatchCaptionTabVbProp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)
			{
				return (MatchCaptionTabVbPropArgs(((Compound) exp).cdr, cframe, env, globals));
			}
			else
			{
				return (KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// Requires the first argument to equal CaptionName and a second argument, which must be a
		/// string containing the separator. Label 13 then binds St to any arguments after the
		/// string.
		/// </summary>
		public Flowable MatchCaptionTabVbPropArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool failed = (exp == 
                    Compound.nil || !exp.car.equalp(SexpressionAtomTable.CaptionName))
                ;
			if (!failed)
			{
				exp = exp.cdr;
			}
			else
			{
				return (KStream.theEmptyStream);
			}
			failed = (exp == 
                        Compound.nil)
                    ;
			if (!failed)
			{
				return (MatchCaptionString(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 13, exp.cdr, env, globals)));
			}
			else
			{
				return (KStream.theEmptyStream);
			}
		}
		public Flowable MatchCaptionTabRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return (BindCaptionTabSt(exp, exp, cframe, env, globals));
		}
		public Flowable BindCaptionTabSt(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.St, (Flowable) new SegmentAtom(exp, 
                    Compound.nil
                )
            ));
			return (cframe);
		}
		/// <summary>
		/// Non-string caption values fail. A StringAtom is turned into its list of characters so
		/// the same segment machinery can split it.
		/// </summary>
		public Flowable MatchCaptionString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp is StringAtom))
			{
				return (MatchCaptionChars(((StringAtom) exp).toCharList(), cframe, env, globals));
			}
			else
			{
				return (KStream.theEmptyStream);
			}
		}
		public Flowable MatchCaptionChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return (ScanCaptionTab1(exp, exp, cframe, env, globals));
		}
		/// <summary>
		/// Splits the caption characters at a position where an optional run of CharSpace and then
		/// CharPipe follow; Tab1 is the prefix before that position. With characters (x y CharSpace
		/// CharPipe CharSpace z), positions x and y fail. The third position skips the space, finds
		/// CharPipe, skips the next space and binds Rest to (z), so Tab1 is (x y). The label 12
		/// promise later yields Tab1 (x y CharSpace) with the same Rest.
		/// </summary>
		public Flowable ScanCaptionTab1(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame savedFrame = cframe;
			Flowable match = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Tab1, (Flowable) segment));
			while (exp != Compound.nil)
			{
				if (!((match = MatchCaptionSeparator(exp, cframe, env, globals)) ==
	                KStream.theEmptyStream
	            )
	            )
				{
					// Promise resumes from exp.cdr with savedFrame, so each later split gets a
					// fresh Tab1 segment.
					return (match.interleave(new GenericPromise(this, 12, exp, iseg, savedFrame, env, globals)));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return (MatchCaptionSeparator(exp, cframe, env, globals));
		}
		public Flowable MatchCaptionSeparator(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return (SkipSpacesBeforePipe(exp, exp, cframe, env, globals));
		}
		/// <summary>
		/// Skips any run of CharSpace characters, then requires CharPipe. MatchSpaceBeforePipe
		/// hands back the frame it receives, so frame and cframe hold the same bindings when
		/// MatchPipe is reached.
		/// </summary>
		public Flowable SkipSpacesBeforePipe(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable match = null;
			Frame frame = cframe;
			while (exp != Compound.nil)
			{
				if (!((match = MatchSpaceBeforePipe(exp.car, frame, env, globals)) ==
	                KStream.theEmptyStream
	            )
	            )
				{
					exp = exp.cdr;
					if (match.isSingletonStream())
					{
						frame = (Frame)(object)match.getHead();
					}
					else
					{
						// A multi-solution result passes the rest of the skip, starting at the
						// next character, to each solution through label 11.
						return (match.flatmap(new GenericInternalFunction(this, 11, exp, iseg, env, globals)));
					}
				}
				else
				{
					// The first non-space character must be the separator.
					return (MatchPipe(exp, cframe, env, globals));
				}
			}
			// Running out of characters leaves MatchPipe with nil, which fails, so spaces running
			// to the end of the caption give no split.
			return (MatchPipe(exp, cframe, env, globals));
		}
		/// <summary>
		/// Succeeds with the unchanged frame only when the character equals CharSpace.
		/// </summary>
		public Flowable MatchSpaceBeforePipe(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(SexpressionAtomTable.CharSpace))
			{
				return (KStream.theEmptyStream);
			}
			else return (cframe);
		}
		/// <summary>
		/// Consumes exactly one CharPipe. An empty list or any other character fails.
		/// </summary>
		public Flowable MatchPipe(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp ==
                    Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharPipe)
                ))
			{
				exp = exp.cdr;
			}
			else
			{
				return (KStream.theEmptyStream);
			}
			return (SkipSpacesAfterPipe(exp, exp, cframe, env, globals));
		}
		/// <summary>
		/// Skips CharSpace characters after the separator. Whatever follows, including nothing,
		/// becomes Rest, so no branch of this loop fails.
		/// </summary>
		public Flowable SkipSpacesAfterPipe(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable match = null;
			Frame frame = cframe;
			while (exp != Compound.nil)
			{
				if (!((match = MatchSpaceAfterPipe(exp.car, frame, env, globals)) ==
	                KStream.theEmptyStream
	            )
	            )
				{
					exp = exp.cdr;
					if (match.isSingletonStream())
					{
						frame = (Frame)(object)match.getHead();
					}
					else
					{
						return (match.flatmap(new GenericInternalFunction(this, 10, exp, iseg, env, globals)));
					}
				}
				else
				{
					return (MatchCaptionRest(exp, cframe, env, globals));
				}
			}
			return (MatchCaptionRest(exp, cframe, env, globals));
		}
		public Flowable MatchSpaceAfterPipe(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(SexpressionAtomTable.CharSpace))
			{
				return (KStream.theEmptyStream);
			}
			else return (cframe);
		}
		public Flowable MatchCaptionRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return (BindCaptionRest(exp, exp, cframe, env, globals));
		}
		/// <summary>
		/// Rest covers the characters after the separator and its trailing spaces, such as (z) in
		/// the example at ScanCaptionTab1.
		/// </summary>
		public Flowable BindCaptionRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.Rest, (Flowable) new SegmentAtom(exp, 
                    Compound.nil
                )
            ));
			return (cframe);
		}
		/// <summary>
		/// Matches the type term. On success, label 9 binds LetterT to the whole type expression,
		/// not to its parts.
		/// </summary>
		public Flowable MatchCaptionTabObjectType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable match = null;
			match = MatchCaptionTabTypeDot(exp, cframe, env, globals);
			return (match.flatmap(new GenericInternalFunction(this, 9, exp, env, globals)));
		}
		public Flowable BindCaptionTabObjectType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.LetterT, (Flowable) exp));
			return (cframe);
		}
		/// <summary>
		/// Requires functor TypeDotMarker. Its arguments must be a library id followed by exactly
		/// one type id.
		/// </summary>
		public Flowable MatchCaptionTabTypeDot(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) != null)
			{
				return (MatchCaptionTabTypeDotArgs(((Compound) exp).cdr, cframe, env, globals));
			}
			else
			{
				return (KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// The first argument is checked by MatchCaptionTabLibId, and the label 8 continuation
		/// checks what follows.
		/// </summary>
		public Flowable MatchCaptionTabTypeDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp ==
                Compound.nil
            )
            )
			{
				return (MatchCaptionTabLibId(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, exp.cdr, env, globals)));
			}
			else
			{
				return (KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// Exactly one element must remain: (type) passes, while () or (type x) fail.
		/// </summary>
		public Flowable MatchCaptionTabTypeName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == 
                    Compound.nil || !(exp.cdr ==
                    Compound.nil)
                ))
			{
				return (MatchCaptionTabTypeId(exp.car, cframe, env, globals));
			}
			else
			{
				return (KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// The type id must be an IdMarker term.
		/// </summary>
		public Flowable MatchCaptionTabTypeId(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
			{
				return (MatchCaptionTabTypeIdArgs(((Compound) exp).cdr, cframe, env, globals));
			}
			else
			{
				return (KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// Accepts an argument list of exactly one element equalp to VideoSoftIndexTabName. The
		/// frame comes back unchanged, so this check binds nothing.
		/// </summary>
		public Flowable MatchCaptionTabTypeIdArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == 
                    Compound.nil || !(exp.cdr ==
                    Compound.nil
                ) || !exp.car.equalp(SexpressionAtomTable.VideoSoftIndexTabName))
                )
			{
				return (cframe);
			}
			else
			{
				return (KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// The library id must be an IdMarker term.
		/// </summary>
		public Flowable MatchCaptionTabLibId(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
			{
				return (MatchCaptionTabLibIdArgs(((Compound) exp).cdr, cframe, env, globals));
			}
			else
			{
				return (KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// Accepts an argument list of exactly one element equalp to VsOcxLibName, binding nothing.
		/// </summary>
		public Flowable MatchCaptionTabLibIdArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == 
                    Compound.nil || !(exp.cdr ==
                    Compound.nil
                ) || !exp.car.equalp(SexpressionAtomTable.VsOcxLibName))
                )
			{
				return (cframe);
			}
			else
			{
				return (KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// Builds the rule 2 result in the match environment. A run with TabcontrolsProcessed FALSE
		/// first rewrites P1, P2 and CurrentTabcontrols and sets the flag, so later runs skip that
		/// step. Result is VbObject applied to (T Name P1... page caption P2...). Here page is a
		/// new VbObject of type TypeDotMarker(IdMarker(VsOcxLibName),
		/// IdMarker(VideoSoftIndexTabPageName)), and caption keeps only the Rest part of the
		/// original caption.
		/// </summary>
		public Flowable BuildCaptionTabResult(Environment env, Globals globals)
		{
			Flowable mustProcess;
			// Any value other than Globals.FALSE counts as already processed.
			if (env.lookupVariable(ParserSymbols.TabcontrolsProcessed).getHead() != Globals.FALSE)
			{
				mustProcess = Globals.FALSE;
			}
			else mustProcess = Globals.TRUE;
			// Preparation runs only when the flag is FALSE, and its return value is only forced.
			// TRUE is used when nothing needs doing.
			Flowable processed = (mustProcess.getHead() == Globals.FALSE ? Globals.TRUE : PrepareTabcontrolsOnce(env, globals));
			(processed).forceAllSolutions();
			(env.defineVariable(ParserSymbols.TmpCurrentTabcontrols, env.lookupVariable(ParserSymbols.GetActualTabcontrol).apply(Compound.nil, null, globals))).forceAllSolutions();
			// GetActualTabcontrol was called just above, after preparation reordered
			// CurrentTabcontrols. The lookups below also come after preparation, so P1 and P2 are
			// the rewritten segments.
			Environment resultEnv = env;
			SymbolAtom resultSymbol = ParserSymbols.Result;
			Flowable vbObject = env.lookupVariable(ParserSymbols.VbObjectMarker);
			Flowable objectType = env.lookupVariable(ParserSymbols.LetterT);
			Flowable objectName = env.lookupVariable(ParserSymbols.Name);
			Flowable leadingProperties = env.lookupVariable(ParserSymbols.P1);
			Flowable pageObject = env.lookupVariable(ParserSymbols.VbObjectMarker);
			Flowable typeDot = env.lookupVariable(ParserSymbols.TypeDotMarker);
			Flowable libIdMarker = env.lookupVariable(ParserSymbols.IdMarker);
			// The one-element list (VsOcxLibName) is created on first use and kept in the shared
			// SexpressionAtomTable slot, so later calls from either builder reuse the same
			// Compound.
			Compound libArgs = SexpressionAtomTable.UnsetCompound40;
			if (libArgs == null)
			{
				libArgs = new Compound(SexpressionAtomTable.VsOcxLibName, Compound.nil);
				SexpressionAtomTable.UnsetCompound40 = libArgs;
			}
			Flowable libId = libIdMarker.apply(libArgs, null, globals);
			Flowable pageIdMarker = env.lookupVariable(ParserSymbols.IdMarker);
			// Same caching for the (VideoSoftIndexTabPageName) argument list.
			Compound pageArgs = SexpressionAtomTable.UnsetCompound39;
			if (pageArgs == null)
			{
				pageArgs = new Compound(SexpressionAtomTable.VideoSoftIndexTabPageName, Compound.nil);
				SexpressionAtomTable.UnsetCompound39 = pageArgs;
			}
			// pageType is TypeDotMarker applied to the two IdMarker terms. It mirrors the matched
			// type but uses VideoSoftIndexTabPageName.
			Flowable pageType = typeDot.apply(libId.crossCons(pageIdMarker.apply(pageArgs, null, globals).crossCons(Compound.nil)), null, globals);
			// Page name chain: StringKeyword turns the Tab1 characters into a string, and
			// FixStrNum gets it together with UnderscoreName. ReplaceNotSupportedChars then gets
			// that result with CharUnderscore, and GetNewVarName gets the final value.
			Flowable pageName = env.lookupVariable(ParserSymbols.GetNewVarName).apply(env.lookupVariable(ParserSymbols.ReplaceNotSupportedChars).apply(env.lookupVariable(ParserSymbols.FixStrNum).apply(env.lookupVariable(ParserSymbols.StringKeyword).apply(env.lookupVariable(ParserSymbols.Tab1).crossAppend(Compound.nil), null, globals).crossCons(SexpressionAtomTable.UnderscoreName.crossCons(Compound.nil)), null, globals).crossCons(SexpressionAtomTable.CharUnderscore.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
			// The page's Text property holds the Tab1 string followed by the St arguments from the
			// original caption property.
			Flowable pageText = env.lookupVariable(ParserSymbols.VbProp).apply(SexpressionAtomTable.TextName.crossCons(env.lookupVariable(ParserSymbols.StringKeyword).apply(env.lookupVariable(ParserSymbols.Tab1).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.St).crossAppend(Compound.nil))), null, globals);
			// The page object carries its type, name, Text property and the elements of
			// TmpCurrentTabcontrols, which crossAppend splices into the argument list.
			Flowable page = pageObject.apply(pageType.crossCons(pageName.crossCons(pageText.crossCons(env.lookupVariable(ParserSymbols.TmpCurrentTabcontrols).crossAppend(Compound.nil)))), null, globals);
			// The outer object's caption becomes the Rest string with the same St arguments.
			// crossCons adds one element, while crossAppend splices a segment's elements in.
			Flowable caption = env.lookupVariable(ParserSymbols.VbProp).apply(SexpressionAtomTable.CaptionName.crossCons(env.lookupVariable(ParserSymbols.StringKeyword).apply(env.lookupVariable(ParserSymbols.Rest).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.St).crossAppend(Compound.nil))), null, globals);
			(resultEnv.defineVariable(resultSymbol, vbObject.apply(objectType.crossCons(objectName.crossCons(leadingProperties.crossAppend(page.crossCons(caption.crossCons(env.lookupVariable(ParserSymbols.P2).crossAppend(Compound.nil)))))), null, globals))).forceAllSolutions();
			// Result was defined in this same environment just above, so this returns the built
			// object.
			return (env.lookupVariable(ParserSymbols.Result));
		}
		/// <summary>
		/// Rewrites P1 and P2 through ProcessVsocxlibtabs, reverses CurrentTabcontrols with
		/// SegmentReverse and sets TabcontrolsProcessed to TRUE. Each setVariable is forced, so the
		/// changes exist before the builder reads them. The returned FALSE is only forced by the
		/// caller.
		/// </summary>
		public Flowable PrepareTabcontrolsOnce(Environment env, Globals globals)
		{
			(env.setVariable(ParserSymbols.P1, env.lookupVariable(ParserSymbols.ProcessVsocxlibtabs).apply(env.lookupVariable(ParserSymbols.P1).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			(env.setVariable(ParserSymbols.P2, env.lookupVariable(ParserSymbols.ProcessVsocxlibtabs).apply(env.lookupVariable(ParserSymbols.P2).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			(env.setVariable(ParserSymbols.CurrentTabcontrols, env.lookupVariable(ParserSymbols.SegmentReverse).apply(env.lookupVariable(ParserSymbols.CurrentTabcontrols).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			(env.setVariable(ParserSymbols.TabcontrolsProcessed, Globals.TRUE)).forceAllSolutions();
			return (Globals.FALSE);
		}
		/// <summary>
		/// Rule 1 argument matcher. It uses the same type term and Name as rule 2, but the caption
		/// property may hold any value that IsString accepts; no separator split is done.
		/// </summary>
		public Flowable MatchStringCaptionArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp ==
                Compound.nil
            )
            )
			{
				return (MatchStringCaptionObjectType(exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 6, exp.cdr, env, globals)));
			}
			else
			{
				return (KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// Binds Name to the first body element and scans the rest for the caption property. An
		/// empty body fails.
		/// </summary>
		public Flowable MatchStringCaptionBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == 
                Compound.nil
            )
            )
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Name, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return (KStream.theEmptyStream);
			}
			return (ScanStringCaptionP1(exp, exp, cframe, env, globals));
		}
		/// <summary>
		/// P1 collects the properties before the caption property. The label 5 promise resumes one
		/// element further on for later candidates.
		/// </summary>
		public Flowable ScanStringCaptionP1(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame savedFrame = cframe;
			Flowable match = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.P1, (Flowable) segment));
			while (exp != Compound.nil)
			{
				if (!((match = MatchStringCaptionProperty(exp, cframe, env, globals)) ==
	                KStream.theEmptyStream
	            )
	            )
				{
					return (match.interleave(new GenericPromise(this, 5, exp, iseg, savedFrame, env, globals)));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return (MatchStringCaptionProperty(exp, cframe, env, globals));
		}
		/// <summary>
		/// Label 4 binds P2 to the properties after a matched caption property.
		/// </summary>
		public Flowable MatchStringCaptionProperty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp ==
                Compound.nil
            )
            )
			{
				return (MatchStringCaptionVbProp(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals)));
			}
			else
			{
				return (KStream.theEmptyStream);
			}
		}
		public Flowable MatchStringCaptionTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return (BindStringCaptionP2(exp, exp, cframe, env, globals));
		}
		/// <summary>
		/// P2 covers all elements after the caption property, possibly none.
		/// </summary>
		public Flowable BindStringCaptionP2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.P2, (Flowable) new SegmentAtom(exp, 
                    Compound.nil
                )
            ));
			return (cframe);
		}
		/// <summary>
		/// Only VbProp terms qualify.
		/// </summary>
		public Flowable MatchStringCaptionVbProp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)
			{
				return (MatchStringCaptionVbPropArgs(((Compound) exp).cdr, cframe, env, globals));
			}
			else
			{
				return (KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// Requires CaptionName followed by a value. The value is bound to LetterS and kept only
		/// when IsString accepts it; label 3 then binds St to any arguments after it.
		/// </summary>
		public Flowable MatchStringCaptionVbPropArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool failed = (exp ==
                    Compound.nil || !exp.car.equalp(SexpressionAtomTable.CaptionName)
                )
                ;
			if (!failed)
			{
				exp = exp.cdr;
			}
			else
			{
				return (KStream.theEmptyStream);
			}
			failed = (exp == 
                        Compound.nil)
                    ;
			if (!failed)
			{
				// BindCaptionValue runs first, so IsString can see LetterS through the frame
				// adjoined in CheckCaptionIsString.
				return (CheckCaptionIsString(BindCaptionValue(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals)));
			}
			else
			{
				return (KStream.theEmptyStream);
			}
		}
		public Flowable MatchStringCaptionRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return (BindStringCaptionSt(exp, exp, cframe, env, globals));
		}
		/// <summary>
		/// St covers the caption property's arguments after the value.
		/// </summary>
		public Flowable BindStringCaptionSt(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.St, (Flowable) new SegmentAtom(exp, 
                    Compound.nil
                )
            ));
			return (cframe);
		}
		/// <summary>
		/// Filters a frame by the IsString result. The empty stream or FALSE drops the frame, and
		/// any other single value keeps matchresult. Multi-valued checks go through label 2, which
		/// applies the same test to each value.
		/// </summary>
		public Flowable CheckCaptionIsString(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult ==
                KStream.theEmptyStream
            )
			{
				return (KStream.theEmptyStream);
			}
			else
			{
				Flowable check = null;
				// matchresult is the frame returned by BindCaptionValue, so it is adjoined
				// directly instead of through getHead.
				check = IsCaptionString(env.adjoin((Frame)(object)matchresult), globals);
				if (check ==
                    KStream.theEmptyStream
                )
				{
					check = KStream.theEmptyStream;
				}
				else
				{
					if (check.isSingletonStream())
					{
						if (!(check == 
                            Globals.FALSE))
						{
							check = matchresult;
						}
						else
						{
							check = KStream.theEmptyStream;
						}
					}
					else
					{
						return (check.flatmap(new GenericInternalFunction(this, 2, matchresult)));
					}
				}
				return (check);
			}
		}
		/// <summary>
		/// Applies the environment's IsString function to the value bound to LetterS.
		/// </summary>
		public Flowable IsCaptionString(Environment env, Globals globals)
		{
			return (env.lookupVariable(ParserSymbols.IsString).apply(env.lookupVariable(ParserSymbols.LetterS).crossCons(Compound.nil), null, globals));
		}
		/// <summary>
		/// Binds LetterS to the raw caption value and returns the extended frame.
		/// </summary>
		public Flowable BindCaptionValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.LetterS, (Flowable) exp));
			return (cframe);
		}
		/// <summary>
		/// Same type check as rule 2. Label 1 binds LetterT to the whole type term.
		/// </summary>
		public Flowable MatchStringCaptionObjectType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable match = null;
			match = MatchStringCaptionTypeDot(exp, cframe, env, globals);
			return (match.flatmap(new GenericInternalFunction(this, 1, exp, env, globals)));
		}
		public Flowable BindStringCaptionObjectType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.LetterT, (Flowable) exp));
			return (cframe);
		}
		/// <summary>
		/// Requires functor TypeDotMarker, with a library id followed by one type id.
		/// </summary>
		public Flowable MatchStringCaptionTypeDot(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) != null)
			{
				return (MatchStringCaptionTypeDotArgs(((Compound) exp).cdr, cframe, env, globals));
			}
			else
			{
				return (KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// The first argument goes to MatchStringCaptionLibId, and label 0 checks that exactly one
		/// type id follows.
		/// </summary>
		public Flowable MatchStringCaptionTypeDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == 
                Compound.nil
            )
            )
			{
				return (MatchStringCaptionLibId(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals)));
			}
			else
			{
				return (KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// Exactly one element must remain after the library id.
		/// </summary>
		public Flowable MatchStringCaptionTypeName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == 
                    Compound.nil || !(exp.cdr ==
                    Compound.nil)
                ))
			{
				return (MatchStringCaptionTypeId(exp.car, cframe, env, globals));
			}
			else
			{
				return (KStream.theEmptyStream);
			}
		}
		public Flowable MatchStringCaptionTypeId(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
			{
				return (MatchStringCaptionTypeIdArgs(((Compound) exp).cdr, cframe, env, globals));
			}
			else
			{
				return (KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// Accepts exactly one argument equalp to VideoSoftIndexTabName, binding nothing.
		/// </summary>
		public Flowable MatchStringCaptionTypeIdArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == 
                    Compound.nil || !(exp.cdr ==
                    Compound.nil
                ) || !exp.car.equalp(SexpressionAtomTable.VideoSoftIndexTabName))
                )
			{
				return (cframe);
			}
			else
			{
				return (KStream.theEmptyStream);
			}
		}
		public Flowable MatchStringCaptionLibId(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker)) != null)
			{
				return (MatchStringCaptionLibIdArgs(((Compound) exp).cdr, cframe, env, globals));
			}
			else
			{
				return (KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// Accepts exactly one argument equalp to VsOcxLibName, binding nothing.
		/// </summary>
		public Flowable MatchStringCaptionLibIdArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == 
                    Compound.nil || !(exp.cdr ==
                    Compound.nil
                ) || !exp.car.equalp(SexpressionAtomTable.VsOcxLibName))
                )
			{
				return (cframe);
			}
			else
			{
				return (KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// Builds the rule 1 result the same way as BuildCaptionTabResult, with three differences.
		/// Preparation does not set TabcontrolsProcessed. The flag is set to FALSE after
		/// TmpCurrentTabcontrols is read, so the next builder call of either rule prepares again.
		/// The page is named and texted from LetterS, and no separate caption property stays on the
		/// outer object.
		/// </summary>
		public Flowable BuildStringCaptionResult(Environment env, Globals globals)
		{
			Flowable mustProcess;
			if (env.lookupVariable(ParserSymbols.TabcontrolsProcessed).getHead() != Globals.FALSE)
			{
				mustProcess = Globals.FALSE;
			}
			else mustProcess = Globals.TRUE;
			Flowable processed = (mustProcess.getHead() == Globals.FALSE ? Globals.TRUE : PrepareTabcontrols(env, globals));
			(processed).forceAllSolutions();
			(env.defineVariable(ParserSymbols.TmpCurrentTabcontrols, env.lookupVariable(ParserSymbols.GetActualTabcontrol).apply(Compound.nil, null, globals))).forceAllSolutions();
			(env.setVariable(ParserSymbols.TabcontrolsProcessed, Globals.FALSE)).forceAllSolutions();
			// These lookups follow preparation, so P1 and P2 are the values rewritten by
			// PrepareTabcontrols.
			Environment resultEnv = env;
			SymbolAtom resultSymbol = ParserSymbols.Result;
			Flowable vbObject = env.lookupVariable(ParserSymbols.VbObjectMarker);
			Flowable objectType = env.lookupVariable(ParserSymbols.LetterT);
			Flowable objectName = env.lookupVariable(ParserSymbols.Name);
			Flowable leadingProperties = env.lookupVariable(ParserSymbols.P1);
			Flowable pageObject = env.lookupVariable(ParserSymbols.VbObjectMarker);
			Flowable typeDot = env.lookupVariable(ParserSymbols.TypeDotMarker);
			Flowable libIdMarker = env.lookupVariable(ParserSymbols.IdMarker);
			Compound libArgs = SexpressionAtomTable.UnsetCompound40;
			if (libArgs == null)
			{
				libArgs = new Compound(SexpressionAtomTable.VsOcxLibName, Compound.nil);
				SexpressionAtomTable.UnsetCompound40 = libArgs;
			}
			Flowable libId = libIdMarker.apply(libArgs, null, globals);
			Flowable pageIdMarker = env.lookupVariable(ParserSymbols.IdMarker);
			Compound pageArgs = SexpressionAtomTable.UnsetCompound39;
			if (pageArgs == null)
			{
				pageArgs = new Compound(SexpressionAtomTable.VideoSoftIndexTabPageName, Compound.nil);
				SexpressionAtomTable.UnsetCompound39 = pageArgs;
			}
			Flowable pageType = typeDot.apply(libId.crossCons(pageIdMarker.apply(pageArgs, null, globals).crossCons(Compound.nil)), null, globals);
			// Page name comes from the LetterS value directly, without StringKeyword, through the
			// same FixStrNum, ReplaceNotSupportedChars and GetNewVarName chain.
			Flowable pageName = env.lookupVariable(ParserSymbols.GetNewVarName).apply(env.lookupVariable(ParserSymbols.ReplaceNotSupportedChars).apply(env.lookupVariable(ParserSymbols.FixStrNum).apply(env.lookupVariable(ParserSymbols.LetterS).crossCons(SexpressionAtomTable.UnderscoreName.crossCons(Compound.nil)), null, globals).crossCons(SexpressionAtomTable.CharUnderscore.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
			// The page's Text property holds the caption value followed by the St arguments.
			Flowable pageText = env.lookupVariable(ParserSymbols.VbProp).apply(SexpressionAtomTable.TextName.crossCons(env.lookupVariable(ParserSymbols.LetterS).crossCons(env.lookupVariable(ParserSymbols.St).crossAppend(Compound.nil))), null, globals);
			// Result is VbObject of (T Name P1... page P2...), so the original caption property is
			// replaced by the page alone.
			Flowable page = pageObject.apply(pageType.crossCons(pageName.crossCons(pageText.crossCons(env.lookupVariable(ParserSymbols.TmpCurrentTabcontrols).crossAppend(Compound.nil)))), null, globals);
			(resultEnv.defineVariable(resultSymbol, vbObject.apply(objectType.crossCons(objectName.crossCons(leadingProperties.crossAppend(page.crossCons(env.lookupVariable(ParserSymbols.P2).crossAppend(Compound.nil))))), null, globals))).forceAllSolutions();
			return (env.lookupVariable(ParserSymbols.Result));
		}
		/// <summary>
		/// Same rewriting as PrepareTabcontrolsOnce, but TabcontrolsProcessed is left untouched;
		/// BuildStringCaptionResult sets it to FALSE afterwards.
		/// </summary>
		public Flowable PrepareTabcontrols(Environment env, Globals globals)
		{
			(env.setVariable(ParserSymbols.P1, env.lookupVariable(ParserSymbols.ProcessVsocxlibtabs).apply(env.lookupVariable(ParserSymbols.P1).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			(env.setVariable(ParserSymbols.P2, env.lookupVariable(ParserSymbols.ProcessVsocxlibtabs).apply(env.lookupVariable(ParserSymbols.P2).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			(env.setVariable(ParserSymbols.CurrentTabcontrols, env.lookupVariable(ParserSymbols.SegmentReverse).apply(env.lookupVariable(ParserSymbols.CurrentTabcontrols).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			return (Globals.FALSE);
		}
		/// <summary>
		/// Rule 0 first sets ActualTabcontrol to the value of calling Segment with no arguments.
		/// When EmptySegment returns FALSE for CurrentTabcontrols, it then replaces that value with
		/// the first element and drops the element from CurrentTabcontrols. Successive calls thus
		/// hand out entries one at a time, and once the list is exhausted they return what Segment
		/// produced.
		/// </summary>
		public Flowable NextActualTabcontrol(Environment env, Globals globals)
		{
			(env.defineVariable(ParserSymbols.ActualTabcontrol, env.lookupVariable(ParserSymbols.Segment).apply(Compound.nil, null, globals))).forceAllSolutions();
			Flowable hasTabcontrols;
			if (env.lookupVariable(ParserSymbols.EmptySegment).apply(env.lookupVariable(ParserSymbols.CurrentTabcontrols).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
			{
				hasTabcontrols = Globals.FALSE;
			}
			else hasTabcontrols = Globals.TRUE;
			// TakeFirstTabcontrol runs only when entries remain. The stream it returns is forced
			// so both variable updates happen before the read below.
			Flowable taken = (hasTabcontrols.getHead() == Globals.FALSE ? Globals.TRUE : TakeFirstTabcontrol(env, globals));
			(taken).forceAllSolutions();
			return (env.lookupVariable(ParserSymbols.ActualTabcontrol));
		}
		public Flowable TakeFirstTabcontrol(Environment env, Globals globals)
		{
			(env.setVariable(ParserSymbols.ActualTabcontrol, env.lookupVariable(ParserSymbols.SegmentFirst).apply(env.lookupVariable(ParserSymbols.CurrentTabcontrols).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			// SegmentFirst is read before SegmentRest replaces CurrentTabcontrols, so
			// ActualTabcontrol gets the element that is removed.
			return (env.setVariable(ParserSymbols.CurrentTabcontrols, env.lookupVariable(ParserSymbols.SegmentRest).apply(env.lookupVariable(ParserSymbols.CurrentTabcontrols).crossCons(Compound.nil), null, globals)));
		}
		/// <summary>
		/// Resumes a suspended matching step. label names a continuation created in this class,
		/// state holds the values captured when it was created, in constructor argument order, and
		/// arg is the value fed in. Promise labels 19, 15, 12 and 5 restart a scan one element
		/// further on from the saved frame. Labels 2, 17 and 7 use arg as a check value or a frame
		/// stream, and the remaining labels use arg as the frame to continue from.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable retval=null;
				switch (label)
				{
					case 19:
						retval = ScanObjects(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
						break;
					case 18:
						retval = MatchAfterProperty((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
						break;
					// Reached when apply is called with Callxoperator: each match frame is
					// adjoined to the closure's own env and built into a result.
					case 17:
						InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
						retval = BuildCaptionTabResult(InternalFunction.addjoinresult, (Globals)state[0]);
						break;
					case 16:
						retval = MatchCaptionTabBody((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
						break;
					case 15:
						retval = ScanCaptionTabP1(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
						break;
					case 14:
						retval = MatchCaptionTabTail((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
						break;
					case 13:
						retval = MatchCaptionTabRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
						break;
					case 12:
						retval = ScanCaptionTab1(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
						break;
					// Continues skipping spaces from the captured position with each frame of a
					// multi-solution step.
					case 11:
						retval = SkipSpacesBeforePipe((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
						break;
					case 10:
						retval = SkipSpacesAfterPipe((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
						break;
					case 9:
						retval = BindCaptionTabObjectType((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
						break;
					case 8:
						retval = MatchCaptionTabTypeName((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
						break;
					case 7:
						// Rule 1 counterpart of label 17, building one result per match frame.
						InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
						retval = BuildStringCaptionResult(InternalFunction.addjoinresult, (Globals)state[0]);
						break;
					case 6:
						retval = MatchStringCaptionBody((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
						break;
					case 5:
						retval = ScanStringCaptionP1(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
						break;
					case 4:
						retval = MatchStringCaptionTail((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
						break;
					case 3:
						retval = MatchStringCaptionRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
						break;
					// Filter step for CheckCaptionIsString: keeps the captured frame unless the
					// check value is FALSE.
					case 2:
						if (!(arg == Globals.FALSE))
						{
							retval = (Flowable)state[0];
						}
						else
						{
							return (KStream.theEmptyStream);
						}
						break;
					case 1:
						retval = BindStringCaptionObjectType((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
						break;
					case 0:
						retval = MatchStringCaptionTypeName((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
						break;
				}
			return retval;
		}
		/// <summary>
		/// Selects the rule in apply: 3 property lookup, 2 split-caption tab, 1 string-caption tab,
		/// 0 next tab control.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// globals is not kept; only the environment is passed to ClosureAtom.
		/// </summary>
		public ProofClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the rule chosen by closureid on args. When the match succeeds and exp is not
		/// Callxoperator, only the first match frame is built into the result. With Callxoperator,
		/// rules 2 and 1 instead return a lazy stream built from every match frame. On failure,
		/// Callxoperator gets the empty stream, a SymbolAtom exp is returned as is, and anything
		/// else raises OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result=null;
			Flowable foldResult=null;
			bool foldB0;
			switch (closureid)
			{
				// Rule 3 does not test for Callxoperator, so a successful match always yields a
				// single value from the first frame.
				case 3 :
					foldResult = MatchPropertyArgs(args, env, globals);
					foldB0 = (foldResult != KStream.theEmptyStream);
					if (foldB0)
					{
						result = EvalPropertyValue(env.adjoin((Frame)(object)foldResult.getHead()), globals);
					}
					break;
				case 2 :
					foldResult = MatchCaptionTabArgs(args, env, globals);
					foldB0 = (foldResult != KStream.theEmptyStream);
					if (foldB0)
					{
						// Callxoperator asks for all solutions, so a flatmap over label 17 builds
						// a result for each frame instead of using only the head.
						foldB0 = (exp != ParserSymbols.Callxoperator);
						if (!foldB0)
						{
							return (foldResult.flatmap(new GenericInternalFunction(this, 17, globals)));
						}
						else
						{
							result = BuildCaptionTabResult(env.adjoin((Frame)(object)foldResult.getHead()), globals);
						}
					}
					break;
				case 1 :
					foldResult = MatchStringCaptionArgs(args, env, globals);
					foldB0 = (foldResult != KStream.theEmptyStream);
					if (foldB0)
					{
						foldB0 = (exp != ParserSymbols.Callxoperator);
						if (!foldB0)
						{
							return (foldResult.flatmap(new GenericInternalFunction(this, 7, globals)));
						}
						else
						{
							result = BuildStringCaptionResult(env.adjoin((Frame)(object)foldResult.getHead()), globals);
						}
					}
					break;
				// Rule 0 takes no arguments; any argument makes it fail. PairFrame.nil serves as
				// the match result, so the failure check below sees a success.
				case 0 :
					foldB0 = (args != Compound.nil);
					if (!foldB0)
					{
						foldResult = PairFrame.nil;
						result = NextActualTabcontrol(env.adjoin((Frame)(object)foldResult.getHead()), globals);
					}
					else
					{
						foldResult = KStream.theEmptyStream;
					}
					break;
			}
			// Shared failure handling for the rules. foldResult still holds the match stream, so
			// this tests whether the argument pattern failed.
			foldB0 = (foldResult == KStream.theEmptyStream);
			if (foldB0)
			{
				foldB0 = (exp != ParserSymbols.Callxoperator);
				if (!foldB0)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					// On a non-Callxoperator failure, a symbol is returned as the value itself.
					foldB0 = (exp is SymbolAtom);
					if (foldB0)
					{
						result = exp;					
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}				
				}			
			}
			return result;
		}
		/// <summary>
		/// Copies the closure for another environment, keeping the same rule selection.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ProofClosure(closureid, env, null);
		}
	}
}
