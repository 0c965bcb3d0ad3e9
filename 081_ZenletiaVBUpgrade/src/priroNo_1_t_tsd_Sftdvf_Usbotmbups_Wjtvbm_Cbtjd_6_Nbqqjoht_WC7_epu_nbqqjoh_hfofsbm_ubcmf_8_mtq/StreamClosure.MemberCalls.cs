/*
 * Matches s-expressions against a nested pattern and returns a stream of frames, one per
 * successful match, with KStream.theEmptyStream meaning no match. MatchBag expects a
 * LispSymbols.Bag term whose arguments are a LispSymbols.CallAmp term and then a single flag.
 * Inside it, an IdAmp term holding CallIdSymbol is followed by a ParamListAmp term, whose first
 * argument is a DotAmp term of an operand and an IdAmp term holding MemberIdSymbol. Matching binds
 * X, S1, S2 and IsFlag into the Frame; where one sub-match must feed the next, flatmap resumes
 * each resulting frame through call with a numeric label and a state array of remaining list, env
 * and globals. BuildDotExpression rebuilds a dot term from X using functions looked up in the
 * environment.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq
{
	public partial class StreamClosure : ClosureAtom
	{
		public Flowable MatchBag(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression either returns null, which ends the match with no frames,
			// or a term that is cast to Compound so its cdr can be walked as the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.Bag)) != null)
			{
				return MatchBagArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The first argument must match MatchCall; for every frame that yields, flatmap runs label
		/// 3 (BindIsFlag) on the remaining arguments, so an empty argument list gives no frames.
		/// </summary>
		public Flowable MatchBagArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchCall(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new Object[]{
					exp.cdr, 
					env, 
					globals
				}));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Needs exactly one element left: for (f) IsFlag is bound to f, while () or (f g) give the
		/// empty stream; the extended frame is returned as a one-result flowable.
		/// </summary>
		public Flowable BindIsFlag(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.IsFlag, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.CallAmp)) != null)
			{
				return MatchCallArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The first argument must match MatchCallId; label 2 then hands the rest to
		/// MatchCallParams.
		/// </summary>
		public Flowable MatchCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchCallId(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new Object[]{
					exp.cdr, 
					env, 
					globals
				}));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The element after the id must match MatchParamList, and label 1 binds everything after
		/// it to S2.
		/// </summary>
		public Flowable MatchCallParams(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchParamList(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new Object[]{
					exp.cdr, 
					env, 
					globals
				}));
			}
			return KStream.theEmptyStream;
		}

		public Flowable BindSecondSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The segment starts at the list passed in, so it may be empty: this step cannot fail
			// and always returns one frame.
			return BindSecondSegmentFrom(exp, exp, cframe, env, globals);
		}

		public Flowable BindSecondSegmentFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The segment is built from exp to the nil end; iseg plays no part in the binding. For
			// a remaining list (a b), S2 covers a and b.
			return cframe = cframe.addBinding(new Binding(LispSymbols.S2, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable MatchParamList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.ParamListAmp)) != null)
			{
				return MatchParamListArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchParamListArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The first argument must match MatchDot, and label 0 binds the arguments after it
				// to S1.
				return MatchDot(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new Object[]{
					exp.cdr, 
					env, 
					globals
				}));
			}
			return KStream.theEmptyStream;
		}

		public Flowable BindFirstSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindFirstSegmentFrom(exp, exp, cframe, env, globals);
		}

		public Flowable BindFirstSegmentFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// As with S2, S1 takes the whole remaining list, including an empty one.
			return cframe = cframe.addBinding(new Binding(LispSymbols.S1, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable MatchDot(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotAmp)) != null)
			{
				return MatchDotArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Needs exactly two arguments: X is bound to the first before the second is checked, and
		/// if the second fails the extended frame is dropped with the empty stream. (x (IdAmp ...))
		/// proceeds; (x) and (x y z) fail.
		/// </summary>
		public Flowable MatchDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool condition = exp == Compound.nil;
			if (!condition)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.X, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			condition = exp == Compound.nil || exp.cdr != Compound.nil;
			if (!condition)
			{
				return MatchMemberId(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchMemberId(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.IdAmp)) != null)
			{
				return MatchMemberIdArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchMemberIdArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only for exactly one argument that is equalp to CachedLists.MemberIdSymbol,
			// returning the frame unchanged.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(CachedLists.MemberIdSymbol)))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchCallId(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.IdAmp)) != null)
			{
				return MatchCallIdArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchCallIdArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same single-argument test as MatchMemberIdArgs, but against
			// CachedLists.CallIdSymbol.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(CachedLists.CallIdSymbol)))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Reads X from env rather than from a frame. ResArrow is applied to the one-element list
		/// (X), and IdKeyword to the list (MemberIdSymbol). DotKeyword is then applied to a
		/// two-element list of those results. CachedLists.MemberIdList is created on first use and
		/// reused after that.
		/// </summary>
		public Flowable BuildDotExpression(Environment env, Globals globals)
		{
			return env.lookupVariable(LispSymbols.DotKeyword).apply(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(CachedLists.MemberIdList != null ? CachedLists.MemberIdList : CachedLists.MemberIdList = new Compound(CachedLists.MemberIdSymbol, Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}

		/// <summary>
		/// Has the same shape as MatchDot but finishes in MatchDotMemberId; the MatchBag chain in
		/// this file does not call it.
		/// </summary>
		public Flowable MatchDotMember(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotAmp)) != null)
			{
				return MatchDotMemberArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchDotMemberArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool condition = exp == Compound.nil;
			if (!condition)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.X, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			condition = exp == Compound.nil || exp.cdr != Compound.nil;
			if (!condition)
			{
				// The second argument must be the IdAmp term checked by MatchDotMemberIdArgs.
				return MatchDotMemberId(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchDotMemberId(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.IdAmp)) != null)
			{
				return MatchDotMemberIdArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchDotMemberIdArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts exactly one argument equalp to MemberIdSymbol; any other shape yields the
			// empty stream.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(CachedLists.MemberIdSymbol)))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation entry used by flatmap, with label choosing the step. Labels that take a
		/// Compound read state as [rest of list, env, globals] and cast arg to the current Frame.
		/// Labels 9, 10, 14 and 15 pass arg on as an Sexp and read state as [env, globals]. A label
		/// outside 0–15 matches no case and returns null.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable flowable = null;
			switch(label)
			{
				case 15:
					flowable = m233318(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 14:
					flowable = z1233319(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 13:
					flowable = m233292((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 12:
					flowable = z1233295((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 11:
					flowable = m233296((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 10:
					flowable = z1233251(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 9:
					flowable = m233252(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 8:
					flowable = m233186((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 7:
					flowable = z1233189((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 6:
					flowable = m233190((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 5:
					flowable = EvalSingleArgument((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 4:
					flowable = BindSingleArgument((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 3:
					flowable = BindIsFlag((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 2:
					flowable = MatchCallParams((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 1:
					flowable = BindSecondSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 0:
					flowable = BindFirstSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return flowable;
		}

		public StreamClosure(int cid, Environment env, Globals globals) : base(env)
		{
			// The id is kept in closureid; env is handed to the ClosureAtom base.
			closureid = cid;
		}

		public int closureid = 0;
	}
}
