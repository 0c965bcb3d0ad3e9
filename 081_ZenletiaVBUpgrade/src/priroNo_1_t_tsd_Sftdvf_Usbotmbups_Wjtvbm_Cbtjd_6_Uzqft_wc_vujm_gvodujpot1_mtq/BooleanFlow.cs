/*
 * Implements four small string functions for the interpreter behind one closure type, with a
 * numeric id choosing the function: return the argument unchanged, keep the text before a string's
 * first dot, drop leading tabs and spaces, and drop trailing tabs and spaces. Each function first
 * matches its argument list against a pattern, giving a frame of bindings or the empty stream on
 * failure. It then runs a body in the closure environment extended with that frame. Matching walks
 * the string's character list using lazy streams. Alternatives are joined with interleave and
 * promises, and continuations go through flatmap, both encoded as numbered labels that come back
 * into call with the state captured when they were created. Bodies build their result by applying
 * the String function found in the environment.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using KnownNameAtoms = Zenletia.VBUpgrade.TypeUtilFunctions.KnownNameAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq
{
/// <summary>
/// A closure atom whose closureid picks the function: 0 trims trailing tabs and spaces, 1 returns
/// its argument, 2 trims leading tabs and spaces, and 3 keeps the part of a string before its first
/// dot.
/// </summary>
[System.Serializable()]
public class BooleanFlow : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
	/// <summary>
	/// Picks the branch in apply, where only 0 to 3 have cases. It is set by the constructor and
	/// carried over unchanged by getcopy.
	/// </summary>
	public int closureid = 0;
	
	/// <summary>
	/// The globals argument is not stored; only env reaches the base closure, and apply receives
	/// globals again on each call.
	/// </summary>
	public BooleanFlow(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){
		closureid = cid;
		
	}
	
	/// <summary>
	/// Matches args against the chosen function's pattern and then runs its body on the result. For
	/// ids 0 and 2 under Callxoperator, every match frame is run through the body lazily with
	/// flatmap (labels 6 and 11), so a stream of results comes back. Otherwise the body sees only
	/// the first frame, taken with getHead.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tramp = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable parms = null;
			switch(closureid)
			{
				
				case 3:
					// Binds CompleteName to the single argument. Any value passes this step; the
					// string and dot tests happen later, inside the body.
					parms = this.MatchQualifiedNameArgs(args, env, globals);
					if (parms != KStream.theEmptyStream)
					{
						// The match frame is layered over the closure's captured environment, so
						// the body sees CompleteName alongside the captured variables.
						tramp = QualifiedNameBody(env.adjoin(((Frame)parms.getHead())), globals);
					}
					break;
				case 2:
					// TrimStart needs exactly one string argument whose first character is a tab
					// or a space. An empty string or one starting with other text yields the empty
					// stream.
					parms = this.MatchTrimStartArgs(args, env, globals);
					if (parms != KStream.theEmptyStream)
					{
						if (exp != SymbolAtoms.Callxoperator)
						{
							tramp = this.TrimStartBody(env.adjoin(((Frame)parms.getHead())), globals);
						}
						else
						{
							// Label 11 in call adjoins each match frame to env and evaluates
							// TrimStartBody, so every match becomes one element of the returned
							// stream.
							tramp = parms.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)11, new object[]{globals}));
						}
					}
					break;
				case 1:
					// Identity accepts any single argument, whether or not it is a string.
					parms = this.MatchIdentityArgs(args, env, globals);
					if (parms != KStream.theEmptyStream)
					{
						tramp = this.IdentityBody(env.adjoin(((Frame)parms.getHead())), globals);
					}
					break;
				case 0:
					// TrimEnd needs exactly one string argument that ends in a non-whitespace
					// character followed by at least one tab or space. Any other string yields the
					// empty stream.
					parms = this.MatchTrimEndArgs(args, env, globals);
					if (parms != KStream.theEmptyStream)
					{
						if (exp != SymbolAtoms.Callxoperator)
						{
							tramp = this.TrimEndBody(env.adjoin(((Frame)parms.getHead())), globals);
						}
						else
						{
							// Label 6 does the same job for TrimEndBody that label 11 does for
							// TrimStartBody.
							tramp = parms.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)6, new object[]{globals}));
						}
					}
					break;
			}

			// A failed match has three outcomes. Under Callxoperator the empty stream is returned,
			// a symbol expression is returned as it is, and any other expression raises
			// OutOfTheLanguageException. Example: TrimStart on "abc" has no leading whitespace, so
			// the pattern fails and control reaches this branch.
			if (parms == KStream.theEmptyStream)
			{
				if (exp == SymbolAtoms.Callxoperator)
				{
					return KStream.theEmptyStream;
				}

				if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					return exp;
				}

				throw new OutOfTheLanguageException(exp);
			}


			return tramp;
		
	}
	
	/// <summary>
	/// Keeps the same closureid but binds the new closure to env. Globals is passed as null because
	/// the constructor ignores it.
	/// </summary>
	public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
	{
		return new BooleanFlow(closureid, env, null);
	}

	#region closures code
	
	
	/// <summary>
	/// Succeeds only for exactly one argument; an empty list or a second element gives the empty
	/// stream. The one-binding frame is returned directly as the match, and apply reads it back
	/// through getHead.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQualifiedNameArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.CompleteName, exp.car));
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable QualifiedNameBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return QualifiedNameHead(env, globals);
	}
	
	/// <summary>
	/// Searches CompleteName for its first dot. If one is found, it builds a string from S1, the
	/// characters before that dot; for example "Sys.IO.File" gives "Sys". If the value is not a
	/// string or contains no dot, the value is returned unchanged.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable QualifiedNameHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// getHead takes the bound value out of the stream that lookupVariable returns.
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp cs = env.lookupVariable(SymbolAtoms.CompleteName).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable arg_stream = this.MatchQualifiedNameString(cs, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals);
		// Only the first split frame is used, so later dots offered lazily by the match stream are
		// never forced here.
		if (arg_stream != KStream.theEmptyStream)
		{
			env = env.adjoin(((Frame)arg_stream.getHead()));
			// crossAppend with nil turns the S1 segment into the argument list passed to the
			// String function.
			return env.lookupVariable(SymbolAtoms.String).apply(env.lookupVariable(SymbolAtoms.S1).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		else
		{
			// No dot was found, or the value was not a string, so the original CompleteName value
			// is returned as given.
			arg_stream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			env = env.adjoin(((Frame)arg_stream.getHead()));
			return env.lookupVariable(SymbolAtoms.CompleteName);
		}
	}
	
	
	/// <summary>
	/// Only a StringAtom can match, and it is scanned as a list of characters. Any other value
	/// yields the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQualifiedNameString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
		{
			return MatchQualifiedNameChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
		}

		return KStream.theEmptyStream;
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQualifiedNameChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return MatchQualifiedNameSegment(exp, exp, cframe, env, globals);
	}
	
	/// <summary>
	/// Searches for a split point. nexp is a single SegmentAtom that is bound to S1 before the loop
	/// and then stretched with setEnd at each step. Because of this, the frame's S1 always covers
	/// the characters from iseg up to the current position without any new binding. Trace for
	/// "a.b": at 'a' there is no dot, so S1 grows to "a"; the next character is a dot, so S1="a"
	/// and RightSide="b" are returned.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQualifiedNameSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cfr = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
		// cfr keeps the frame from before S1 is bound, so a resumed search can bind a fresh
		// segment of its own.
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom nexp = new SegmentAtom(iseg, exp);
		
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.S1, nexp));


		while(exp != Compound.nil)
		{
			if ((ret = this.MatchDotSuffix(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// The first split is returned at once, before nexp can be stretched further. Label
				// 12 lazily restarts the search one character later, from cfr and with a new
				// segment, so for "a.b.c" the next frame would hold S1="a.b".
				return ret.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int)12, new object[]{exp, iseg, cfr, env, globals}));
			}
			exp = exp.cdr;
			nexp.setEnd(exp);
		}
		// The loop stops at the empty tail, where MatchDotSuffix always fails, so a string without
		// a dot yields the empty stream.
		return this.MatchDotSuffix(exp, cframe, env, globals);
		
	}
	
	/// <summary>
	/// Matches only when the current character equals DotChar. The dot is skipped so that RightSide
	/// starts just after it.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotSuffix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Compound.nil && exp.car.equalp((Sexp) KnownNameAtoms.DotChar))
		{
			
			exp = exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}
		return this.BindRightSide(exp, exp, cframe, env, globals);
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRightSide(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Binds RightSide to the segment from exp to the end of the list and returns the extended
		// frame as the single match.
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.RightSide, new SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrimStartArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{
			
			// The lone argument goes on to the string test; nothing is bound for it directly,
			// because the body reads only Rest.
			return this.MatchTrimStartString(exp.car, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrimStartString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
		{
			return MatchTrimStartChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
		}

		return KStream.theEmptyStream;
	}
	
	/// <summary>
	/// An empty string fails. The first character must be a tab or a space, and each frame that
	/// this head match yields is passed, with the remaining characters, to
	/// MatchLeadingWhitespaceRest via label 10.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrimStartChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Compound.nil)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = MatchLeadingWhitespaceHead(exp.car, cframe, env, globals);
			return ret.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)10, new object[]{exp.cdr, exp, env, globals}));
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Consumes any further tabs and spaces and binds Rest to whatever follows the run. Trace for a
	/// space, then a tab, then "ab": the head step took the space, this loop skips the tab, 'a'
	/// fails the item test, and Rest becomes "ab". A run that reaches the end of the string binds
	/// Rest to the empty tail.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingWhitespaceRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cfr = cframe;
		while(exp != Compound.nil)
		{
			if ((result = this.MatchLeadingWhitespaceItem(exp.car, cfr, env, globals)) != KStream.theEmptyStream)
			{
				exp = exp.cdr;
				// A single-frame result lets the loop carry that frame forward in place. A result
				// with more frames is fanned out through flatmap with label 9, which re-enters
				// this method for each frame at the next character.
				if (result.isSingletonStream())
				{
					cfr = ((Frame)result.getHead());
					continue;
				}
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable streamf0 = result;
				return streamf0.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)9, new object[]{exp, iseg, env, globals}));
			}
			else
			{
				// The first non-whitespace character ends the scan, and the remainder from here on
				// is bound to Rest.
				return this.MatchRemainder(exp, cframe, env, globals);
			}
		}
		// The whole string was whitespace, so Rest is bound to the empty tail and the trimmed
		// result is empty.
		return this.MatchRemainder(exp, cframe, env, globals);
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingWhitespaceItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// The per-character test inside the run, kept separate from the head test although both
		// accept the same two characters.
		return MatchLeadingWhitespaceItemChoice(exp, cframe, env, globals);
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingWhitespaceHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return MatchLeadingWhitespaceHeadChoice(exp, cframe, env, globals);
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindRemainder(exp, exp, cframe, env, globals);
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Rest, new SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}
	
	/// <summary>
	/// Tries tab first and interleaves the space test as a deferred alternative (label 8). The
	/// result is empty only when neither test matches.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingWhitespaceItemChoice(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cfr = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
		ret = this.MatchLeadingWhitespaceItemTab(exp, cframe, env, globals);
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable streamf0 = ret;
		return streamf0.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int)8, new object[]{exp, cfr, env, globals}));
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingWhitespaceItemSpace(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// On a space the frame comes back unchanged: whitespace is consumed but never bound.
		if (!exp.equalp((Sexp) KnownNameAtoms.SpaceChar))
		{
			return KStream.theEmptyStream;
		}
				return cframe;
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingWhitespaceItemTab(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!exp.equalp((Sexp) KnownNameAtoms.TabChar))
		{
			return KStream.theEmptyStream;
		}
				return cframe;
	}
	
	/// <summary>
	/// Same tab-then-space choice as the item version, used for the required first character; its
	/// deferred space test is label 7.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingWhitespaceHeadChoice(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cfr = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
		ret = this.MatchLeadingWhitespaceHeadTab(exp, cframe, env, globals);
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable streamf0 = ret;
		return streamf0.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int)7, new object[]{exp, cfr, env, globals}));
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingWhitespaceHeadSpace(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!exp.equalp((Sexp) KnownNameAtoms.SpaceChar))
		{
			return KStream.theEmptyStream;
		}
				return cframe;
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingWhitespaceHeadTab(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!exp.equalp((Sexp) KnownNameAtoms.TabChar))
		{
			return KStream.theEmptyStream;
		}
				return cframe;
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TrimStartBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Rebuilds a string from Rest, the characters after the leading run. For example, a tab
		// followed by "x y" gives "x y", and inner spaces are kept.
		return env.lookupVariable(SymbolAtoms.String).apply(env.lookupVariable(SymbolAtoms.Rest).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdentityArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{
			// Binds S to the argument whatever its type, so no string test applies here.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.S, exp.car));
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IdentityBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		
		// Returns the bound argument itself, as the stream that lookupVariable yields.
		return env.lookupVariable(SymbolAtoms.S);
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrimEndArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{
			
			// The lone argument goes on to the string test. The bindings the body needs, S1 and
			// LastChar, are made during the scan.
			return this.MatchTrimEndString(exp.car, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrimEndString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
		{
			return MatchTrimEndChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
		}

		return KStream.theEmptyStream;
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrimEndChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return MatchTrimEndSegment(exp, exp, cframe, env, globals);
	}
	
	/// <summary>
	/// Uses the same scan shape as MatchQualifiedNameSegment: S1 is a stretched segment from the
	/// start of the string. At each position MatchTrimEndTail tests whether the rest is one
	/// non-whitespace character followed only by tabs and spaces. Trace for "ab" plus two spaces:
	/// at 'a' the next character 'b' is not whitespace, so it fails; at 'b' S1="a", LastChar='b',
	/// and the two spaces run to the end, so it matches.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrimEndSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cfr = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom nexp = new SegmentAtom(iseg, exp);
		
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.S1, nexp));


		while(exp != Compound.nil)
		{
			if ((ret = this.MatchTrimEndTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Label 5 resumes one character later. Only one position can hold a non-whitespace
				// character followed solely by whitespace, so the resumed search finds no further
				// match.
				return ret.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int)5, new object[]{exp, iseg, cfr, env, globals}));
			}
			exp = exp.cdr;
			nexp.setEnd(exp);
		}
		// The empty tail always fails. A string with no trailing whitespace, or one made only of
		// whitespace, therefore yields the empty stream.
		return this.MatchTrimEndTail(exp, cframe, env, globals);
		
	}
	
	/// <summary>
	/// The first character must not be a tab or a space; if MatchLastCharWhitespace yields
	/// anything, this position is rejected. That character is bound to LastChar so that the body
	/// can put it back after S1.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrimEndTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Compound.nil)
		{
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable arg_stream = this.MatchLastCharWhitespace(exp.car, cframe, env, globals);
			if (arg_stream != KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.LastChar, exp.car));
			exp = exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}
		// At least one whitespace character must follow LastChar. The rest of the string is then
		// checked by MatchTrailingWhitespaceRest via label 4.
		if (exp != Compound.nil)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = MatchTrailingWhitespaceHead(exp.car, cframe, env, globals);
			return ret.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)4, new object[]{exp.cdr, exp, env, globals}));
		}
		else
		{
			return KStream.theEmptyStream;
		}
		
	}
	
	/// <summary>
	/// Every remaining character must be a tab or a space. Unlike the leading-side loop, a
	/// non-whitespace character is passed to MatchTrailingWhitespaceEnd with a non-empty list,
	/// which fails, so any text after the run rejects this position.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrailingWhitespaceRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cfr = cframe;
		while(exp != Compound.nil)
		{
			if ((result = this.MatchTrailingWhitespaceItem(exp.car, cfr, env, globals)) != KStream.theEmptyStream)
			{
				exp = exp.cdr;
				// A single-frame result continues in place, while several frames fan out through
				// label 3 into this method at the next character.
				if (result.isSingletonStream())
				{
					cfr = ((Frame)result.getHead());
					continue;
				}
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable streamf0 = result;
				return streamf0.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)3, new object[]{exp, iseg, env, globals}));
			}
			else
			{
				return this.MatchTrailingWhitespaceEnd(exp, cframe, env, globals);
			}
		}
		return this.MatchTrailingWhitespaceEnd(exp, cframe, env, globals);
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrailingWhitespaceItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return MatchTrailingWhitespaceItemChoice(exp, cframe, env, globals);
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrailingWhitespaceHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return MatchTrailingWhitespaceHeadChoice(exp, cframe, env, globals);
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrailingWhitespaceEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Only an exhausted list is accepted, with the frame returned as the match; this is what
		// forces the whitespace to reach the string's end.
		if (exp == Compound.nil)
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Tab is tested first and space is deferred with label 2; the result is empty only when the
	/// character is neither.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrailingWhitespaceItemChoice(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cfr = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
		ret = this.MatchTrailingWhitespaceItemTab(exp, cframe, env, globals);
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable streamf0 = ret;
		return streamf0.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int)2, new object[]{exp, cfr, env, globals}));
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrailingWhitespaceItemSpace(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!exp.equalp((Sexp) KnownNameAtoms.SpaceChar))
		{
			return KStream.theEmptyStream;
		}
				return cframe;
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrailingWhitespaceItemTab(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!exp.equalp((Sexp) KnownNameAtoms.TabChar))
		{
			return KStream.theEmptyStream;
		}
				return cframe;
	}
	
	/// <summary>
	/// Head version of the same choice, with the deferred space test under label 1.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrailingWhitespaceHeadChoice(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cfr = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
		ret = this.MatchTrailingWhitespaceHeadTab(exp, cframe, env, globals);
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable streamf0 = ret;
		return streamf0.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int)1, new object[]{exp, cfr, env, globals}));
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrailingWhitespaceHeadSpace(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!exp.equalp((Sexp) KnownNameAtoms.SpaceChar))
		{
			return KStream.theEmptyStream;
		}
				return cframe;
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrailingWhitespaceHeadTab(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!exp.equalp((Sexp) KnownNameAtoms.TabChar))
		{
			return KStream.theEmptyStream;
		}
				return cframe;
	}
	
	/// <summary>
	/// Tests tab first, then space through label 0. A non-empty result means the candidate last
	/// character is whitespace and must be rejected.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLastCharWhitespace(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cfr = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
		ret = this.MatchLastCharTab(exp, cframe, env, globals);
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable streamf0 = ret;
		return streamf0.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int)0, new object[]{exp, cfr, env, globals}));
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLastCharSpace(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!exp.equalp((Sexp) KnownNameAtoms.SpaceChar))
		{
			return KStream.theEmptyStream;
		}
				return cframe;
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLastCharTab(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (!exp.equalp((Sexp) KnownNameAtoms.TabChar))
		{
			return KStream.theEmptyStream;
		}
				return cframe;
	}
	
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TrimEndBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// The result is S1 followed by LastChar: LastChar is consed onto nil to make a one-item
		// list, appended after S1, and passed to String. For "ab" plus two spaces this gives "a"
		// then 'b', which is "ab".
		return env.lookupVariable(SymbolAtoms.String).apply(env.lookupVariable(SymbolAtoms.S1).crossAppend(env.lookupVariable(SymbolAtoms.LastChar).crossCons((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
	}
	
	
	/// <summary>
	/// Entry point for the deferred work created in this class. Each label matches one
	/// GenericPromise or GenericInternalFunction above, and state holds the arguments captured at
	/// creation in the same order. For flatmap labels, arg is the current match frame; promise
	/// labels read only state. Any label not listed returns null.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
	{
		
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
		switch(label)
		{
			
			case 12:
				// Restarts the segment scan at the next character, keeping the original start iseg
				// and the frame from before S1 was bound.
				ret= MatchQualifiedNameSegment(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], ((Globals)state[4]));
				break;
			case 11: //closure
				// The adjoined environment is written to the static InternalFunction.addjoinresult
				// field and read back at once to run the body for this one frame.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
				ret= TrimStartBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Globals)state[0]));
				break;
			
			case 10:
				// Label 10 follows the required head match, and label 9 follows a fanned-out item
				// match. Both continue the leading scan with arg as the frame.
				ret= MatchLeadingWhitespaceRest(((Compound)state[0]), ((Compound)state[1]), ((Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), (Globals)state[3]);
				break;
			case 9:
				ret= MatchLeadingWhitespaceRest(((Compound)state[0]), ((Compound)state[1]), ((Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], ((Globals)state[3]));
				break;
			case 8:
				// Labels 8, 7, 2, 1 and 0 are the deferred space alternatives of the tab-first
				// choices, each returning the frame unchanged on a space.
				ret= MatchLeadingWhitespaceItemSpace(((Sexp)state[0]), ((Frame)state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], ((Globals)state[3]));
				break;
			case 7:
				ret= MatchLeadingWhitespaceHeadSpace(((Sexp)state[0]), ((Frame)state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], ((Globals)state[3]));
				break;
			case 6: //closure
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
				ret= TrimEndBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Globals)state[0]));
				break;
			case 5:
				// Restarts the trailing-whitespace scan one character later with a fresh S1
				// segment starting from iseg.
				ret= MatchTrimEndSegment(((Compound)state[0]).cdr, (Compound)state[1], ((Frame)state[2]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], ((Globals)state[4]));
				break;
			case 4:
				
				// Labels 4 and 3 continue the trailing scan with arg as the frame, after the
				// required head match and after a fanned-out item match respectively.
				ret= MatchTrailingWhitespaceRest(((Compound)state[0]), ((Compound)state[1]), ((Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), (Globals)state[3]);
				break;
			
			case 3:
				ret= MatchTrailingWhitespaceRest(((Compound)state[0]), ((Compound)state[1]), ((Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], ((Globals)state[3]));
				break;
			
			case 2:
				ret= MatchTrailingWhitespaceItemSpace(((Sexp)state[0]), ((Frame)state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], ((Globals)state[3]));
				break;
			case 1:
				ret= MatchTrailingWhitespaceHeadSpace(((Sexp)state[0]), ((Frame)state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], ((Globals)state[3]));
				break;
			case 0:
				ret= MatchLastCharSpace(((Sexp)state[0]), ((Frame)state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], ((Globals)state[3]));
				break;
			
			
		}
		return ret;
	}
		
	#endregion    
	
}
	
}
