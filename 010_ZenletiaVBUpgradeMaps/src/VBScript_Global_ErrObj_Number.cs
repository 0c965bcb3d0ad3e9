/*
 * Rewrites one matched expression into a new expression assembled by functions looked up in the
 * environment. apply binds the call arguments against pattern z1521, and m4106 tries three shapes
 * of the bound expression in turn: a bare m984 pair, an m4002 wrapper around an m984 whose first
 * argument is an m538 form, and an m4002 wrapper around a plain m984 pair. Each shape is matched
 * by a chain of small methods that add the bindings m14, m1116 and z14087 to a frame, and
 * multi-step chains resume through GenericInternalFunction continuations that come back in via
 * call by label. The last two shapes test z14087 with z11163 and flatmap into ifinternalfunction,
 * whose labels are handled in ifmethod to build the output. When no shape matches, the result is
 * Compound.nil.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Every matcher method follows one contract: it takes the expression part, the frame built so
	/// far, the environment and globals, and returns either an extended frame or
	/// KStream.theEmptyStream for no match.
	/// </summary>
	[Serializable]
    public class VBScript_Global_ErrObj_Number : ClosureAtom
	{
		/// <summary>
		/// The environment given here is the one apply extends when it binds the call arguments.
		/// </summary>
		public VBScript_Global_ErrObj_Number(Environment env) : base(env) { }

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matched = null;
			// The environment returned by the pattern match must bind z1521, because m4106 reads
			// that binding first.
			matched = MUtils.mmpat(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1521, args, env);
			return m4106(matched, globals);
		}
		public Flowable m4106(Environment env, Globals globals)
		{
			// Only the head of the z1521 value is classified, and each matcher below receives it
			// as exp.
			Sexp exp = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1521).getHead();
			Flowable flow = null;
			Frame frame = PairFrame.nil;
			// The order matters. Both later shapes start with m4002 and then m984, but the z14119
			// chain also requires the first m984 argument to be an m538 form. It must therefore
			// run before m4128, which would accept that input too. For example, (m984 a b) stops
			// here with m14=a and m1116=b.
			if ((flow = m4108(exp, frame, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first frame of the match stream is used, so the new environment sees
				// that single set of bindings.
				env = env.adjoin((Frame)flow.getHead());
				Flowable _z1789 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1789);
				// m834 is applied to a one-element argument list holding the m14 value, and z115
				// is applied to the cached m4110 list, so z1789 receives those two results as its
				// arguments.
				Flowable m_834 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m834).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14).crossCons(Compound.nil), null, globals);
				Flowable z115 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
				// The one-element list around z14109 is built on first use and stored in the
				// shared field xxxxx.m4110, so later calls reuse the same Compound.
				Compound temp = (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m4110 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m4110 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14109, Compound.nil)));
				return _z1789.apply(m_834.crossCons(z115.apply(temp, null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				// Example input: (m4002 (m984 (m538 x y) v) w). It binds m14 to a segment of (x
				// y), m1116 to v and z14087 to w.
				if ((flow = z14119(exp, frame, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)flow.getHead());
					// z11163 is called with the z14087 value and z1461. Its result stream is
					// flatmapped into an ifinternalfunction carrying labels 268 and 267, and both
					// labels are handled in ifmethod with this environment.
					return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11163).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z14087).crossCons(((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1461).crossCons(Compound.nil)), null, globals)
					.flatmap(
						new ifinternalfunction(268, 267, this, env, globals)
						);
				} else {
					// Example input: (m4002 (m984 a b) w), where a is not an m538 form. It binds
					// m14=a, m1116=b and z14087=w, then runs the same z11163 test with labels 270
					// and 269.
					if ((flow = m4128(exp, frame, env, globals)) != KStream.theEmptyStream)
					{
						env = env.adjoin((Frame)flow.getHead());
						return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z11163).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z14087).crossCons(((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1461).crossCons(Compound.nil)), null, globals)
						.flatmap(
							new ifinternalfunction(270, 269, this, env, globals)
							);
					} else {
						flow = PairFrame.nil;
						// No shape matched, so the empty list is returned as the result.
						return Compound.nil;
					}
				}
			}
		}
		public Flowable m4128(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result is used as a compound whose cdr is the argument list, and null
			// means the functor is not m4002.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m4002)) != null)
			{
				return z14127(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable z14127(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The first argument is matched as an m984 pair. Each frame it yields resumes at
				// call label 2 with the remaining arguments, environment and globals packed in
				// that order.
				return m4126(exp.car, cframe, env, globals).flatmap(
					new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals })
					);
			}
			return KStream.theEmptyStream;
		}
		public Flowable m4124(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The remaining arguments after the m984 pair must be exactly one element. For
			// example, (w) binds z14087=w, while () or (w z) fails.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z14087,
				exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable m4126(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m984)) != null)
			{
				// The arguments after the m984 functor go to z14125, which demands exactly two of
				// them.
				return z14125(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable z14125(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required, bound in order to m14 and m1116. A list of one
			// or three arguments gives the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14,
				exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1116,
				exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable z14119(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m4002)) != null)
			{
				// m4118 takes the arguments of the m4002 compound and starts the nested m984/m538
				// match.
				return m4118(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable m4118(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Continuation label 1 later checks that exactly one argument follows the matched
				// first one.
				return z14117(exp.car, cframe, env, globals).flatmap(
					new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals })
					);
			}
			return KStream.theEmptyStream;
		}
		public Flowable z14111(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The same single-element check as m4124, reached through label 1. It binds the
			// trailing argument to z14087.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z14087,
				exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable z14117(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// This path only continues when the m4002 compound's first argument is headed by m984.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m984)) != null)
			{
				return m4116(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable m4116(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// m4116 checks only that the list is non-empty. The exact count is enforced by label 0
			// in m4112, which requires exactly one element after the m538 form, so the m984
			// compound must have two arguments.
			if (exp != Compound.nil)
			{
				return z14115(exp.car, cframe, env, globals).flatmap(
					new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals })
					);
			}
			return KStream.theEmptyStream;
		}
		public Flowable m4112(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The single argument after the m538 form becomes m1116.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1116,
				exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable z14115(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// When the first m984 argument is not an m538 form, this returns the empty stream, and
			// m4106 then falls through to m4128.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m538)) != null)
			{
				return m4114(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable m4114(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The same list is passed twice, as the segment start and as iseg.
			return z14113(exp, exp, cframe, env, globals);
		}
		public Flowable z14113(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// m14 is bound to a SegmentAtom over the whole argument list of the m538 form, ending
			// at Compound.nil. Any number of arguments, including none, is accepted.
			return cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable m4108(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The first shape tried by m4106 is the bare m984 compound, with no m4002 wrapper.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m984)) != null)
			{
				return z14107(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable z14107(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The same two-argument binding as z14125, reached without the m4002 wrapper.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14,
				exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m1116,
				exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Resumes the continuations created by the matchers: label 2 from z14127, label 1 from
		/// m4118 and label 0 from m4116. state holds the remaining list, environment and globals,
		/// and arg is the frame produced so far. Any other label yields null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 2:
				result = m4124((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				case 1:
				result = z14111((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				case 0:
				result = m4112((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			}
			return result;
		}
		/// <summary>
		/// Builds the output for the labels passed to ifinternalfunction in m4106. Labels 269 and
		/// 267 wrap a z1789 result plus m834 of z14087 in m4090, while 270 and 268 wrap a z1789
		/// result alone in m892. Any other label yields null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			switch (label)
			{
				case 269:
				// m4090 receives two arguments: the z1789 result of m834(m14) and z115(m4110),
				// then m834 applied to the z14087 value.
				Flowable _m4090 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m4090);
				Flowable z1789 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1789);
				Flowable m_834 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m834).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14).crossCons(Compound.nil), null, globals);
				Flowable z115 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
				Compound temp = (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m4110 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m4110 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14109, Compound.nil)));
				result = _m4090.apply(z1789.apply(m_834.crossCons(z115.apply(temp, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m834).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z14087).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
				break;
				case 270:
				// m892 receives a single argument: z1789 applied to m834(m14) and to z115 of the
				// cached z14123 list. z14087 is not read here.
				Flowable m_892 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m892);
				Flowable z1789b = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1789);
				Flowable m_834b = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m834).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14).crossCons(Compound.nil), null, globals);
				Flowable z115b = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
				Compound tempb = (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14123 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14123 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m4122, Compound.nil)));
				result = m_892.apply(z1789b.apply(m_834b.crossCons(z115b.apply(tempb, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
				break;
				case 267:
				Flowable _m4090b = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m4090);
				Flowable z1789c = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1789);
				// Instead of m14, the left operand here is z1437 applied to z115 of the cached
				// m4120 list. The right operand and the m834 of z14087 match case 269.
				Flowable z1437 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1437);
				Flowable z115c = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
				Compound tempc = (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14121 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14121 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m4120, Compound.nil)));
				Flowable nested = z1437.apply(z115c.apply(tempc, null, globals).crossCons(Compound.nil), null, globals);
				Flowable z115d = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
				Compound tempd = (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m4110 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m4110 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14109, Compound.nil)));
				result = _m4090b.apply(z1789c.apply(nested.crossCons(z115d.apply(tempd, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m834).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z14087).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
				break;
				// Like 270, but the left side is z1437 applied to the m4120 expression instead of
				// the processed m14, and z14087 is not used.
				case 268:
				Flowable m_892c = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m892);
				Flowable z1789d = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1789);
				Flowable z1437b = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z1437);
				Flowable z115e = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
				// This reuses the same cached z14121 list as case 267, so both branches of the
				// m538 shape share one Compound.
				Compound tempe = (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14121 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14121 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m4120, Compound.nil)));
				Flowable nestedc = z115e.apply(tempe, null, globals);
				Flowable z115f = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
				Compound tempf = (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14123 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z14123 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m4122, Compound.nil)));
				result = m_892c.apply(z1789d.apply(z1437b.apply(nestedc.crossCons(Compound.nil), null, globals).crossCons(z115f.apply(tempf, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
				break;
			}
			return result;
		}

	}
}
