/*
 * Matches a list as six consecutive segments and binds each one in a single frame. The segments
 * are a leading run of AmpHadSharp forms with no arguments (HadSharp), a skipped prefix (S0), one
 * VbFileMode element (Mode), a run of VbFileAccess elements (Access), a run of VbFileLock elements
 * (Lock), and the remainder (Rest). Each stage passes its frame to the next. Only the S0 split
 * yields alternatives, produced lazily through interleave; the other runs are greedy and never
 * give elements back. call resumes a stage when a match yields several frames or when the next S0
 * split is requested.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq {
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	 [Serializable]
	public class SegmentMatcher : TypeConstructor {
		public override void execbody(Environment env, Globals globals) {
			// Methods are installed once per environment, but the three variables below are reset
			// to nil on every run.
			if (!env.IsInitialized()) {
				env.defineMethod(VbSymbols.GetOtherArgs, new PatternProcedure(0,env,globals));
				env.defineMethod(VbSymbols.Lprint, new PatternProcedure(1,env,globals));
				env.defineMethod(VbSymbols.ToRes, new PatternProcedure(2,env,globals));
			}
			env.defineVariable(VbSymbols.Pathname,Compound.nil);
			env.defineVariable(VbSymbols.HandleName,Compound.nil);
			env.defineVariable(VbSymbols.Reclength,Compound.nil);
		}
		public static Flowable DefineSegmentMatcher(SymbolAtom functor, Environment env, Globals globals) {
			return env.defineVariable(functor, new SegmentMatcher(env,globals));
		}
		public override Flowable match(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			// Example, assuming each element has only the type named: for (h m a l z), where h is
			// an AmpHadSharp form with no arguments, m a VbFileMode, a a VbFileAccess and l a
			// VbFileLock, the frame binds HadSharp=(h), S0=(), Mode=m, Access=(a), Lock=(l),
			// Rest=(z).
			return MatchSegments(exp, exp, cframe, env, globals);
		}
		public Flowable MatchSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable action = null;
			Frame cframecopy=cframe;
			SegmentAtom totsegment = new SegmentAtom(iseg,exp);
			// The segment is bound before the loop, and setEnd moves its end forward as elements
			// are consumed, so it ends up covering the matched run. Each element match sees
			// cframecopy, which lacks this binding.
			cframe=cframe.addBinding(new Binding(VbSymbols.HadSharp,totsegment));
			while (exp != Compound.nil) {
				if ((action=MatchElement(exp.car,cframecopy,env,globals)) != KStream.theEmptyStream) {
					exp=exp.cdr;
					if (action.isSingletonStream()) {
						cframecopy=(Frame)action.getHead();
					} else {
						// When an element match yields several frames, each one continues through
						// call label 3, which re-enters this method on the remaining list with the
						// same segment start.
						return action.flatmap(new GenericInternalFunction(this,3,new object[] {exp, iseg, env, globals}));
					}
				} else {
					break;
				}
				totsegment.setEnd(exp);
			}
			// The run may be empty. Matching continues on the rest of the list with cframe, the
			// frame holding the HadSharp binding.
			return MatchRemainder(exp,cframe,env,globals);
		}
		public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchFunctor(exp, cframe, env, globals);
		}
		public Flowable MatchRemainder(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchInterleaved(exp, exp, cframe, env, globals);
		}
		public Flowable MatchInterleaved(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame cframecopy=cframe;
			Flowable action = null;
			SegmentAtom totsegment = new SegmentAtom(iseg,exp);
			// S0 grows by one element each time MatchHead fails at the current position.
			cframe=cframe.addBinding(new Binding(VbSymbols.S0,totsegment));
			while (exp != Compound.nil) {
				if ((action=MatchHead(exp,cframe,env,globals)) != KStream.theEmptyStream) {
					// At the first position where the head matches, its frames come first. A
					// promise for label 2 later resumes the search one element further on, using
					// cframecopy so that S0 is bound afresh, and iseg keeps S0 starting at the
					// same place.
					return action.interleave(new GenericPromise(this,2,new object[] {exp, iseg, cframecopy, env, globals}));
				} else {
					exp=exp.cdr;
				}
				totsegment.setEnd(exp);
			}
			// Reached only with exp empty, where MatchHead returns the empty stream, so a
			// remainder with no VbFileMode element fails the whole match.
			return MatchHead(exp,cframe,env,globals);
		}
		public Flowable MatchHead(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				// The element at the split must be a VbFileMode. It is bound to Mode and matching
				// moves on to the elements after it.
				if (AMHelper.isType(VbSymbols.VbFileMode,exp.car,env,globals)) {
					cframe = cframe.addBinding(new Binding(VbSymbols.Mode,exp.car));
				} else {
					return KStream.theEmptyStream;
				}
				exp=exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return MatchSequence(exp,exp,cframe,env,globals);
		}
		public Flowable MatchSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable action = null;
			Frame cframecopy=cframe;
			SegmentAtom totsegment = new SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Binding(VbSymbols.Access,totsegment));
			while (exp != Compound.nil) {
				// Takes zero or more VbFileAccess elements. The loop stops at the first other
				// element and never retries with a shorter run; if a match yields several frames,
				// they continue through call label 1.
				if ((action=MatchSingleType(exp.car,cframecopy,env,globals)) != KStream.theEmptyStream) {
					exp=exp.cdr;
					if (action.isSingletonStream()) {
						cframecopy=(Frame)action.getHead();
					} else {
						return action.flatmap(new GenericInternalFunction(this,1,new object[] {exp, iseg, env, globals}));
					}
				} else {
					break;
				}
				totsegment.setEnd(exp);
			}
			return MatchTail(exp,cframe,env,globals);
		}
		public Flowable MatchSingleType(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!AMHelper.isType(VbSymbols.VbFileAccess,exp,env,globals)) return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSegmentPrefix(exp, exp, cframe, env, globals);
		}
		public Flowable MatchSegmentPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable action = null;
			Frame cframecopy=cframe;
			SegmentAtom totsegment = new SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Binding(VbSymbols.Lock,totsegment));
			while (exp != Compound.nil) {
				// Uses the same greedy scheme for VbFileLock elements, bound to Lock, with label 0
				// for results of several frames.
				if ((action=MatchOptionalType(exp.car,cframecopy,env,globals)) != KStream.theEmptyStream) {
					exp=exp.cdr;
					if (action.isSingletonStream()) {
						cframecopy=(Frame)action.getHead();
					} else {
						return action.flatmap(new GenericInternalFunction(this,0,new object[] {exp, iseg, env, globals}));
					}
				} else {
					break;
				}
				totsegment.setEnd(exp);
			}
			return MatchSegmentTail(exp,cframe,env,globals);
		}
		public Flowable MatchOptionalType(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!AMHelper.isType(VbSymbols.VbFileLock,exp,env,globals)) return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// Always succeeds: Rest gets every element left after the Lock run, possibly none.
			return cframe=cframe.addBinding(new Binding(VbSymbols.Rest,
				new SegmentAtom(exp,Compound.nil)));
		}
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// An element matches only when WfeHelper.wfeFunctorCheckExpression returns a non-null
			// expression for AmpHadSharp and that expression's cdr is empty; a form with any
			// argument fails in MatchEnd.
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,VbSymbols.AmpHadSharp)) != null) {
				return MatchEnd(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp==Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Runs the continuations used by flatmap and interleave. Labels 0, 1 and 3 take the frame
		/// from an element match as arg and resume their loop on the saved remaining list. Label 2
		/// ignores arg and resumes the S0 search at the element after the saved position, using the
		/// saved frame.
		/// </summary>
		public override Flowable call(int label,Object[] state,Sexp arg) {
			Flowable ret=null;
			switch (label) {
			case 3: {
				ret=MatchSegments((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			}
			case 2: {
				ret=MatchInterleaved(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			}
			case 1: {
				ret=MatchSequence((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			}
			case 0: {
				ret=MatchSegmentPrefix((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			}
			default:
			break;
			}
			return ret;
		}
		/// <summary>
		/// Registers itself under VbPredefinedStatement in the given environment while it is being
		/// built.
		/// </summary>
		public SegmentMatcher(Environment e, Globals g):base(VbSymbols.AmpOpen) {
		env=e;
		globals=g;
		type=VbSymbols.VbPredefinedStatement;
		e.defineVariable(VbSymbols.VbPredefinedStatement,this);
		}
	}
}
