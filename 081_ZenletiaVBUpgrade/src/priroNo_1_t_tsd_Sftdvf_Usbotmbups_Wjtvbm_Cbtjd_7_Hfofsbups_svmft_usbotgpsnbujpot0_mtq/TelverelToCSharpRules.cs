/*
 * Rewrites an argument list by finding, from left to right, the first element that one of four
 * rules accepts, binding what comes before it to S1 and what comes after it to S2, and then
 * building a new term from those pieces. The closure id chosen at construction picks the rule. The
 * rules are a string whose characters spell a fixed run of constants, a WithEventsMarker term with
 * no arguments, an OverloadsMarker term with no arguments, or a SeqMarker term whose arguments are
 * spliced into place. Matchers return lazy streams of frames: a frame on its own is a one-result
 * stream, and the shared empty stream means no match. Deferred steps are GenericInternalFunction
 * or GenericPromise objects that carry a label and a state array, and call switches on that label,
 * so each label and the order of its state entries must agree between the site that creates it and
 * call.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq
{
	[Serializable]
	public class TelverelToCSharpRules:ClosureAtom
	{
		/// <summary>
		/// Selects the rule that apply runs: 0 is sequence splicing, 1 is OverloadsMarker, 2 is
		/// WithEventsMarker and 3 is the marker-comment string. getcopy passes it on, so a copy
		/// keeps the same rule.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is not stored; only the id and the environment handed to the base
		/// closure are kept.
		/// </summary>
		public TelverelToCSharpRules(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Gives the same rule bound to another environment; passing null for globals does nothing
		/// here because the constructor ignores that argument.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new TelverelToCSharpRules(closureid, env, null);
		}
		
		/// <summary>
		/// Runs the selected matcher over args. If exp is anything other than CallXOperator, only
		/// the first match becomes a result; with CallXOperator, every match in the stream is
		/// mapped lazily to a result. When nothing matches, CallXOperator gives the empty stream, a
		/// symbol exp is returned unchanged, and any other exp raises OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable temp_ret = null;
			Flowable returnfstream = null;
			bool temp_bool;
			
			// The four cases differ only in which matcher and builder they call and which flatmap
			// label they pass.
			switch (closureid)
			{
				
				case 3: 
					returnfstream = MatchMarkerComment(args, env, globals);
					// This is a reference comparison: the empty stream is one shared instance, so
					// identity is how a failed match is recognised.
					temp_bool = !((System.Object) returnfstream == (System.Object) KStream.theEmptyStream);
					if (temp_bool)
					{
						temp_bool = !((System.Object) exp == (System.Object) SymbolRegistry.CallXOperator);
						if (temp_bool)
						{
							// The head of the stream is the first matching frame; adjoining it to
							// the closure's environment makes S1, S2 and the rule's other
							// variables visible to the builder.
							temp_ret = BuildMarkerCommentResult(env.adjoin((Frame) returnfstream.getHead()), globals);
						}
						else
						{
							// Label 15 makes call adjoin each frame in turn and build a
							// marker-comment result, so later matches are only built on demand.
							temp_ret = returnfstream.flatmap((InternalFunction) new GenericInternalFunction(this, 15, new System.Object[]{globals}));
						}
					}
					break;
				
				case 2: 
					returnfstream = MatchWithEvents(args, env, globals);
					temp_bool = !((System.Object) returnfstream == (System.Object) KStream.theEmptyStream);
					if (temp_bool)
					{
						temp_bool = !((System.Object) exp == (System.Object) SymbolRegistry.CallXOperator);
						if (temp_bool)
						{
							temp_ret = BuildWithEventsResult(env.adjoin((Frame) returnfstream.getHead()), globals);
						}
						else
						{
							// Label 12 is the WithEvents counterpart of the all-matches mapping.
							temp_ret = returnfstream.flatmap((InternalFunction) new GenericInternalFunction(this, 12, new System.Object[]{globals}));
						}
					}
					break;
				
				case 1: 
					returnfstream = MatchOverloads(args, env, globals);
					temp_bool = !((System.Object) returnfstream == (System.Object) KStream.theEmptyStream);
					if (temp_bool)
					{
						temp_bool = !((System.Object) exp == (System.Object) SymbolRegistry.CallXOperator);
						if (temp_bool)
						{
							temp_ret = BuildOverloadsResult(env.adjoin((Frame) returnfstream.getHead()), globals);
						}
						else
						{
							// Label 7 is the Overloads counterpart of the all-matches mapping.
							temp_ret = returnfstream.flatmap((InternalFunction) new GenericInternalFunction(this, 7, new System.Object[]{globals}));
						}
					}
					break;
				
				case 0: 
					returnfstream = MatchSeq(args, env, globals);
					temp_bool = !((System.Object) returnfstream == (System.Object) KStream.theEmptyStream);
					if (temp_bool)
					{
						temp_bool = !((System.Object) exp == (System.Object) SymbolRegistry.CallXOperator);
						if (temp_bool)
						{
							temp_ret = BuildSeqResult(env.adjoin((Frame) returnfstream.getHead()), globals);
						}
						else
						{
							// Label 2 is the sequence counterpart of the all-matches mapping.
							temp_ret = returnfstream.flatmap((InternalFunction) new GenericInternalFunction(this, 2, new System.Object[]{globals}));
						}
					}
					break;
				}
			// This test is also reached after a successful match; it is false then, so the
			// temp_ret set in the switch is returned untouched.
			temp_bool = (System.Object) returnfstream == (System.Object) KStream.theEmptyStream;
			if (temp_bool)
			{
				temp_bool = (System.Object) exp == (System.Object) SymbolRegistry.CallXOperator;
				if (temp_bool)
				{
					temp_ret = KStream.theEmptyStream;
				}
				else
				{
					temp_bool = exp is SymbolAtom;
					if (temp_bool)
					{
						// A bare symbol has no arguments to match, so it becomes the result as it
						// is.
						temp_ret = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return temp_ret;
		}
		
		/// <summary>
		/// Resumes deferred steps, with labels grouped by rule. Labels 15, 12, 7 and 2 build a
		/// result from a frame. Labels 14, 11, 6 and 1 restart the segment scan. Labels 13, 10, 5
		/// and 0 bind the remainder to S2. Labels 9 and 4 bind X and test the guard. Labels 8 and 3
		/// keep a saved frame unless the guard value is FALSE.
		/// </summary>
		public override Flowable call(int label, System.Object[] state, Sexp arg)
		{
			bool temp_bool;
			Flowable temp_ret = null;
			
			switch (label)
			{
				
				case 15: 
					// arg is a stream here, and its head is the frame to adjoin.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					temp_ret = BuildMarkerCommentResult(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 14: 
					// state[0] is the list position where the last element matched, so its cdr
					// restricts the scan to later positions. state[2] is the frame from before S1
					// was bound, so S1 is bound afresh.
					temp_ret = MatchMarkerCommentSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 13: 
					// arg is the frame produced by the element match, and state[0] is the part of
					// the list after that element.
					temp_ret = MatchMarkerCommentRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 12: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					temp_ret = BuildWithEventsResult(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 11: 
					temp_ret = MatchWithEventsSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 10: 
					temp_ret = MatchWithEventsRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 9: 
					temp_ret = CheckWithEventsGuard((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 8: 
					// This handles one value from a guard that produced several; any value except
					// FALSE passes through the frame saved in state[0].
					temp_bool = !((System.Object) arg == (System.Object) Globals.FALSE);
					if (temp_bool)
					{
						temp_ret = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				
				case 7: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					temp_ret = BuildOverloadsResult(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 6: 
					temp_ret = MatchOverloadsSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 5: 
					temp_ret = MatchOverloadsRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 4: 
					temp_ret = CheckOverloadsGuard((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 3: 
					temp_bool = !((System.Object) arg == (System.Object) Globals.FALSE);
					if (temp_bool)
					{
						temp_ret = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				
				case 2: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					temp_ret = BuildSeqResult(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 1: 
					temp_ret = MatchSeqSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 0: 
					temp_ret = MatchSeqRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
			return temp_ret;
		}
		
		/// <summary>
		/// Starts with an empty frame, and the whole list serves as both the current position and
		/// the start of S1.
		/// </summary>
		public virtual Flowable MatchMarkerComment(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return MatchMarkerCommentSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Scans exp from left to right for the first element that MatchMarkerCommentElement
		/// accepts. For (a b "s" c), where only "s" matches, a and b fail in turn, S1 is extended
		/// to (a b), and the match at "s" then binds S2 to (c).
		/// </summary>
		public virtual Flowable MatchMarkerCommentSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tempcframe = cframe;
			Flowable newstream = (Flowable) null;
			// S1 starts empty, with its start and end both at the current position; setEnd below
			// extends it by one element for each position passed over.
			SegmentAtom begmatchedseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.S1, begmatchedseg));
			
			while (!((System.Object) exp == (System.Object) Compound.nil))
			{
				if (!((System.Object) (newstream = MatchMarkerCommentElement(exp, cframe, env, globals)) == (System.Object) KStream.theEmptyStream))
				{
					// On a hit, the matches found here come first, interleaved with a promise
					// (label 14) that continues the scan from the next position, so later matches
					// are only computed if asked for.
					return newstream.interleave(new GenericPromise(this, 14, new System.Object[]{exp, iseg, tempcframe, env, globals}));
				}
				
				exp = exp.cdr;
				begmatchedseg.setEnd(exp);
			}
			// exp is nil at this point, so this returns the empty stream, meaning that no element
			// matched.
			return MatchMarkerCommentElement(exp, cframe, env, globals);
		}
		
		public virtual Flowable MatchMarkerCommentElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((System.Object) exp == (System.Object) Compound.nil))
			{
				// An element matches when its car is accepted as a marker string; each resulting
				// frame then goes to label 13 along with exp.cdr.
				return MatchMarkerString(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 13, new System.Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public virtual Flowable MatchMarkerCommentRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindMarkerCommentRest(exp, exp, cframe, env, globals);
		}
		public virtual Flowable BindMarkerCommentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds S2 to everything after the matched element, up to the end of the list.
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.S2, new SegmentAtom(exp, Compound.nil)));
		}
		
		public virtual Flowable MatchMarkerString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only string atoms can match; the string is examined as a list of characters.
			if (exp is StringAtom)
			{
				return MatchMarkerChars(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public virtual Flowable MatchMarkerChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchOptionalLeadChar(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The first character constant is optional. When it is present, both readings are tried,
		/// with and without skipping it, and their results are interleaved. An empty character list
		/// goes straight to MatchMarkerText, which rejects it.
		/// </summary>
		public virtual Flowable MatchOptionalLeadChar(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable newstream;
			
			if (Compound.nil == exp)
			{
				return MatchMarkerText(exp, cframe, env, globals);
			}
			
			newstream = MatchLeadChar(exp.car, cframe, env, globals);
			if (!((System.Object) newstream == (System.Object) KStream.theEmptyStream))
			{
				// Here newstream is the unchanged frame returned by MatchLeadChar, which is why it
				// is cast to Frame.
				return (MatchMarkerText(exp.cdr, (Frame) newstream, env, globals)).interleave(MatchMarkerText(exp, cframe, env, globals));
			}
			else
			{
				return MatchMarkerText(exp, cframe, env, globals);
			}
		}
		
		/// <summary>
		/// Returns the frame itself as a one-result stream when exp equals the cached constant, and
		/// the empty stream otherwise; it adds no binding.
		/// </summary>
		public virtual Flowable MatchLeadChar(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(CompoundCache.m18548)))
			{
				return KStream.theEmptyStream;
			}
			
			
			return cframe;
		}
		/// <summary>
		/// The character list must begin with a fixed run of cached character constants, checked
		/// one element at a time in this order. Running out of characters or any mismatch gives the
		/// empty stream. Whatever follows the run is bound to Code.
		/// </summary>
		public virtual Flowable MatchMarkerText(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((System.Object) Compound.nil != (System.Object) exp && exp.car.equalp(CompoundCache.m16852))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if ((System.Object) Compound.nil != (System.Object) exp && exp.car.equalp(CompoundCache.m18564))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if ((System.Object) Compound.nil != (System.Object) exp && exp.car.equalp(CompoundCache.m18554))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if ((System.Object) Compound.nil != (System.Object) exp && exp.car.equalp(CompoundCache.z116887))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if ((System.Object) Compound.nil != (System.Object) exp && exp.car.equalp(CompoundCache.z118555))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if ((System.Object) Compound.nil != (System.Object) exp && exp.car.equalp(CompoundCache.m16846))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if ((System.Object) Compound.nil != (System.Object) exp && exp.car.equalp(CompoundCache.m16846))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if ((System.Object) Compound.nil != (System.Object) exp && exp.car.equalp(CompoundCache.m18562))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if ((System.Object) Compound.nil != (System.Object) exp && exp.car.equalp(CompoundCache.m18554))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if ((System.Object) Compound.nil != (System.Object) exp && exp.car.equalp(CompoundCache.z118557))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if ((System.Object) Compound.nil != (System.Object) exp && exp.car.equalp(CompoundCache.z118561))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if ((System.Object) Compound.nil != (System.Object) exp && exp.car.equalp(CompoundCache.m18558))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if ((System.Object) Compound.nil != (System.Object) exp && exp.car.equalp(CompoundCache.z118563))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if ((System.Object) Compound.nil != (System.Object) exp && exp.car.equalp(CompoundCache.z118557))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if ((System.Object) Compound.nil != (System.Object) exp && exp.car.equalp(CompoundCache.m18562))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if ((System.Object) Compound.nil != (System.Object) exp && exp.car.equalp(CompoundCache.z118559))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if ((System.Object) Compound.nil != (System.Object) exp && exp.car.equalp(CompoundCache.z118561))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if ((System.Object) Compound.nil != (System.Object) exp && exp.car.equalp(CompoundCache.m16846))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if ((System.Object) Compound.nil != (System.Object) exp && exp.car.equalp(CompoundCache.m18556))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if ((System.Object) Compound.nil != (System.Object) exp && exp.car.equalp(CompoundCache.m18560))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if ((System.Object) Compound.nil != (System.Object) exp && exp.car.equalp(CompoundCache.z118559))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if ((System.Object) Compound.nil != (System.Object) exp && exp.car.equalp(CompoundCache.m18558))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if ((System.Object) Compound.nil != (System.Object) exp && exp.car.equalp(CompoundCache.z118557))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if ((System.Object) Compound.nil != (System.Object) exp && exp.car.equalp(CompoundCache.m18556))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if ((System.Object) Compound.nil != (System.Object) exp && exp.car.equalp(CompoundCache.z118555))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if ((System.Object) Compound.nil != (System.Object) exp && exp.car.equalp(CompoundCache.m18554))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if ((System.Object) Compound.nil != (System.Object) exp && exp.car.equalp(CompoundCache.m16852))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			// exp now points just past the run; it may be nil, in which case Code is bound to an
			// empty segment.
			return BindCode(exp, exp, cframe, env, globals);
		}
		public virtual Flowable BindCode(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The Code segment runs from the current character to the end of the list.
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.Code, new SegmentAtom(exp, Compound.nil)));
		}
		
		public virtual Flowable BuildMarkerCommentResult(Environment env, Globals globals)
		{
			// The argument list passed to CommentOpenMarker is S1, then StringType applied to the
			// Code characters as a single element, then S2.
			return env.lookupVariable(SymbolRegistry.CommentOpenMarker).apply(env.lookupVariable(SymbolRegistry.S1).crossAppend(env.lookupVariable(SymbolRegistry.StringType).apply(env.lookupVariable(SymbolRegistry.Code).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.S2).crossAppend(Compound.nil))), null, globals);
		}
		
		public virtual Flowable MatchWithEvents(Compound exp, Environment env, Globals globals)
		{
			// Same start as MatchMarkerComment, but for the WithEvents rule.
			Frame cframe = PairFrame.nil;
			return MatchWithEventsSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same scan as MatchMarkerCommentSegment, with MatchWithEventsElement as the test and
		/// label 11 for resuming.
		/// </summary>
		public virtual Flowable MatchWithEventsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tempcframe = cframe;
			Flowable newstream = (Flowable) null;
			SegmentAtom begmatchedseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.S1, begmatchedseg));
			
			while (!((System.Object) exp == (System.Object) Compound.nil))
			{
				if (!((System.Object) (newstream = MatchWithEventsElement(exp, cframe, env, globals)) == (System.Object) KStream.theEmptyStream))
				{
					return newstream.interleave(new GenericPromise(this, 11, new System.Object[]{exp, iseg, tempcframe, env, globals}));
				}
				
				exp = exp.cdr;
				begmatchedseg.setEnd(exp);
			}
			return MatchWithEventsElement(exp, cframe, env, globals);
		}
		
		public virtual Flowable MatchWithEventsElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((System.Object) exp == (System.Object) Compound.nil))
			{
				// The element must pass both the shape check and the guard; its frames then
				// continue at label 10, which binds the rest of the list to S2.
				return MatchGuardedWithEvents(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 10, new System.Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public virtual Flowable MatchWithEventsRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindWithEventsRest(exp, exp, cframe, env, globals);
		}
		public virtual Flowable BindWithEventsRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.S2, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Checks the shape first and only then, through label 9, binds X and evaluates the guard,
		/// so the guard only runs for elements of the right shape.
		/// </summary>
		public virtual Flowable MatchGuardedWithEvents(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable temp_ret = null;
			
			temp_ret = MatchWithEventsFunctor(exp, cframe, env, globals);
			return temp_ret.flatmap((InternalFunction) new GenericInternalFunction(this, 9, new System.Object[]{exp, env, globals}));
		}
		
		public virtual Flowable CheckWithEventsGuard(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// X is bound before filtering, so the guard and the result builder can both see the
			// matched element.
			return FilterWithEventsGuard(BindWithEventsX(exp, cframe, env, globals), env, globals);
		}
		/// <summary>
		/// Filters a candidate frame by evaluating the guard in the environment extended with that
		/// frame. An empty guard result drops the frame. A single value other than FALSE keeps it,
		/// and FALSE drops it. A guard that yields several values keeps one copy of the frame for
		/// each non-FALSE value, through label 8.
		/// </summary>
		public virtual Flowable FilterWithEventsGuard(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable temp_ret = null;
			
			if ((System.Object) matchresult == (System.Object) KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			
			temp_ret = null;
			temp_ret = WithEventsGuard(env.adjoin((Frame) matchresult), globals);
			if ((System.Object) temp_ret == (System.Object) KStream.theEmptyStream)
			{
				temp_ret = KStream.theEmptyStream;
			}
			else
			{
				if (temp_ret.isSingletonStream())
				{
					if (!((System.Object) temp_ret == (System.Object) Globals.FALSE))
					{
						temp_ret = matchresult;
					}
					else
					{
						temp_ret = KStream.theEmptyStream;
					}
				}
				else
				{
					temp_ret = temp_ret.flatmap((InternalFunction) new GenericInternalFunction(this, 8, new System.Object[]{matchresult}));
				}
			}
			
			return temp_ret;
		}
		
		public virtual Flowable WithEventsGuard(Environment env, Globals globals)
		{
			// The guard is the current value of GenerateCsharp, so this rule only fires while that
			// value is not FALSE.
			return env.lookupVariable(SymbolRegistry.GenerateCsharp);
		}
		
		public virtual Flowable BindWithEventsX(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolRegistry.X, exp));
			return cframe;
		}
		
		public virtual Flowable MatchWithEventsFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null return is treated as a compound whose cdr is the argument list; null
			// means the functor did not match.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.WithEventsMarker)) != null)
			{
				return MatchWithEventsArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public virtual Flowable MatchWithEventsArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only the form with no arguments matches; any argument makes the element fail.
			if ((System.Object) exp == (System.Object) Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public virtual Flowable BuildWithEventsResult(Environment env, Globals globals)
		{
			// Drops the matched element: the result is VariableListMarker applied to S1 followed
			// directly by S2. For (a w b), where w is the matched term, the argument becomes (a
			// b).
			return env.lookupVariable(SymbolRegistry.VariableListMarker).apply(env.lookupVariable(SymbolRegistry.S1).crossAppend(env.lookupVariable(SymbolRegistry.S2).crossAppend(Compound.nil)), null, globals);
		}
		
		public virtual Flowable MatchOverloads(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return MatchOverloadsSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same scan as the other rules, using MatchOverloadsElement and label 6 for resuming.
		/// </summary>
		public virtual Flowable MatchOverloadsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tempcframe = cframe;
			Flowable newstream = (Flowable) null;
			SegmentAtom begmatchedseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.S1, begmatchedseg));
			
			while (!((System.Object) exp == (System.Object) Compound.nil))
			{
				if (!((System.Object) (newstream = MatchOverloadsElement(exp, cframe, env, globals)) == (System.Object) KStream.theEmptyStream))
				{
					return newstream.interleave(new GenericPromise(this, 6, new System.Object[]{exp, iseg, tempcframe, env, globals}));
				}
				
				exp = exp.cdr;
				begmatchedseg.setEnd(exp);
			}
			return MatchOverloadsElement(exp, cframe, env, globals);
		}
		
		public virtual Flowable MatchOverloadsElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((System.Object) exp == (System.Object) Compound.nil))
			{
				// Matching frames continue at label 5, which binds the rest of the list to S2.
				return MatchGuardedOverloads(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 5, new System.Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public virtual Flowable MatchOverloadsRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindOverloadsRest(exp, exp, cframe, env, globals);
		}
		public virtual Flowable BindOverloadsRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.S2, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Checks the shape first and the guard second, as the WithEvents rule does, with
		/// OverloadsMarker as the functor and label 4 for the guard.
		/// </summary>
		public virtual Flowable MatchGuardedOverloads(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable temp_ret = null;
			
			temp_ret = MatchOverloadsFunctor(exp, cframe, env, globals);
			return temp_ret.flatmap((InternalFunction) new GenericInternalFunction(this, 4, new System.Object[]{exp, env, globals}));
		}
		
		public virtual Flowable CheckOverloadsGuard(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return FilterOverloadsGuard(BindOverloadsX(exp, cframe, env, globals), env, globals);
		}
		/// <summary>
		/// Filters in the same way as FilterWithEventsGuard; a guard with several values is resumed
		/// through label 3.
		/// </summary>
		public virtual Flowable FilterOverloadsGuard(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable temp_ret = null;
			
			if ((System.Object) matchresult == (System.Object) KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			
			temp_ret = null;
			temp_ret = OverloadsGuard(env.adjoin((Frame) matchresult), globals);
			if ((System.Object) temp_ret == (System.Object) KStream.theEmptyStream)
			{
				temp_ret = KStream.theEmptyStream;
			}
			else
			{
				if (temp_ret.isSingletonStream())
				{
					if (!((System.Object) temp_ret == (System.Object) Globals.FALSE))
					{
						temp_ret = matchresult;
					}
					else
					{
						temp_ret = KStream.theEmptyStream;
					}
				}
				else
				{
					temp_ret = temp_ret.flatmap((InternalFunction) new GenericInternalFunction(this, 3, new System.Object[]{matchresult}));
				}
			}
			
			return temp_ret;
		}
		
		public virtual Flowable OverloadsGuard(Environment env, Globals globals)
		{
			// This also reads GenerateCsharp, so both guarded rules are turned on and off by the
			// same value.
			return env.lookupVariable(SymbolRegistry.GenerateCsharp);
		}
		
		public virtual Flowable BindOverloadsX(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolRegistry.X, exp));
			return cframe;
		}
		
		public virtual Flowable MatchOverloadsFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.OverloadsMarker)) != null)
			{
				return MatchOverloadsArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public virtual Flowable MatchOverloadsArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// As with WithEvents, a marker term that has any arguments does not match.
			if ((System.Object) exp == (System.Object) Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public virtual Flowable BuildOverloadsResult(Environment env, Globals globals)
		{
			// The matched element is dropped and S1 followed by S2 is passed to MethodMarker.
			return env.lookupVariable(SymbolRegistry.MethodMarker).apply(env.lookupVariable(SymbolRegistry.S1).crossAppend(env.lookupVariable(SymbolRegistry.S2).crossAppend(Compound.nil)), null, globals);
		}
		
		public virtual Flowable MatchSeq(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return MatchSeqSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same scan as the other rules, using MatchSeqElement and label 1 for resuming; this rule
		/// has no guard.
		/// </summary>
		public virtual Flowable MatchSeqSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tempcframe = cframe;
			Flowable newstream = (Flowable) null;
			SegmentAtom begmatchedseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.S1, begmatchedseg));
			
			while (!((System.Object) exp == (System.Object) Compound.nil))
			{
				if (!((System.Object) (newstream = MatchSeqElement(exp, cframe, env, globals)) == (System.Object) KStream.theEmptyStream))
				{
					return newstream.interleave(new GenericPromise(this, 1, new System.Object[]{exp, iseg, tempcframe, env, globals}));
				}
				
				exp = exp.cdr;
				begmatchedseg.setEnd(exp);
			}
			return MatchSeqElement(exp, cframe, env, globals);
		}
		
		public virtual Flowable MatchSeqElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((System.Object) exp == (System.Object) Compound.nil))
			{
				// Matching frames continue at label 0, which binds the rest of the list to S2.
				return MatchSeqFunctor(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 0, new System.Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public virtual Flowable MatchSeqRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSeqRest(exp, exp, cframe, env, globals);
		}
		public virtual Flowable BindSeqRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.S2, new SegmentAtom(exp, Compound.nil)));
		}
		
		public virtual Flowable MatchSeqFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A SeqMarker term matches whatever its arguments are; they are all captured below.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.SeqMarker)) != null)
			{
				return MatchSeqArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public virtual Flowable MatchSeqArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindInnerStats(exp, exp, cframe, env, globals);
		}
		public virtual Flowable BindInnerStats(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds InnerStats to all the arguments of the SeqMarker term; an empty argument list
			// gives an empty segment.
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.InnerStats, new SegmentAtom(exp, Compound.nil)));
		}
		
		public virtual Flowable BuildSeqResult(Environment env, Globals globals)
		{
			// Splices the inner statements into the list where the SeqMarker term stood. For (a q
			// b), where q is a SeqMarker term with arguments x and y, CommentOpenMarker receives
			// (a x y b).
			return env.lookupVariable(SymbolRegistry.CommentOpenMarker).apply(env.lookupVariable(SymbolRegistry.S1).crossAppend(env.lookupVariable(SymbolRegistry.InnerStats).crossAppend(env.lookupVariable(SymbolRegistry.S2).crossAppend(Compound.nil))), null, globals);
		}
	}
}
