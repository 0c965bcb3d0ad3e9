/*
 * Implements a serializable closure whose apply entry point picks one of four bodies by closureid,
 * each guarded by an argument pattern that builds a binding frame. A matching frame is adjoined
 * onto the captured environment, and the body evaluates nested applications of procedures looked
 * up by symbol. Intermediate definitions are forced with forceAllSolutions before later lookups
 * read them. When a pattern fails, the empty stream signals the failure and apply falls back on
 * its exp argument. Two helper continuations, reached through call by integer label, chain two
 * truth tests, and the second test runs only when the first yields FALSE.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
	[System.Serializable()]
	public class QueryClosure8 : ClosureAtom
	{
		/// <summary>
		/// Selects which of the four bodies apply runs (0 to 3). getcopy passes it on, so a copied
		/// closure keeps the same behavior.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only env reaches the base class, and apply later
		/// adjoins argument frames onto that captured environment.
		/// </summary>
		public QueryClosure8(int cid, Environment env, Globals globals)
			: base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Body for closureid 3, reached only with an empty argument list; it applies the procedure
		/// bound to z149699 to no arguments.
		/// </summary>
		public Flowable ApplyToNil(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.z149699).apply(Compound.nil, null, globals);
		}
		/// <summary>
		/// Pattern for closureid 2: it accepts exactly five arguments and binds them in order to
		/// z152795, m52286, m52810, z152803 and m52800, so (a b c d e) gives m52810 = c. Any other
		/// length returns the empty stream, which apply treats as no match.
		/// </summary>
		public Flowable BuildFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() == 5)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.z152795, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.m52286, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.m52810, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.z152803, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.m52800, exp.car));
				exp = exp.cdr;
				return frame;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Entry for the closureid 2 body; all of its work is done in EvaluateClauses.
		/// </summary>
		public Flowable EvaluateRule(Environment env, Globals globals)
		{
			return EvaluateClauses(env, globals);
		}
		/// <summary>
		/// Dispatches on the head of the third argument (m52810) by trying three segment patterns
		/// in order: exactly one element, exactly two elements, then one or more. MatchSegment also
		/// accepts one- and two-element segments, so it must stay last. Each branch adjoins the
		/// winning frame and passes z152261 a list whose first item is z152791 applied to the other
		/// four arguments. A value that is not a segment, or is an empty segment, matches nothing
		/// and raises OutOfTheLanguageException.
		/// </summary>
		public Flowable EvaluateClauses(Environment env, Globals globals)
		{
			Sexp args_binding = env.lookupVariable(SymbolCatalog.m52810).getHead();
			Flowable T_binding_1;
			Frame frame = PairFrame.nil;
			if ((T_binding_1 = MatchOneSegment(args_binding, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = (env.adjoin((Frame)T_binding_1.getHead()));
				// One element: the second item is z149937 applied to z150237's result and the
				// value of z152087.
				return env.lookupVariable(SymbolCatalog.z152261).apply(env.lookupVariable(SymbolCatalog.z152791).apply(env.lookupVariable(SymbolCatalog.z152795).crossCons(env.lookupVariable(SymbolCatalog.m52286).crossCons(env.lookupVariable(SymbolCatalog.z152803).crossCons(env.lookupVariable(SymbolCatalog.m52800).crossCons(Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.z150237).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.z152087).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else if ((T_binding_1 = MatchPattern(args_binding, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = (env.adjoin((Frame)T_binding_1.getHead()));
				// Two elements: z152781 applied to the second element (m52276) is inserted before
				// the same z149937 item used in the one-element branch.
				return env.lookupVariable(SymbolCatalog.z152261).apply(env.lookupVariable(SymbolCatalog.z152791).apply(env.lookupVariable(SymbolCatalog.z152795).crossCons(env.lookupVariable(SymbolCatalog.m52286).crossCons(env.lookupVariable(SymbolCatalog.z152803).crossCons(env.lookupVariable(SymbolCatalog.m52800).crossCons(Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z152781).apply(env.lookupVariable(SymbolCatalog.m52276).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.z150237).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.z152087).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
			}
			else if ((T_binding_1 = MatchSegment(args_binding, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = (env.adjoin((Frame)T_binding_1.getHead()));
				// Longer segment: m51282 is applied to the rest segment m51810, and m52826 checks
				// that result against keyword m52178. A FALSE head selects DefineAndForce;
				// otherwise m52824 is applied to z150237's result and m51810. The chosen value is
				// joined with crossAppend rather than crossCons, unlike the single items in the
				// other branches.
				return env.lookupVariable(SymbolCatalog.z152261).apply(env.lookupVariable(SymbolCatalog.z152791).apply(env.lookupVariable(SymbolCatalog.z152795).crossCons(env.lookupVariable(SymbolCatalog.m52286).crossCons(env.lookupVariable(SymbolCatalog.z152803).crossCons(env.lookupVariable(SymbolCatalog.m52800).crossCons(Compound.nil)))), null, globals).crossCons((env.lookupVariable(SymbolCatalog.m52826).apply(env.lookupVariable(SymbolCatalog.m51282).apply(env.lookupVariable(SymbolCatalog.m51810).crossCons(Compound.nil), null, globals).crossCons(Keywords.m52178.crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? DefineAndForce(env, globals) : env.lookupVariable(SymbolCatalog.m52824).apply(env.lookupVariable(SymbolCatalog.z150237).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.m51810).crossCons(Compound.nil)), null, globals)).crossAppend(Compound.nil)), null, globals);
			}
			else
			{
				throw new OutOfTheLanguageException(Keywords.m49734);
			}
		}
		/// <summary>
		/// Helper for the longer-segment branch; it relies on m51810 having been bound in env by
		/// MatchSegment.
		/// </summary>
		public Flowable DefineAndForce(Environment env, Globals globals)
		{
			// Defines m52822 from z152823 applied to m52178 and the rest segment, then forces the
			// result so m52822 is in place before the expression below looks it up.
			env.defineVariable(SymbolCatalog.m52822, env.lookupVariable(SymbolCatalog.z152823).apply(Keywords.m52178.crossCons(env.lookupVariable(SymbolCatalog.m51810).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			// Applies z149699 to m52824's result followed by a conditional tail. When z150303 of
			// the the_sexecuting result for m51224(m52822) has a FALSE head, m52824 is applied to
			// z150237's result and m52822. Otherwise z152825 is applied with m52822 itself as its
			// argument list.
			return env.lookupVariable(SymbolCatalog.z149699).apply(env.lookupVariable(SymbolCatalog.m52824).apply(env.lookupVariable(SymbolCatalog.z150237).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.m51364).apply(Keywords.m52178.crossCons(env.lookupVariable(SymbolCatalog.m51810).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossAppend((env.lookupVariable(SymbolCatalog.z150303).apply(MUtils.the_sexecuting(SymbolCatalog.m49784, env.lookupVariable(SymbolCatalog.z149785)).apply(env.lookupVariable(SymbolCatalog.m51224).apply(env.lookupVariable(SymbolCatalog.m52822).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.m52824).apply(env.lookupVariable(SymbolCatalog.z150237).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.m52822).crossCons(Compound.nil)), null, globals) : env.lookupVariable(SymbolCatalog.z152825).apply(env.lookupVariable(SymbolCatalog.m52822).crossAppend(Compound.nil), null, globals)).crossAppend(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Matches any segment with at least one element, and non-segment values give the empty
		/// stream. For a segment (a b c), the frame binds z152811 to a and m51810 to a new segment
		/// holding (b c); for (a), m51810 holds an empty segment.
		/// </summary>
		public Flowable MatchSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchSegmentBody(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// An empty segment fails here, so MatchSegment never matches an empty segment.
		/// </summary>
		public Flowable MatchSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z152811, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindSegmentTail(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Wraps the remaining list back into a SegmentAtom, so later lookups of m51810 see a
		/// segment rather than a plain list.
		/// </summary>
		public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.m51810, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Succeeds only when expr is a segment of exactly two elements, returning the frame from
		/// MatchPairOfTwo. Non-segments and other lengths yield the empty stream.
		/// </summary>
		public Flowable MatchPattern(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (expr is SegmentAtom)
			{
				Flowable T_binding_1;
				if ((T_binding_1 = MatchPairOfTwo(((SegmentAtom)expr).segmentValue(), cframe, env, globals)) != KStream.theEmptyStream)
				{
					cframe = (Frame)T_binding_1;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Binds the first element to z152811 and the second to m52276; any length other than two
		/// fails.
		/// </summary>
		public Flowable MatchPairOfTwo(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z152811, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m52276, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Has the same shape as MatchPattern but requires a segment with exactly one element,
		/// which is bound to z152811.
		/// </summary>
		public Flowable MatchOneSegment(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (expr is SegmentAtom)
			{
				Flowable T_binding_1;
				if ((T_binding_1 = MatchSingleElement(((SegmentAtom)expr).segmentValue(), cframe, env, globals)) != KStream.theEmptyStream)
				{
					cframe = (Frame)T_binding_1;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// True only when the list is non-empty and its tail is empty, i.e. exactly one
			// element; both () and (a b) fail.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z152811, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Pattern for closureid 1: it makes the same bindings as BuildFrame without m52810 and
		/// requires exactly four arguments.
		/// </summary>
		public Flowable BuildFourFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() == 4)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.z152795, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.m52286, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.z152803, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.m52800, exp.car));
				exp = exp.cdr;
				return frame;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Body for closureid 1. It defines z152793 from z152781 of the second argument, then
		/// defines m52794 from an expression that reads z152793. It rewrites m52794 when the fourth
		/// argument is not FALSE, and returns a value built from m52794 and the third argument.
		/// Each define or set is forced before the next step reads the variable.
		/// </summary>
		public Flowable EvaluateSetup(Environment env, Globals globals)
		{
			env.defineVariable(SymbolCatalog.z152793, env.lookupVariable(SymbolCatalog.z152781).apply(env.lookupVariable(SymbolCatalog.m52286).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			Environment environment = env;
			SymbolAtom symbol = SymbolCatalog.m52794;
			Flowable flowable = env.lookupVariable(SymbolCatalog.m49934);
			Flowable flowable2 = env.lookupVariable(SymbolCatalog.z152261);
			Flowable flowable3 = env.lookupVariable(SymbolCatalog.z149927);
			Flowable flowable4 = env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.z152795).crossCons(Compound.nil), null, globals);
			Flowable flowable5 = env.lookupVariable(SymbolCatalog.m49916);
			Compound datum;
			// The quoted single-element list is built on first use and cached in Keywords.z152797,
			// so later calls reuse the same Compound.
			if ((datum = Keywords.z152797) == null)
			{
				datum = (Keywords.z152797 = new Compound(Keywords.m52796, Compound.nil));
			}
			// The nested call is m49934 applied to (z152261 applied to (z149927 of the m49928
			// result and the quoted datum, z152793, TRUE), keyword m52098).
			environment.defineVariable(symbol, flowable.apply(flowable2.apply(flowable3.apply(flowable4.crossCons(flowable5.apply(datum, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z152793).crossCons(Globals.TRUE.crossCons(Compound.nil))), null, globals).crossCons(Keywords.m52098.crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			Flowable flowable6;
			// m52800 acts as a flag. Any head other than FALSE replaces m52794 with z149927 of its
			// current value and a second cached datum; FALSE leaves m52794 alone and forces TRUE
			// in its place.
			if (env.lookupVariable(SymbolCatalog.m52800).getHead() != Globals.FALSE)
			{
				Environment environment2 = env;
				SymbolAtom symbol2 = SymbolCatalog.m52794;
				Flowable flowable7 = env.lookupVariable(SymbolCatalog.z149927);
				Flowable flowable8 = env.lookupVariable(SymbolCatalog.m52794);
				Flowable flowable9 = env.lookupVariable(SymbolCatalog.m49916);
				Compound datum2;
				if ((datum2 = Keywords.z152799) == null)
				{
					datum2 = (Keywords.z152799 = new Compound(Keywords.m52798, Compound.nil));
				}
				flowable6 = environment2.setVariable(symbol2, flowable7.apply(flowable8.crossCons(flowable9.apply(datum2, null, globals).crossCons(Compound.nil)), null, globals));
			}
			else
			{
				flowable6 = Globals.TRUE;
			}
			flowable6.forceAllSolutions();
			Flowable flowable10 = env.lookupVariable(SymbolCatalog.z149927);
			Flowable flowable11 = env.lookupVariable(SymbolCatalog.z149927);
			Flowable flowable12 = env.lookupVariable(SymbolCatalog.m52794);
			Flowable flowable13 = env.lookupVariable(SymbolCatalog.m49916);
			Compound datum3;
			if ((datum3 = Keywords.m52802) == null)
			{
				datum3 = (Keywords.m52802 = new Compound(Keywords.z152801, Compound.nil));
			}
			// Result: z149927 applied to (z149927 of m52794 and a third cached datum, m49916 of
			// the third argument z152803).
			return flowable10.apply(flowable11.apply(flowable12.crossCons(flowable13.apply(datum3, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply(env.lookupVariable(SymbolCatalog.z152803).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Pattern for closureid 0: exactly one argument, bound to m52276; any other count returns
		/// the empty stream.
		/// </summary>
		public Flowable BindSingleElement(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.m52276, exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Body for closureid 0. It defines z150097 and then z151403 from the single argument
		/// through the_sexecuting calls. It then tests z151403 with m52788 and, through
		/// ReduceIfTrue, possibly with z152787.
		/// </summary>
		public Flowable EvaluateInstallRule(Environment env, Globals globals)
		{
			env.defineVariable(SymbolCatalog.z150097, MUtils.the_sexecuting(SymbolCatalog.m49784, env.lookupVariable(SymbolCatalog.z149785)).apply(env.lookupVariable(SymbolCatalog.m52276).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.z151403, MUtils.the_sexecuting(SymbolCatalog.z150103, env.lookupVariable(SymbolCatalog.z149785)).apply(env.lookupVariable(SymbolCatalog.z150097).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			Flowable flowable = env.lookupVariable(SymbolCatalog.ApplySymbol).apply(Keywords.m52788.crossCons(env.lookupVariable(SymbolCatalog.z151403).crossCons(Compound.nil)), null, globals);
			QueryClosure8 closureC = this;
			Flowable result;
			// flatmap runs call with label 1 on each value of the first test. The head is
			// therefore the first test's value when it is not FALSE, and otherwise the second
			// test's result; a non-FALSE head takes this branch.
			if (flowable.flatmap(new GenericInternalFunction(closureC, 1, new object[] { env, globals })).getHead() != Globals.FALSE)
			{
				Flowable flowable2 = env.lookupVariable(SymbolCatalog.z149927);
				Flowable flowable3 = env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m52276).crossCons(Compound.nil), null, globals);
				Flowable flowable4 = env.lookupVariable(SymbolCatalog.m49916);
				Compound datum;
				if ((datum = Keywords.m52784) == null)
				{
					datum = (Keywords.m52784 = new Compound(Keywords.z152783, Compound.nil));
				}
				result = flowable2.apply(flowable3.crossCons(flowable4.apply(datum, null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				// Both tests gave FALSE: z149937 is applied to z150237's result and the original
				// argument.
				result = env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.z150237).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.m52276).crossCons(Compound.nil)), null, globals);
			}
			return result;
		}
		/// <summary>
		/// Continuation for the first test. A symbolic value cannot be decided and raises
		/// UnknownErrorException. A non-FALSE value becomes the overall result, while FALSE
		/// triggers the z152787 test on z151403, continued through label 0.
		/// </summary>
		public Flowable ReduceIfTrue(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				Flowable flowable = env.lookupVariable(SymbolCatalog.ApplySymbol).apply(Keywords.z152787.crossCons(env.lookupVariable(SymbolCatalog.z151403).crossCons(Compound.nil)), null, globals);
				QueryClosure8 closureC = this;
				return flowable.flatmap(new GenericInternalFunction(closureC, 0, new object[] { env, globals }));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Continuation for the second test: it rejects symbolic values the same way and otherwise
		/// returns the value unchanged, FALSE included, as the final outcome.
		/// </summary>
		public Flowable ReduceIfFalse(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Dispatches GenericInternalFunction callbacks by label. state must hold the Environment
		/// at index 0 and Globals at index 1, matching the arrays built in EvaluateInstallRule and
		/// ReduceIfTrue.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable T_result_1 = null;
			switch (label)
			{
				case 1:
					T_result_1 = ReduceIfTrue(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 0:
					T_result_1 = ReduceIfFalse(arg, (Environment)state[0], (Globals)state[1]);
					break;
			}
			return T_result_1;
		}
		/// <summary>
		/// Runs the pattern for closureid and, on a match, evaluates that body in env extended with
		/// the frame's head. An intern_frame equal to the empty stream means no match.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable rightSide = null;
			Flowable intern_frame = null;
			switch (closureid)
			{
				case 3:
					if (args == Compound.nil)
					{
						intern_frame = PairFrame.nil;
						rightSide = ApplyToNil(env.adjoin((Frame)intern_frame.getHead()), globals);
					}
					else
					{
						intern_frame = KStream.theEmptyStream;
					}
					break;
				case 2:
					intern_frame = BuildFrame(args, env, globals);
					if (intern_frame != KStream.theEmptyStream)
					{
						rightSide = EvaluateRule(env.adjoin((Frame)intern_frame.getHead()), globals);
					}
					break;
				case 1:
					intern_frame = BuildFourFrame(args, env, globals);
					if (intern_frame != KStream.theEmptyStream)
					{
						rightSide = EvaluateSetup(env.adjoin((Frame)intern_frame.getHead()), globals);
					}
					break;
				case 0:
					intern_frame = BindSingleElement(args, env, globals);
					if (intern_frame != KStream.theEmptyStream)
					{
						rightSide = EvaluateInstallRule(env.adjoin((Frame)intern_frame.getHead()), globals);
					}
					break;
			}
			// On no match, EndMarker yields the empty stream, any other symbol is returned as is,
			// and anything else raises OutOfTheLanguageException carrying exp.
			if (intern_frame == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.EndMarker)
				{
					rightSide = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					rightSide = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return rightSide;
		}
		/// <summary>
		/// Builds a closure with the same closureid over a different environment. globals is passed
		/// as null because the constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new QueryClosure8(closureid, env, null);
		}
	}
}
