/*
 * Matches a pattern built from environment functions against one of two alternatives and rewrites
 * the environment through the first that succeeds. m138048 tries m138096 first and m138152 second.
 * It adjoins the first frame of the first non-empty result and continues in m138100 or m138156.
 * The matcher methods peel nested functors (z1138049, then z1137899 or m137814) down to a string,
 * whose characters are bound as a segment under m138070. Each level returns KStream.theEmptyStream
 * on mismatch, and a frame or a stream of frames on success. Matching of the remaining arguments
 * is handed on through numeric call indexes in GenericInternalFunction and GenericPromise objects
 * built on this closure.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot3_mtq
{
	public partial class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Flowable m138048(Environment env, Globals globals)
		{
			// The pattern is z1138049 applied to two items: m137835 applied to (m137824), and
			// m137832 applied to the list appended from z1137809. getHead keeps only the first
			// solution of that application.
			Sexp pattern = env.lookupVariable(PatternSymbols.z1138049).apply(env.lookupVariable(PatternSymbols.z1137835).apply(env.lookupVariable(PatternSymbols.m137824).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).getHead();
			Flowable match = null;
			Frame emptyFrame = PairFrame.nil;
			// Failure is detected by reference against the singleton KStream.theEmptyStream, so a
			// matcher must return that exact object when it fails. m138096 is tried first, so if
			// both alternatives match, m138152 is never tried.
			bool noMatch = object.ReferenceEquals(match = m138096(pattern, emptyFrame, env, globals), KStream.theEmptyStream);
			if (!(noMatch))
			{
				// Only the first frame of the match stream is adjoined; any further solutions are
				// dropped.
				env = env.adjoin((Frame) (object) match.getHead());
				return m138100(env, globals);
			} else
			{
				noMatch = object.ReferenceEquals(match = m138152(pattern, emptyFrame, env, globals), KStream.theEmptyStream);
				if (!(noMatch))
				{
					env = env.adjoin((Frame) (object) match.getHead());
					return m138156(env, globals);
				} else
				{
					// Neither alternative matched, so the value bound to m137788 is returned
					// without a rewrite.
					match = PairFrame.nil;
					env = env.adjoin((Frame) (object) match.getHead());
					return env.lookupVariable(PatternSymbols.m137788);
				}
			}
		}
		public Flowable m138156(Environment env, Globals globals)
		{
			// This reads m138138 and m138070, which the matchers bind in the frame adjoined by
			// m138048. z1138103 is applied to the segment text, and z1137799 is used twice. All
			// solutions are forced, and the result is stored in m137784.
			env.setVariable(PatternSymbols.m137784, env.lookupVariable(PatternSymbols.m138102).apply(env.lookupVariable(PatternSymbols.m138138).crossCons(env.lookupVariable(PatternSymbols.z1138103).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.m138070).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137799).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137799).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)))), null, globals)).forceAllSolutions();
			// z1137783 is stored before the return expression below, which reads both it and
			// m137784, so both assignments must come first.
			env.setVariable(PatternSymbols.z1137783, env.lookupVariable(PatternSymbols.m138104).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(PatternSymbols.z1138103).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.m138070).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			// The result is m137822 applied to two items. The first is m137814 of m138114 over
			// (z1137783, z1138115, m137784), wrapped by z1137817. The second is z1137899 over the
			// m137835 form, m137814 of z1137783, and m137834.
			return env.lookupVariable(PatternSymbols.m137822).apply(env.lookupVariable(PatternSymbols.z1137817).apply(env.lookupVariable(PatternSymbols.m137814).apply(env.lookupVariable(PatternSymbols.m138114).apply(env.lookupVariable(PatternSymbols.z1137783).crossCons(SyntaxConstants.z1138115.crossCons(env.lookupVariable(PatternSymbols.m137784).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PatternSymbols.z1137899).apply(env.lookupVariable(PatternSymbols.z1137835).apply(env.lookupVariable(PatternSymbols.m137824).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PatternSymbols.m137814).apply(env.lookupVariable(PatternSymbols.z1137783).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(PatternSymbols.m137834).crossCons(Compound.nil))), null, globals);
		}
		public Flowable m138152(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame startFrame = cframe;
			Flowable matches = null;
			matches = m138140(exp, cframe, env, globals);
			Flowable stream = matches;
			RuleClosure closure  = this;
			// The promise carries this closure, index 18 and the original arguments with
			// startFrame. The deferred alternative therefore starts from the frame the caller
			// passed in, not from anything m138140 bound, and its solutions are interleaved with
			// those of m138140.
			int callIndex= 18 ; object[] callArgs=new object[]{exp,startFrame,env,globals};
return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(closure , callIndex, callArgs));
		}
		public Flowable z1138155(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return z1138151(exp, cframe, env, globals);
		}
		public Flowable z1138151(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A different functor yields null and the match fails. Otherwise the checked
			// expression replaces exp, and its cdr, the argument list, is matched.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, PatternSymbols.z1138049)) != null)
			{
				return m138150(((Compound) exp).cdr, cframe, env, globals);
			} else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable m138150(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty argument list fails. The first argument is matched by z1138149, and each
			// frame it yields is passed, with the remaining arguments, to internal function 17.
			if (!(object.ReferenceEquals(exp, Compound.nil)))
			{
				Flowable heads = z1138149(exp.car, cframe, env, globals);
				RuleClosure closure  = this;
				int callIndex= 17 ; object[] callArgs=new object[]{exp.cdr,env,globals};
return heads.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure , callIndex, callArgs));
			} else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable z1138141(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when exactly one element remains, and binds m138138 to it. The
			// extended frame is returned as a single solution.
			if (!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(PatternSymbols.m138138, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable z1138149(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, PatternSymbols.z1137899)) != null)
			{
				return m138148(((Compound) exp).cdr, cframe, env, globals);
			} else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable m138148(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(object.ReferenceEquals(exp, Compound.nil)))
			{
				Flowable heads = z1138147(exp.car, cframe, env, globals);
				RuleClosure closure  = this;
				int callIndex= 16 ; object[] callArgs=new object[]{exp.cdr,env,globals};
return heads.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure , callIndex, callArgs));
			} else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable m138142(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same shape as the one-element matcher above, but binds m138060.
			if (!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(PatternSymbols.m138060, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable z1138147(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, PatternSymbols.m137814)) != null)
			{
				return m138146(((Compound) exp).cdr, cframe, env, globals);
			} else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable m138146(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The functor must have exactly one argument, which is then matched as a string.
			if (!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil))
			{
				return z1138145(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable z1138145(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Anything other than a StringAtom fails. The string is turned into a character list
			// so that segments can be taken over its cells.
			if (exp is StringAtom)
			{
				return m138144(((StringAtom) exp).toCharList(), cframe, env, globals);
			} else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable m138144(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return z1138143(exp, exp, cframe, env, globals);
		}
		public Flowable z1138143(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds m138070 to a segment from the first cell to nil, so the whole string is taken.
			// For example, "ab" gives a segment holding both characters, and nothing after it is
			// matched.
			return cframe = cframe.addBinding(new Binding(PatternSymbols.m138070, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable m138140(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, PatternSymbols.z1138049)) != null)
			{
				return z1138139(((Compound) exp).cdr, cframe, env, globals);
			} else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable z1138139(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(object.ReferenceEquals(exp, Compound.nil)))
			{
				Flowable heads = z1138137(exp.car, cframe, env, globals);
				RuleClosure closure  = this;
				int callIndex= 15 ; object[] callArgs=new object[]{exp.cdr,env,globals};
return heads.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure , callIndex, callArgs));
			} else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable m138116(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(PatternSymbols.m138138, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable z1138137(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, PatternSymbols.m137814)) != null)
			{
				return m138136(((Compound) exp).cdr, cframe, env, globals);
			} else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable m138136(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil))
			{
				return z1138135(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable z1138135(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return m138134(((StringAtom) exp).toCharList(), cframe, env, globals);
			} else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable m138134(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return z1138117(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Finds a segment from iseg that ends just before a cell equal to z1138055, trying the
		/// shortest segment first. For (c1 c2 d c3), where only d equals z1138055, the empty
		/// segment fails at c1 and (c1) fails at c2. (c1 c2) then lets z1138125 consume d and
		/// continue with (c3).
		/// </summary>
		public Flowable z1138117(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame startFrame = cframe;
			Flowable rest = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			// The segment is bound once before the loop, and setEnd later changes that same
			// object. The binding in cframe therefore always shows the current end without being
			// rebound.
			cframe = cframe.addBinding(new Binding(PatternSymbols.m138070, segment));
			while (!object.ReferenceEquals(exp, Compound.nil))
			{
				bool noMatch = object.ReferenceEquals(rest = z1138125(exp, cframe, env, globals), KStream.theEmptyStream);
				if (!noMatch)
				{
					Flowable stream = rest;
					RuleClosure closure  = this;
					// Returns at the first split whose continuation yields frames. The promise
					// gets the current position and startFrame rather than cframe, since cframe
					// holds this mutable segment object.
					int callIndex= 14 ; object[] callArgs=new object[]{exp,iseg,startFrame,env,globals};
return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(closure , callIndex, callArgs));
				}
				// Advances one cell and moves the segment's end to match.
				exp = exp.cdr; segment.setEnd(exp);
			}
			// exp is nil here, so z1138125 returns the empty stream: a segment must be followed by
			// a z1138055 cell.
			return z1138125(exp, cframe, env, globals);
		}
		public Flowable z1138125(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The next cell must be equalp to z1138055. That cell is consumed, and the remainder
			// goes to m138124 as both the list and the start of the next segment.
			if (!object.ReferenceEquals(exp, Compound.nil) && exp.car.equalp(SyntaxConstants.z1138055))
			{
				exp = exp.cdr;
			} else
			{
				return KStream.theEmptyStream;
			}
			return m138124(exp, exp, cframe, env, globals);
		}
	}
}
