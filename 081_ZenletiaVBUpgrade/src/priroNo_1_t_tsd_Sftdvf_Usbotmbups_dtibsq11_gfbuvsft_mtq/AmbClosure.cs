/*
 * Matches a list of expressions against a pattern built from a sequence form and checks a naming
 * condition over the resulting bindings. Results are lazy streams of binding frames, where the
 * empty stream means no match. MatchExpression starts from an empty frame and MatchAlternatives
 * combines the matches of the first element with a scoped alternative. MatchScoped binds IsScoped
 * and hands a single element to the sequence matcher, whose arguments are split into segments
 * bound as S1, S2 and S3 by their own segment matchers. CheckCondition reads VarName, S2, S3 and
 * Stat from the environment and combines the IsEqual and VarUsedInCode predicates with
 * StatIsEquals and S2MatchesSch2 into TRUE or FALSE. Further matches are delayed through
 * GenericInternalFunction and GenericPromise objects, each given this closure, a number and
 * captured arguments.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime;
using System.Windows.Forms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq
{
	[Serializable()]
	public partial class AmbClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry point: matching begins with an empty pair frame, since no bindings exist yet.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			return this.MatchAlternatives(exp, cframe, env, globals);
		}
		/// <summary>
		/// exp is a list; the result is the empty stream when nothing matches, otherwise a stream
		/// of frames.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstResult = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			// Empty input: the scoped alternative built here is (FALSE) with nothing after the
			// flag, so MatchScoped returns the empty stream and the empty list never matches.
			if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp)
			{

				return this.MatchScoped(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);

			}
			// The head element is matched first, whatever its shape.
			firstResult = this.MatchFirst(exp.car, cframe, env, globals);
			// When the head matched, each frame is continued through the GenericInternalFunction
			// with the whole list, env and globals, and those results are interleaved with the
			// scoped alternative so both kinds of match appear in the stream; when it didn't
			// match, only the scoped alternative is tried.
			if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != firstResult)
			{

				//flatmap
				return firstResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 68, new Object[]{exp, env, globals})).interleave(this.MatchScoped(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals));

			}
			return this.MatchScoped(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// The result of z1268791 on exp goes straight to z1268793 with the same env and
			// globals; cframe is given only to the first call.
			return this.z1268793(this.z1268791(exp, cframe, env, globals), env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchScoped(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// exp is a flag consed in front of the list (MatchAlternatives passes FALSE); the flag
			// is bound as IsScoped and stripped before the list itself is examined.
			if ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) != exp)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.IsScoped, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{

				// No flag means no frame; this branch is reached only when a caller passes nil
				// itself.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}
			// Only a list of exactly one element goes on: for (x), x is matched as a sequence
			// form, while () and (x y) give the empty stream.
			if ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == exp || (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) != exp.cdr)
			{

				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}

			//flatmap
			return this.MatchSequence(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 67, new Object[]{env, globals}));
		}
		/// <summary>
		/// Evaluates the tests in order and stops at the first that fails, so later predicates run
		/// only when earlier ones passed. TRUE requires VarName to differ from UnderscoreSeparator,
		/// not to be used in S2 nor in Stat, Stat to be an equals form or VarName to be absent from
		/// S3, and S2 not to match Sch2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable notSeparator = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			// Each predicate is fetched from env and applied to a two-element argument list built
			// with crossCons, here (VarName UnderscoreSeparator); null is passed as the second
			// apply argument and only the head of the returned stream is read.
			if (env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(UsingDefaultsTable.UnderscoreSeparator.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				notSeparator = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				notSeparator = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			if ((notSeparator.getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable notInS2 = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
				// VarUsedInCode is called with (VarName S2); a non-FALSE head means the name
				// occurs there, which makes notInS2 FALSE.
				if ((env.lookupVariable(ParserSymbols.VarUsedInCode).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(env.lookupVariable(ParserSymbols.S2).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					notInS2 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
				else
				{
					notInS2 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
				if ((notInS2.getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable notInStat = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
					if ((env.lookupVariable(ParserSymbols.VarUsedInCode).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(env.lookupVariable(ParserSymbols.Stat).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						notInStat = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					}
					else
					{
						notInStat = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					}
					if ((notInStat.getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable statCheck = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
						// An equals form in Stat passes this step without the S3 lookup; otherwise
						// the step passes only when VarName is not used in S3.
						if ((this.StatIsEquals(env, globals).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						{
							statCheck = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
						}
						else if ((env.lookupVariable(ParserSymbols.VarUsedInCode).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(env.lookupVariable(ParserSymbols.S3).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						{
							statCheck = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
						}
						else
						{
							statCheck = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
						}
						if ((statCheck.getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						{
							// The last test is inverted: a match of S2 against Sch2 makes the
							// whole result FALSE.
							if ((this.S2MatchesSch2(env, globals).getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
							{
								result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
							}
							else
							{
								result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
							}
						}
						else
						{
							result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
						}
					}
					else
					{
						result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					}
				}
				else
				{
					result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
			}
			else
			{
				result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			return result;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// Only the sequence form is accepted; anything else yields the empty stream from
			// MatchSequenceForm.
			return this.MatchSequenceForm(exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StatIsEquals(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the Stat stream is examined.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp stat = env.lookupVariable(ParserSymbols.Stat).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			// Matching starts from an empty frame; the frame produced is discarded, and only
			// whether the stream is empty decides TRUE or FALSE.
			if (((matched = this.MatchEqualsForm(stat, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{

				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;

			}
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEqualsForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression gives null when exp fails the check for EqualsKeyword;
			// otherwise its result is cast to Compound so its cdr, the argument list, can be
			// taken.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.EqualsKeyword)) != null)
			{

				return this.MatchEqualsArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);

			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEqualsArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// The argument list is both the current position and the segment start.
			return this.BindRest(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Rest is bound to a segment running from exp to the end of the list, so any argument
			// list, including an empty one, is taken whole into Rest.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));

			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable S2MatchesSch2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp s2 = env.lookupVariable(ParserSymbols.S2).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			// S2 is run through MatchSchArgs with a matcher list holding one z1268895 over env,
			// starting from an empty frame, and each result goes to a SchMatcherInternalFunction
			// for Sch2 with the same matcher list; any non-empty stream counts as a match.
			if (((matched =  new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new AmbClosure.z1268895(env), (Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null), s2, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(ParserSymbols.Sch2, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new AmbClosure.z1268895(env), (Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null), s2, env)))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{

				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;

			}

			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same check as MatchEqualsForm but for SeqKeyword; the arguments after the keyword go
			// to the segment matcher.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.SeqKeyword)) != null)
			{

				return this.MatchSequenceArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);

			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// exp serves both as the first split position and as the fixed start of S1.
			return this.MatchS1Segment(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchS1Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame from before S1 is bound is what the promise receives.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			// S1 starts empty, with start and end both at exp, and is bound once; the loop moves
			// its end with setEnd, so the same bound object grows by one element per pass.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
			// Split points are tried from the shortest S1 upward: for (a b c), S1 is () with a
			// next, then (a) with b next, then (a b) with c next.
			while ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) != exp)
			{
				if (((result = this.MatchAfterS1(exp, cframe, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{

					// The first split that works returns at once; its results are interleaved with
					// a GenericPromise holding the current position, the segment start and
					// initialFrame, and this loop tries no further splits.
					return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 65, new Object[]{exp, iseg, initialFrame, env, globals}));

				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// exp is nil here, so MatchAfterS1 returns the empty stream: S1 can't cover the whole
			// list because an element must follow it.
			return this.MatchAfterS1(exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAfterS1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The element right after S1 is matched by m268828 in the S1 frame, and each resulting
			// frame continues through the GenericInternalFunction with the tail after that
			// element.
			if ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) != exp)
			{

				//flatmap
				return this.m268828(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 64, new Object[]{exp.cdr, env, globals}));

			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Enters S2 matching with exp as both the position and the segment start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchS2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			return this.MatchS2Segment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same split scheme as MatchS1Segment, binding S2 instead: shortest segment first, the
		/// first working split returns, and later splits are passed to the promise with the frame
		/// from before the binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchS2Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
			while ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) != exp)
			{
				if (((result = this.MatchAfterS2(exp, cframe, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{

					return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 63, new Object[]{exp, iseg, initialFrame, env, globals}));

				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// exp is nil here, so the empty stream is returned; an element must follow S2.
			return this.MatchAfterS2(exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAfterS2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The element after S2 is matched by z1268851 and kept only where FilterByCondition
			// accepts the frame; surviving frames continue with the tail.
			if ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) != exp)
			{

				//flatmap
				return this.FilterByCondition(this.z1268851(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 62, new Object[]{exp.cdr, env, globals}));

			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Enters S3 matching with exp as both the position and the segment start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchS3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			return this.MatchS3Segment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Unlike S1 and S2, S3 is taken greedily: each element from the current position must pass
		/// MatchSchElement, and S3 is accepted only if every remaining element does, reaching the
		/// end of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchS3Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable elementResult = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
			// Element checks use this frame, which lacks the S3 binding; a singleton result
			// replaces it for the next element.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame currentFrame = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S3, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
			while ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) != exp)
			{
				if (((elementResult = this.MatchSchElement(exp.car, currentFrame, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// A single frame keeps the loop going; several frames hand the rest of the
					// list (exp already advanced) and iseg to a GenericInternalFunction through
					// flatmap, which ends this loop.
					if (elementResult.isSingletonStream())
					{

						currentFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(elementResult.getHead());

					}
					else
					{

						//flatmap
						return elementResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 61, new Object[]{exp, iseg, env, globals}));

					}
				}
				else
				{

					// exp is non-nil inside the loop, so MatchEnd gives the empty stream: one
					// failing element fails the whole S3 match.
					return this.MatchEnd(exp, cframe, env, globals);

				}
				// S3 now ends after the element just accepted; for (p q) it becomes (p), then (p
				// q).
				segment.setEnd(exp);
			}
			// All elements were accepted, exp is nil, and the frame carrying the S3 binding is
			// returned.
			return this.MatchEnd(exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSchElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only success matters: the frames of the Sch match are not returned, and the incoming
			// frame is, unchanged.
			if (((new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new AmbClosure.m268858(env), (Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null), exp, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(ParserSymbols.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new AmbClosure.m268858(env), (Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null), exp, env)))) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{

				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Succeeds only at the end of the list, returning the frame itself as the single
			// result.
			if ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) != exp)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterByCondition(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// No frame means nothing to filter.
			if ((Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == matchresult)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable condition = null;
			// The cast requires matchresult to be a single Frame; the condition m268850 is
			// evaluated in env extended with that frame's bindings.
			if (((condition = this.m268850(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals))) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{

				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}
			// A single result is compared with FALSE as an object: anything else keeps the frame,
			// FALSE drops it. Several results are each handed, via flatmap, to a
			// GenericInternalFunction holding matchresult.
			if ((condition.isSingletonStream()))
			{
				if ((condition != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
				{

					return matchresult;

				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			//flatmap
			return condition.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 60, new Object[]{matchresult}));
		}
	}
}
