/*
 * Pattern matchers that split a list at a marker element and record the pieces in a Frame: a
 * returned Frame means success and KStream.theEmptyStream means failure. MatchSegmentPattern walks
 * the list to find the marker and binds m181748 to the elements before it. MatchElements then
 * binds z1181749 to the elements after it, which must contain no further marker. BuildMatcherCall
 * reads those two bindings, plus z1181499, to build calls through functions looked up in the
 * environment. MatchPatternList binds m181738 to an element and keeps the frame only if the
 * m181742 function does not return Globals.FALSE; results with more than one value go on lazily
 * through numbered continuations on this closure.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sfqpsut_dbmm_hsbqi_sfqpsu_mtq
{
	#pragma warning disable
	
	public partial class MatchClosure : ClosureAtom
	{
		public Flowable MatchSingleVariable(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only for a one-element list; nil, or a list with a second element, yields
			// the empty stream.
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.z1181499, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}


		public Flowable MatchString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchList(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}


		public Flowable MatchList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentPattern(exp, exp, cframe, env, globals);
		}


		public Flowable MatchSegmentPattern(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame rememberframe = cframe;
			Flowable quickresult = null;
			// The segment atom is bound before the loop, and each step calls setEnd, so by the
			// time the marker is reached the bound segment covers the elements before it. Example:
			// for (a b M c d), with M the marker constant, it covers a b.
			SegmentAtom matchinsertions = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolTable2.m181748, matchinsertions));
			while (! (exp == Compound.nil))
			{
				if (! ((quickresult = MatchAfterKeyword(exp, cframe, env, globals)) == KStream.theEmptyStream))
				{
					// The first success is interleaved with promise 4, which captures the current
					// position, the segment start and the frame from before the prefix binding, so
					// later results are produced only on demand.
					return quickresult.interleave(new GenericPromise(this, 4, new object[] { exp, iseg, rememberframe, env, globals }));
				}
				exp = exp.cdr;
				matchinsertions.setEnd(exp);
			}
			// Reached only when no marker was found, and MatchAfterKeyword on nil yields the empty
			// stream.
			return MatchAfterKeyword(exp, cframe, env, globals);
		}


		public Flowable MatchAfterKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a position whose head equals the marker constant goes on; the marker is
			// skipped, so it belongs to neither segment.
			if (!((exp == Compound.nil || ! exp.car.equalp(ConstantTable.z1181621)) == true))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchElements(exp, exp, cframe, env, globals);
		}


		public Flowable MatchElements(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable quickresult = null;
			Frame rememberframe = cframe;
			SegmentAtom matchinsertions = new SegmentAtom(iseg, exp);
			// As with the prefix, setEnd extends this segment after each accepted element; in the
			// (a b M c d) example it ends up covering c d.
			cframe = cframe.addBinding(new Binding(SymbolTable2.z1181749, matchinsertions));
			while (! (exp == Compound.nil))
			{
				// Each element is tested against rememberframe, which lacks the z1181749 binding,
				// and a single-frame result becomes the new rememberframe.
				if (! ((quickresult = MatchNonMarker(exp.car, rememberframe, env, globals)) == KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if (! quickresult.isSingletonStream())
					{
						// A result with several values is finished by continuation 3, which
						// receives the remaining elements.
						return quickresult.flatmap(new GenericInternalFunction(this, 3, new object[] { exp, iseg, env, globals }));
					}
					else
					{
						rememberframe = (Frame) quickresult.getHead();
					}
				}
				else
				{
					// A second marker stops the walk here, and MatchEnd then fails because
					// elements remain.
					return MatchEnd(exp, cframe, env, globals);
				}
				matchinsertions.setEnd(exp);
			}
			// Returns cframe, which carries the z1181749 binding, rather than rememberframe.
			return MatchEnd(exp, cframe, env, globals);
		}


		public Flowable MatchNonMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Inverse of MatchMarker: a non-marker element passes with the frame unchanged.
			if (! (MatchMarker(exp, cframe, env, globals) == KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}

			return cframe;
		}


		public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


		public Flowable MatchMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The double negation reduces to a plain equalp test against the marker constant.
			if (! ! exp.equalp(ConstantTable.z1181621))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


		public Flowable BuildMatcherCall(Environment env, Globals globals)
		{
			// Calls the m181488 function with the z1181499 value and the optimized environment.
			// Its result is then called with two arguments: the z1181735 function applied to the
			// m181748 segment (through z1181617) together with the z1181499 value, and the
			// z1181737 function applied to the z1181749 segment (through z1181617).
			return env.lookupVariable(SymbolTable2.m181488)
				.apply(
					env.lookupVariable(SymbolTable2.z1181499)
						.crossCons(
							((Sexp) env
								.optimize())
								.crossCons(Compound.nil)
						),
					null,
					globals
				)
				.apply(
					env.lookupVariable(SymbolTable2.z1181735)
						.apply(
							env.lookupVariable(SymbolTable2.z1181617)
								.apply(
									env
										.lookupVariable(SymbolTable2.m181748)
										.crossAppend(Compound.nil),
									null,
									globals
								)
								.crossCons(env.lookupVariable(SymbolTable2.z1181499).crossCons(Compound.nil)),
							null,
							globals
						)
						.crossCons(
							env.lookupVariable(SymbolTable2.z1181737)
								.apply(
									env.lookupVariable(SymbolTable2.z1181617)
										.apply(
											env
												.lookupVariable(SymbolTable2.z1181749)
												.crossAppend(Compound.nil),
											null,
											globals
										)
										.crossCons(Compound.nil),
									null,
									globals
								)
								.crossCons(Compound.nil)
						),
					null,
					globals
				);
		}


		public Flowable MatchPatternList(Compound exp, Environment env, Globals globals)
		{
			// Matching starts from an empty PairFrame, and an empty pattern list yields no
			// results.
			Frame cframe = PairFrame.nil;
			if (! (exp == Compound.nil))
			{
				// Binds the first element to m181738 and checks it with ContinueMatch; frames that
				// survive go through continuation 1 with the remaining elements.
				return ContinueMatch(BindCurrentElement(exp.car, cframe, env, globals), env, globals)
					.flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


		public Flowable BindSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.z1181499, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}


		public Flowable ContinueMatch(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable checkresult = null;
			// The check runs in env extended by the candidate frame, so the m181742 function sees
			// this frame's m181738 binding.
			if ((checkresult = MatchRemainder(env.adjoin((Frame) matchresult), globals)) == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else if (! checkresult.isSingletonStream())
			{
				// Several check results are handled by continuation 0, which is given matchresult.
				return checkresult.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
			}
			else
			{
				// Any single result other than Globals.FALSE accepts the frame.
				return (checkresult != Globals.FALSE) ? matchresult : KStream.theEmptyStream;
			}
		}


		public Flowable MatchRemainder(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolTable2.m181742)
				.apply(env.lookupVariable(SymbolTable2.m181738).crossCons(Compound.nil), null, globals);
		}

		public Flowable BindCurrentElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolTable2.m181738, exp));
			return cframe;
		}


		public Flowable BuildElementList(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolTable2.z1181737)
				.apply(env.lookupVariable(SymbolTable2.m181738).crossCons(Compound.nil), null, globals);
		}
	}
}
