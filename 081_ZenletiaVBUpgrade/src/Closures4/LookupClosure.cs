/*
 * Implements four built-in procedures as one closure class, where closureid picks the argument
 * pattern and body that apply runs. Each pattern matcher either builds a Frame of bindings or
 * returns the empty stream, and the body then reads those bindings from env adjoined with that
 * frame. When exp is ScopeSymbols.m160996, every match is mapped through a GenericInternalFunction
 * or GenericPromise that calls back into call with a label and saved state; otherwise only the
 * first match is used. The lookup pattern backtracks over each position of a list of entries and
 * yields further matches lazily.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Closures4
{
	[Serializable]
	public class LookupClosure : ClosureAtom
	{
		/// <summary>
		/// Continuation entry point for the callbacks created below. Labels 0, 1 and 5 run a body
		/// on one more matched frame, while labels 2, 3 and 4 resume steps of the lookup matcher.
		/// The state array must hold its objects in the order each creator packed them.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable retval = null;
			switch (label)
			{
			case 0:
				InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
				retval = AccumulateArguments(InternalFunction.addjoinresult, ((Globals)state[0]));
				break;
			case 1:
				InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
				retval = CombineArguments(InternalFunction.addjoinresult, ((Globals)state[0]));
				break;
			case 2:
				retval = BindFollowingEntries(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
				break;
			case 3:
				// Label 3 is the promise from MatchEntriesFrom. It retries from the next position,
				// state[0].cdr, keeping the whole entry list and the frame without the prefix
				// binding.
				retval = MatchEntriesFrom(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
				break;
			case 4:
				retval = MatchKey(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
				break;
			case 5:
				InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
				retval = LookupValue(InternalFunction.addjoinresult, ((Globals)state[0]));
				break;
			}
			return retval;
		}

		/// <summary>
		/// Selects the pattern and body in apply and is kept by getcopy; only values 0 to 3 are
		/// handled, and any other value leaves head null and returns null.
		/// </summary>
		public int closureid;

		public LookupClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable res = null;
			Flowable head = null;
			switch (closureid)
			{
			case 0:
				head = MatchAllArguments(args, env, globals);
				if (!(Object.ReferenceEquals(head, KStream.theEmptyStream)))
				{
					if (!(Object.ReferenceEquals(exp, ScopeSymbols.m160996)))
					{
						res = AccumulateArguments(env.adjoin(((Frame)(head.getHead()))), globals);
					}
					else
					{
						// Maps the body over every matching frame; label 0 in call runs
						// AccumulateArguments on each one.
						res = head.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
					}
				}
				break;
			case 1:
				head = MatchThreeOrMoreArguments(args, env, globals);
				if (!(Object.ReferenceEquals(head, KStream.theEmptyStream)))
				{
					if (!(Object.ReferenceEquals(exp, ScopeSymbols.m160996)))
					{
						res = CombineArguments(env.adjoin(((Frame)(head.getHead()))), globals);
					}
					else
					{
						res = head.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
					}
				}
				break;
			case 2:
				head = MatchTwoArguments(args, env, globals);
				if (!(Object.ReferenceEquals(head, KStream.theEmptyStream)))
				{
					// Case 2 has no all-matches branch, so any list of exactly two arguments gives
					// nil.
					res = ReturnNil(env.adjoin(((Frame)(head.getHead()))), globals);
				}
				break;
			case 3:
				head = MatchLookupArguments(args, env, globals);
				if (!(Object.ReferenceEquals(head, KStream.theEmptyStream)))
				{
					if (!(Object.ReferenceEquals(exp, ScopeSymbols.m160996)))
					{
						res = LookupValue(env.adjoin(((Frame)(head.getHead()))), globals);
					}
					else
					{
						res = head.flatmap(new GenericInternalFunction(this, 5, new object[] { globals }));
					}
				}
				break;
			}
			// No match: in all-matches mode the result is an empty stream, a symbol exp is
			// returned as is, and any other exp is rejected.
			if ((Object.ReferenceEquals(head, KStream.theEmptyStream)))
			{
				if ((Object.ReferenceEquals(exp, ScopeSymbols.m160996)))
				{
					res = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					res = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return res;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			// The constructor does not store globals, so passing null loses nothing.
			return new LookupClosure(closureid, env, null);
		}

		#region User code

		public Flowable MatchLookupArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// The first argument must be a segment of entries. Flatmap label 4 then checks that
			// the arguments after it are exactly the key, so an empty argument list never matches.
			return exp != Compound.nil ? MatchEntrySegment((Sexp)exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals })) : KStream.theEmptyStream;
		}

		public Flowable MatchKey(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only if exactly one argument remains and it is equalp to the key bound by
			// BindEntryParts.
			return (exp == Compound.nil || exp.cdr != Compound.nil || !cframe.getBinding(ScopeSymbols.z1161151).firstValue().equalp(exp.car)) ? KStream.theEmptyStream : cframe;
		}

		public Flowable MatchEntrySegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return exp is SegmentAtom ? MatchEntries(((SegmentAtom)exp).segmentValue(), cframe, env, globals) : KStream.theEmptyStream;
		}

		public Flowable MatchEntries(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchEntriesFrom(exp, exp, cframe, env, globals);
		}

		public Flowable MatchEntriesFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame iframe = cframe;
			Flowable exitvalue = null;
			// vseg spans the list from iseg up to exp, which is the entries skipped before the
			// candidate. The setEnd call below widens it as exp advances, so the binding added
			// once always sees the current prefix.
			SegmentAtom vseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ScopeSymbols.m161166, vseg));
			while (exp != Compound.nil)
			{
				if ((exitvalue = MatchEntryAndRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// On a hit, its frames are returned now and the search of later positions is
					// deferred through label 3, so further entries with the same key are found
					// lazily. Example: for entries (A B C) where B matches, the prefix segment
					// covers A and the rest segment covers C.
					return exitvalue.interleave(new GenericPromise(this, 3, new object[] { exp, iseg, iframe, env, globals }));
				}
				exp = exp.cdr;
				vseg.setEnd(exp);
			}
			// exp is nil here, so this yields the empty stream.
			return MatchEntryAndRest(exp, cframe, env, globals);
		}

		public Flowable MatchEntryAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// After the entry at exp matches, label 2 binds the entries following it as a segment.
			return exp != Compound.nil ? MatchEntry((Sexp)exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals })) : KStream.theEmptyStream;
		}

		public Flowable BindFollowingEntries(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindFollowingSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindFollowingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(ScopeSymbols.m161156, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable MatchEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The entry must carry functor m161154; a null result from the check means a mismatch.
			return (exp = WfeHelper.wfeFunctorCheckExpression(exp, ScopeSymbols.m161154)) != null ? BindEntryParts(((Compound)exp).cdr, cframe, env, globals) : KStream.theEmptyStream;
		}

		public Flowable BindEntryParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An entry needs exactly two parts: the first is bound as the key and the second as
			// the value that LookupValue returns.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(ScopeSymbols.z1161151, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(ScopeSymbols.z1161113, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable LookupValue(Environment env, Globals globals)
		{
			return env.lookupVariable(ScopeSymbols.z1161113);
		}

		public Flowable MatchTwoArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Exactly two arguments are accepted and nothing is bound; the cdr steps only advance
			// the local variable.
			if (exp.Length() == 2)
			{
				exp = exp.cdr;
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable ReturnNil(Environment env, Globals globals)
		{
			return Compound.nil;
		}

		public Flowable MatchThreeOrMoreArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				// The first three arguments are required, and a shorter list fails at whichever
				// step runs out.
				cframe = cframe.addBinding(new Binding(ScopeSymbols.m161112, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ScopeSymbols.m161134, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ScopeSymbols.z1161135, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// The remaining arguments, possibly none, become one segment.
			return BindRemainingArguments(exp, exp, cframe, env, globals);
		}

		public Flowable BindRemainingArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(ScopeSymbols.m161136, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable CombineArguments(Environment env, Globals globals)
		{
			// z1161089 is applied twice: first to a list of the first two arguments, then to a
			// list of that result, the third argument and the rest. Example: for (1 2 3 4), f
			// applied to (1 2) gives r, then f is applied to (r 3 4).
			return env.lookupVariable(ScopeSymbols.z1161089).apply(env.lookupVariable(ScopeSymbols.z1161089).apply(env.lookupVariable(ScopeSymbols.m161112).crossCons(env.lookupVariable(ScopeSymbols.m161134).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ScopeSymbols.z1161135).crossCons(env.lookupVariable(ScopeSymbols.m161136).crossAppend(Compound.nil))), null, globals);
		}

		public Flowable MatchAllArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// The whole argument list, the empty one included, is bound as a single segment, so
			// this pattern has no failing case.
			return BindArgumentSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindArgumentSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(ScopeSymbols.m161090, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable AccumulateArguments(Environment env, Globals globals)
		{
			// m161070 is reassigned to z1161129 applied to a list of its current value followed by
			// all the arguments, and the result of setVariable is returned.
			return env.setVariable(ScopeSymbols.m161070, env.lookupVariable(ScopeSymbols.z1161129).apply(env.lookupVariable(ScopeSymbols.m161070).crossCons(env.lookupVariable(ScopeSymbols.m161090).crossAppend(Compound.nil)), null, globals));
		}

		#endregion
	}
}
