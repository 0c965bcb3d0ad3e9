/*
 * Rewrites one expression by trying a fixed series of structural patterns and, for the first that
 * matches, building a new expression from functions and values looked up in the environment.
 * MakeFrameFromPair turns a two-element list into a frame binding z149745 and m53936, and
 * EvaluateQuery reads the head of z149745's value and hands it to each matcher in turn. Each
 * matcher checks a head symbol through WfeHelper, binds the operands it needs into a frame, and
 * returns either that frame or KStream.theEmptyStream on failure. The winning frame is adjoined to
 * env so the rebuild can see its bindings. When nothing matches, the bound value of z149745 is
 * returned as is.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;

	[Serializable]
	public partial class AmbClosure : ClosureAtom
	{
		/// <summary>
		/// Accepts only a list of exactly two elements: for (a b) the frame starting from
		/// PairFrame.nil gets z149745 = a and m53936 = b. Any other length returns the empty
		/// stream, which callers detect by reference comparison. Each element is cast to Flowable,
		/// so a non-Flowable element throws InvalidCastException.
		/// </summary>
		public Flowable MakeFrameFromPair(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z149745, ((Flowable) (exp.car))));
				exp = exp.cdr;

				cframe = cframe.addBinding(new Binding(SymbolCatalog.m53936, ((Flowable) (exp.car))));
				exp = exp.cdr;

				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}
		public Flowable Evaluate(Environment env, Globals globals)
		{
			return EvaluateQuery(env, globals);
		}
		public Flowable EvaluateQuery(Environment env, Globals globals)
		{
			// det is the head of whatever z149745 is bound to, so env must already hold that
			// binding, as a frame from MakeFrameFromPair does. Every matcher below receives this
			// same det and a fresh empty frame.
			Sexp det = env.lookupVariable(SymbolCatalog.z149745).getHead();
			Flowable kont = null;
			Frame cframe = PairFrame.nil;
			// Matchers run in this fixed order and the first non-empty result wins, so reordering
			// them changes which rewrite a form gets. Only the head of the winning stream is used,
			// and any further results in it are ignored.
			if ((object) (kont = EvaluateFunctorRest(det, cframe, env, globals)) != (object) KStream.theEmptyStream)
			{
				// Adjoining the matched frame makes the operands it bound (m49676, m50440, m49754)
				// visible to the lookups below. m53936 and the symbols applied as functions are
				// looked up the same way and must resolve in env.
				env = env.adjoin((Frame) kont.getHead());
				// Read inside out, the result is z149749(z150441(z153935(z149749(m49676)),
				// m53936)). Each apply receives its arguments as a list built with crossCons
				// ending in Compound.nil.
				return env.lookupVariable(SymbolCatalog.z149749).apply(env.lookupVariable(SymbolCatalog.z150441).apply(env.lookupVariable(SymbolCatalog.z153935).apply(env.lookupVariable(SymbolCatalog.z149749).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m53936).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
			}
			else
			{
				if ((object) (kont = ProcessAltTail(det, cframe, env, globals)) != (object) KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) kont.getHead());
					// Result: m49768(m49676, z149749(z150441(z153935(m49768(m49676,
					// z149749(m50440))), m53936))).
					return env.lookupVariable(SymbolCatalog.m49768).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(env.lookupVariable(SymbolCatalog.z149749).apply(env.lookupVariable(SymbolCatalog.z150441).apply(env.lookupVariable(SymbolCatalog.z153935).apply(env.lookupVariable(SymbolCatalog.m49768).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(env.lookupVariable(SymbolCatalog.z149749).apply(env.lookupVariable(SymbolCatalog.m50440).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m53936).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
				}
				else
				{
					if ((object) (kont = ProcessAltHead(det, cframe, env, globals)) != (object) KStream.theEmptyStream)
					{
						env = env.adjoin((Frame) kont.getHead());
						// Result: z153927(m49676, m53936).
						return env.lookupVariable(SymbolCatalog.z153927).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(env.lookupVariable(SymbolCatalog.m53936).crossCons(Compound.nil)), null, globals);
					}
					else
					{
						if ((object) (kont = ProcessChain(det, cframe, env, globals)) != (object) KStream.theEmptyStream)
						{
							env = env.adjoin((Frame) kont.getHead());
							// Same nested call as the first branch, wrapped in z149757. m49754
							// follows it in the argument list and is joined with crossAppend
							// instead of crossCons.
							return env.lookupVariable(SymbolCatalog.z149757).apply(env.lookupVariable(SymbolCatalog.z149749).apply(env.lookupVariable(SymbolCatalog.z150441).apply(env.lookupVariable(SymbolCatalog.z153935).apply(env.lookupVariable(SymbolCatalog.z149749).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m53936).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49754).crossAppend(Compound.nil)), null, globals);
						}
						else
						{
							// flatmap runs continuation 23 on each result of EvaluateExpression.
							// That continuation calls back into this object through
							// DelayedCallInterface and gets env and globals only through arr5367.
							int integer0id5 = 23;
							object[] arr5367 = new object[] {env, globals};
							if ((object) (kont = EvaluateExpression(det, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this, integer0id5, arr5367))) != (object) KStream.theEmptyStream)
							{
								env = env.adjoin((Frame) kont.getHead());
								// Keywords.z153983 is built on first use as the one-element list
								// (z150599) and reused by later calls.
								if ((object) Keywords.z153983 == null)
								{
									Keywords.z153983 = new Compound((Sexp) Keywords.z150599, Compound.nil);
								}
								// Result: z149757(m49768(z153927(m49676, m53936),
								// z149749(z150599)), followed by m49754 joined with crossAppend).
								return env.lookupVariable(SymbolCatalog.z149757).apply(env.lookupVariable(SymbolCatalog.m49768).apply(env.lookupVariable(SymbolCatalog.z153927).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(env.lookupVariable(SymbolCatalog.m53936).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z149749).apply(Keywords.z153983, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49754).crossAppend(Compound.nil)), null, globals);
							}
							else
							{
								if ((object) (kont = MatchListForm(det, cframe, env, globals)) != (object) KStream.theEmptyStream)
								{
									env = env.adjoin((Frame) kont.getHead());
									// Same expression as the ProcessAltTail branch, wrapped in
									// z149757 with m49754 joined after it.
									return env.lookupVariable(SymbolCatalog.z149757).apply(env.lookupVariable(SymbolCatalog.m49768).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(env.lookupVariable(SymbolCatalog.z149749).apply(env.lookupVariable(SymbolCatalog.z150441).apply(env.lookupVariable(SymbolCatalog.z153935).apply(env.lookupVariable(SymbolCatalog.m49768).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(env.lookupVariable(SymbolCatalog.z149749).apply(env.lookupVariable(SymbolCatalog.m50440).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m53936).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49754).crossAppend(Compound.nil)), null, globals);
								}
								else
								{
									if ((object) (kont = MatchSingleForm(det, cframe, env, globals)) != (object) KStream.theEmptyStream)
									{
										env = env.adjoin((Frame) kont.getHead());
										// Result: m49916(z150441(m49676, m53936)).
										return env.lookupVariable(SymbolCatalog.m49916).apply(env.lookupVariable(SymbolCatalog.z150441).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(env.lookupVariable(SymbolCatalog.m53936).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
									}
									else
									{
										if ((object) (kont = MatchFunctorForm(det, cframe, env, globals)) != (object) KStream.theEmptyStream)
										{
											env = env.adjoin((Frame) kont.getHead());
											// Result: z149927(m49676, m49916(z150441(m50440,
											// m53936))).
											return env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply(env.lookupVariable(SymbolCatalog.z150441).apply(env.lookupVariable(SymbolCatalog.m50440).crossCons(env.lookupVariable(SymbolCatalog.m53936).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
										}
										else
										{
											// No pattern matched. An empty frame is adjoined, and
											// the whole bound value of z149745, not its head det,
											// is returned.
											cframe = PairFrame.nil;
											kont = cframe;
											env = env.adjoin((Frame) kont.getHead());
											return env.lookupVariable(SymbolCatalog.z149745);
										}
									}
								}
							}

						}
					}
				}
			}

		}
		/// <summary>
		/// When the helper returns non-null for head z149927, that result is cast to Compound and
		/// its cdr is taken as the operand list. For operands (a (m49916 b)), the chain below
		/// yields a frame with m49676 = a and m50440 = b.
		/// </summary>
		public Flowable MatchFunctorForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.z149927)) != null)
			{
				Compound expIn0I0 = ((Compound) ((Compound) (exp)).cdr);
				return ParseHeadAndTail(expIn0I0, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs exactly two operands. The first is bound to m49676, and the second must match
		/// MatchTermForm. With (a) nothing remains after the first step, and with (a b c) the
		/// remaining cdr is not nil, so both give the empty stream.
		/// </summary>
		public Flowable ParseHeadAndTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != (object) Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m49676, ((Flowable) (exp.car))));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}

			if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
			{
				// The frame carrying m49676 is passed on, so MatchTermForm's result frame holds
				// both bindings.
				return MatchTermForm(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Uses the same head check as MatchSingleForm (m49916), but the operand is stored under
		/// m50440, the name the rebuilds use for the inner operand.
		/// </summary>
		public Flowable MatchTermForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.m49916)) != null)
			{
				Compound expIn0I0 = ((Compound) ((Compound) (exp)).cdr);
				return BindSingleTerm(expIn0I0, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSingleTerm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one operand: (b) binds m50440 = b, while () or (b c) give the empty stream.
			if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m50440, ((Flowable) (exp.car))));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// EvaluateQuery tries this form at top level. Its single operand goes to m49676, unlike
		/// MatchTermForm.
		/// </summary>
		public Flowable MatchSingleForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.m49916)) != null)
			{
				Compound expIn0I0 = ((Compound) ((Compound) (exp)).cdr);
				return BindSingleVariable(expIn0I0, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSingleVariable(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one operand: (x) binds m49676 = x, while () or (x y) give the empty stream.
			if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m49676, ((Flowable) (exp.car))));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchListForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The operand list of a z149757 form goes to EvaluateConjunction. A form with no
			// operands fails there.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.z149757)) != null)
			{
				Compound expIn0I0 = ((Compound) ((Compound) (exp)).cdr);
				return EvaluateConjunction(expIn0I0, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateConjunction(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != (object) Compound.nil)
			{
				// Only the first operand is matched here, against MatchHeadForm. Each frame it
				// yields goes to continuation 24 together with the remaining operands exp.cdr, env
				// and globals, and flatmap combines the results.
				return MatchHeadForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this, 24, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentAtom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds the whole list exp to m49754 as a SegmentAtom ending at Compound.nil. It has no
		/// failure case and returns the extended frame.
		/// </summary>
		public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.m49754, ((Flowable) (new SegmentAtom(exp, Compound.nil)))));
		}
		public Flowable MatchHeadForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches (m49768 a (z149749 b)): ParseBinaryForm binds m49676 = a and
			// MatchVariableForm binds m50440 = b.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.m49768)) != null)
			{
				Compound expIn0I0 = ((Compound) ((Compound) (exp)).cdr);
				return ParseBinaryForm(expIn0I0, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Has the same two-operand rule as ParseHeadAndTail, but the second operand must be a
		/// z149749 form.
		/// </summary>
		public Flowable ParseBinaryForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != (object) Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m49676, ((Flowable) (exp.car))));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}

			if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
			{
				return MatchVariableForm(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchVariableForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.z149749)) != null)
			{
				Compound expIn0I0 = ((Compound) ((Compound) (exp)).cdr);
				return BindVariableValue(expIn0I0, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindVariableValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one operand: (b) binds m50440 = b, while () or (b c) give the empty stream.
			if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m50440, ((Flowable) (exp.car))));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateFallback(Environment env, Globals globals)
		{
			// Delegates to IsSatisfied with the same env and globals.
			return IsSatisfied(env, globals);
		}
		public Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Delegates to ProcessListSexp. In EvaluateQuery, the frames returned here are what
			// continuation 23 receives.
			return ProcessListSexp(exp, cframe, env, globals);
		}
	}
}
