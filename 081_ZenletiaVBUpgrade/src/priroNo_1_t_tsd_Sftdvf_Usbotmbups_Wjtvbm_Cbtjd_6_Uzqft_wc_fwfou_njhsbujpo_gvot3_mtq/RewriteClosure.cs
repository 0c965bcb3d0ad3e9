/*
 * Implements a closure whose behaviour is chosen by closureid. Id 3 rewrites a form by trying six
 * shapes in turn, ids 0 and 2 apply a looked-up function to one argument, and id 1 splits an
 * expression into head and arguments and recombines them. Each apply first matches its argument
 * list into a Frame of bindings, adjoins that frame to the closure's environment, and runs a body
 * that reads the bindings back with lookupVariable. A matcher returns either
 * KStream.theEmptyStream or a stream of frames. Multi-step matches resume through
 * GenericInternalFunction or GenericPromise objects that carry a label and a state array, and call
 * routes each label back to the right method.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot3_mtq {
	/// <summary>
	/// Serializable. Beyond what ClosureAtom holds, the only state is closureid; the captured
	/// environment goes to the base constructor.
	/// </summary>
	[System.Serializable()]
	public class RewriteClosure:ClosureAtom {
		/// <summary>
		/// Argument match for closure 3. It takes exactly two arguments and binds the first to
		/// m137788, the form DispatchRewrite inspects. The second goes to m137834, which every
		/// rewrite passes as the third argument of z1137833. Any other count, zero included, yields
		/// the empty stream, and apply then uses its no-match handling. The frame itself is
		/// returned as the result, and apply reads it back with getHead.
		/// </summary>
		public Flowable MatchRewriteArguments(Compound exp, Environment env, Globals globals) {
			// Starting from PairFrame.nil means the result holds only these two bindings.
			Frame cframe=PairFrame.nil;
			if((exp.Length() == 2)) {
				cframe=cframe.addBinding(new Binding(PatternSymbols.m137788,(Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(PatternSymbols.m137834,(Flowable)exp.car));
				exp=exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Runs after MatchRewriteArguments has been adjoined. The three result variables are
		/// defined as Compound.nil in this call's environment before dispatch, because each
		/// RewritePatternN only assigns them with setVariable and never defines them.
		/// </summary>
		public Flowable InitializeRewrite(Environment env, Globals globals) {
			((Sexp)env.defineVariable(PatternSymbols.z1137783,(Compound.nil))).forceAllSolutions();
			((Sexp)env.defineVariable(PatternSymbols.m137784,(Compound.nil))).forceAllSolutions();
			((Sexp)env.defineVariable(PatternSymbols.z1137785,(Compound.nil))).forceAllSolutions();
			// The value of the rewrite is whatever DispatchRewrite returns, either a rebuilt form
			// or the original m137788 value.
			return DispatchRewrite(env, globals);
		}
		/// <summary>
		/// Tries the six shapes in a fixed order, 1 to 6, against the current value of m137788 and
		/// runs the rewrite of the first one that matches. Patterns 1, 3 and 5 need an m137822
		/// head, and 2, 4 and 6 need a z1137863 head. Within each head the wrapper around the
		/// string literal differs: z1137817 for 1 and 2, z1137899 with an extra value for 3 and 4,
		/// and no wrapper for 5 and 6.
		/// </summary>
		public Flowable DispatchRewrite(Environment env, Globals globals) {
			// getHead takes the single current value, so each matcher receives one Sexp rather
			// than a stream.
			Sexp iformlength=env.lookupVariable(PatternSymbols.m137788).getHead();
			Flowable nil_call_return=null;
			Frame cframe=PairFrame.nil;
			// Failure is tested by identity with KStream.theEmptyStream. A successful stream stays
			// in nil_call_return so that its first frame can be adjoined.
			bool bool1=(object)(nil_call_return=MatchPattern1(iformlength, cframe, env, globals)) == (object)KStream.theEmptyStream;
			if(!bool1) {
				// Only the head frame is adjoined, so any further frames a matcher could yield are
				// not explored. The adjoined bindings (prefix, suffix, rest, and any wrapper
				// value) are what RewritePattern1 reads.
				env=env.adjoin((Frame)nil_call_return.getHead());
				return RewritePattern1(env, globals);
			} else {
				bool1=(object)(nil_call_return=MatchPattern2(iformlength, cframe, env, globals)) == (object)KStream.theEmptyStream;
				if(!bool1) {
					env=env.adjoin((Frame)nil_call_return.getHead());
					return RewritePattern2(env, globals);
				} else {
					bool1=(object)(nil_call_return=MatchPattern3(iformlength, cframe, env, globals)) == (object)KStream.theEmptyStream;
					if(!bool1) {
						env=env.adjoin((Frame)nil_call_return.getHead());
						return RewritePattern3(env, globals);
					} else {
						bool1=(object)(nil_call_return=MatchPattern4(iformlength, cframe, env, globals)) == (object)KStream.theEmptyStream;
						if(!bool1) {
							env=env.adjoin((Frame)nil_call_return.getHead());
							return RewritePattern4(env, globals);
						} else {
							bool1=(object)(nil_call_return=MatchPattern5(iformlength, cframe, env, globals)) == (object)KStream.theEmptyStream;
							if(!bool1) {
								env=env.adjoin((Frame)nil_call_return.getHead());
								return RewritePattern5(env, globals);
							} else {
								bool1=(object)(nil_call_return=MatchPattern6(iformlength, cframe, env, globals)) == (object)KStream.theEmptyStream;
								if(!bool1) {
									env=env.adjoin((Frame)nil_call_return.getHead());
									return RewritePattern6(env, globals);
								} else {
									// No shape matched. Adjoining PairFrame.nil adds no bindings,
									// and the original m137788 value is returned unchanged, so
									// such a form passes through as it came.
									nil_call_return=(Frame)PairFrame.nil;
									env=env.adjoin((Frame)nil_call_return.getHead());
									return env.lookupVariable(PatternSymbols.m137788);
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Rebuild for pattern 6. The prefix and suffix character segments are each turned back
		/// into a value by m137832, and z1137833 combines them with m137834, TRUE and m137824. The
		/// result is wrapped in m137814 and placed as the first argument of a z1137863 form, with
		/// the original trailing arguments appended. m137824 is defined here the same way as in
		/// pattern 5, since this pattern's matcher does not bind it.
		/// </summary>
		public Flowable RewritePattern6(Environment env, Globals globals) {
			((Sexp)env.defineVariable(PatternSymbols.m137824,(env.lookupVariable(PatternSymbols.m137814).apply(env.lookupVariable(PatternSymbols.m137966).crossCons(Compound.nil),null, globals)))).forceAllSolutions();
			// The condition computed below is (z1137975 or m137974) and (z1137969 applied to the
			// suffix value and z1137971, or the same call with m137970). Label 23 runs
			// FirstConditionOr on each value of z1137975.
			Flowable city4=env.lookupVariable(PatternSymbols.z1137975);
			RewriteClosure recFun=this;
			Object[] staticState=new Object[]{env,globals};
			Flowable nil_call_return;
			// When the first part's head is FALSE, the second part is never evaluated and the
			// whole condition becomes Globals.FALSE. This gives short-circuit and.
			if((Object)((city4.flatmap(new GenericInternalFunction(recFun,23,staticState))).getHead()) != (Object)(Globals.FALSE)) {
				// The suffix characters in z1137799 are spliced into m137832 to make one value.
				// That value and z1137971 are passed to z1137969, and label 21 retries with
				// m137970 when the result is FALSE.
				Flowable city3=env.lookupVariable(PatternSymbols.z1137969).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137799).crossAppend(Compound.nil),null, globals).crossCons(((Sexp)SyntaxConstants.z1137971).crossCons(Compound.nil)),null, globals);
				RewriteClosure recFun2=this;
				staticState=new Object[]{env,globals};
				nil_call_return=(Flowable)(city3.flatmap(new GenericInternalFunction(recFun2,21,staticState)));
			} else nil_call_return=Globals.FALSE;
			((Object)(nil_call_return.getHead())==(Object)(Globals.FALSE) ? Globals.TRUE : ((Sexp)env.setVariable(PatternSymbols.m137824,env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend(Compound.nil),null, globals)))).forceAllSolutions();
			// The prefix value is computed again here, independently of the condition branch, and
			// stored in z1137783.
			env.setVariable(PatternSymbols.z1137783,env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend(Compound.nil),null, globals)).forceAllSolutions();
			env.setVariable(PatternSymbols.m137784,env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137799).crossAppend(Compound.nil),null, globals)).forceAllSolutions();
			// z1137833 gets five arguments in this order: prefix value, suffix value, m137834,
			// TRUE, and m137824. Every rewrite in this class uses this order, and only the fifth
			// argument varies between shapes.
			env.setVariable(PatternSymbols.z1137785,env.lookupVariable(PatternSymbols.z1137833).apply(env.lookupVariable(PatternSymbols.z1137783).crossCons(env.lookupVariable(PatternSymbols.m137784).crossCons(env.lookupVariable(PatternSymbols.m137834).crossCons(((Sexp)Globals.TRUE).crossCons(env.lookupVariable(PatternSymbols.m137824).crossCons(Compound.nil))))),null, globals)).forceAllSolutions();
			// z1137819 holds the matched form's arguments after the first, spliced back unchanged.
			// Example: arguments (m137814 s) p q become (m137814 v) p q, where v is the value of
			// z1137785.
			return env.lookupVariable(PatternSymbols.z1137863).apply(env.lookupVariable(PatternSymbols.m137814).apply(env.lookupVariable(PatternSymbols.z1137785).crossCons(Compound.nil),null, globals).crossCons(env.lookupVariable(PatternSymbols.z1137819).crossAppend(Compound.nil)),null, globals);
		}
		/// <summary>
		/// Pattern 6 matches z1137863 applied to (m137814 s) and any further arguments, where s is
		/// a string literal containing at least one separator. wfeFunctorCheckExpression gives null
		/// when exp is not headed by z1137863. A non-null result is used as a Compound whose cdr is
		/// the argument list.
		/// </summary>
		public Flowable MatchPattern6(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=(WfeHelper.wfeFunctorCheckExpression(exp,PatternSymbols.z1137863))) != null) {
				return MatchPattern6Args(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// At least one argument is required, and an empty argument list fails. The first argument
		/// must match the name form. For each frame that match yields, label 27 binds the remaining
		/// arguments to z1137819.
		/// </summary>
		public Flowable MatchPattern6Args(Compound exp, Frame cframe, Environment env, Globals globals) {
			if((exp != (Compound.nil))) {
				Flowable city=MatchPattern6Name(exp.car, cframe, env, globals);
				RewriteClosure recFun=this;
				// The order of this state array must match what call reads for label 27: state[0]
				// is the rest list, state[1] the environment, and state[2] the globals.
				Object[] staticState=new Object[]{exp.cdr,env,globals};
				return city.flatmap(new GenericInternalFunction(recFun,27,staticState));
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the trailing arguments as one segment. Having no trailing arguments is not a
		/// failure; it gives an empty segment.
		/// </summary>
		public Flowable BindPattern6Rest(Compound exp, Frame cframe, Environment env, Globals globals) {
			return (BindPattern6RestSegment(exp, exp, cframe, env, globals));
		}
		public Flowable BindPattern6RestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// The SegmentAtom runs from exp to the end of the list. The extended frame is returned
			// as a one-frame result.
			return cframe=cframe.addBinding(new Binding(PatternSymbols.z1137819,(Flowable)(new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// The first argument must be a form headed by m137814.
		/// </summary>
		public Flowable MatchPattern6Name(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=(WfeHelper.wfeFunctorCheckExpression(exp,PatternSymbols.m137814))) != null) {
				return MatchPattern6NameArgs(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The condition reads "neither empty nor longer than one", so m137814 must have exactly
		/// one argument. Both (m137814) and (m137814 a b) fail.
		/// </summary>
		public Flowable MatchPattern6NameArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!((exp == (Compound.nil)) || (exp.cdr != (Compound.nil)))) {
				return MatchPattern6Literal(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the string's characters first. Through label 26, it then adds to every resulting
		/// frame a binding of m137890 to the whole, unsplit literal.
		/// </summary>
		public Flowable MatchPattern6Literal(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable nil_call_return=null;
			nil_call_return=(MatchPattern6String(exp, cframe, env, globals));
			Flowable city=nil_call_return;
			RewriteClosure recFun=this;
			Object[] staticState=new Object[]{exp,env,globals};
			return city.flatmap(new GenericInternalFunction(recFun,26,staticState));
		}
		/// <summary>
		/// Runs per frame from label 26, with exp carried in state[0] as the literal checked in
		/// MatchPattern6Literal.
		/// </summary>
		public Flowable BindPattern6Literal(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe=cframe.addBinding(new Binding(PatternSymbols.m137890,(Flowable)(exp)));
			return cframe;
		}
		/// <summary>
		/// Only a StringAtom qualifies, and any other atom or compound fails. toCharList turns it
		/// into a list of characters, which the split below walks cell by cell.
		/// </summary>
		public Flowable MatchPattern6String(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp) is StringAtom) {
				return MatchPattern6Chars(((StringAtom)exp).toCharList(), cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The same list is passed as both the scan position and the segment start, so the prefix
		/// always begins at the first character.
		/// </summary>
		public Flowable MatchPattern6Chars(Compound exp, Frame cframe, Environment env, Globals globals) {
			return (SplitPattern6Prefix(exp, exp, cframe, env, globals));
		}
		/// <summary>
		/// Chooses where the prefix ends. The prefix z1137809 runs from iseg to the scan position
		/// exp. At each position the code tests whether a separator there, followed by a valid
		/// suffix, completes the match. The first success is returned interleaved with a promise
		/// (label 25) that resumes the scan one cell further on. Because the suffix may contain no
		/// separator, only the last separator can succeed. With S for the separator, the characters
		/// a S b S c give prefix a S b and suffix c.
		/// </summary>
		public Flowable SplitPattern6Prefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// cframe2 keeps the frame without the prefix binding. The resumed scan binds its own
			// fresh segment on top of it, so the two results never share a segment object.
			Frame cframe2=cframe;
			Flowable city3=null;
			SegmentAtom _cf=new SegmentAtom(iseg, exp);
			// The segment is bound before the loop and then extended in place by setEnd. The frame
			// therefore sees the current end without being rebuilt at each step.
			cframe=cframe.addBinding(new Binding(PatternSymbols.z1137809,(Flowable)_cf));
			while(exp != (Compound.nil)) {
				bool bool2=(object)(city3=MatchPattern6Separator(exp, cframe, env, globals)) == (object)KStream.theEmptyStream;
				if(!bool2) {
					Flowable city=city3;
					RewriteClosure recFun=this;
					Object[] staticState=new Object[]{exp,iseg,cframe2,env,globals};
					// Returning here leaves the loop before setEnd moves past this separator, so
					// the frame in city3 keeps a prefix that ends just before it.
					return city.interleave(new GenericPromise(recFun,25,staticState));
				}
				exp=exp.cdr;
				// Extends the bound prefix to cover the cell just passed over.
				_cf.setEnd(exp);
			}
			// The loop only ends here once exp is nil, and MatchPattern6Separator fails on nil. A
			// string with no separator therefore yields the empty stream.
			return MatchPattern6Separator(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds only when the current cell holds a character that is equalp to
		/// SyntaxConstants.m137794. It then steps over that one character, and the suffix starts
		/// right after it.
		/// </summary>
		public Flowable MatchPattern6Separator(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!((exp == (Compound.nil)) || (!(exp.car.equalp(SyntaxConstants.m137794))))) {
				exp=exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return (MatchPattern6Suffix(exp, exp, cframe, env, globals));
		}
		/// <summary>
		/// Binds z1137799 to the characters from iseg to the end and requires that none of them is
		/// a separator. Each non-separator character moves the segment end forward. A separator
		/// makes EndPattern6Suffix fail because exp is not yet nil. An empty suffix, as when the
		/// separator is the last character, succeeds with an empty segment.
		/// </summary>
		public Flowable MatchPattern6Suffix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable city1=null;
			Frame cframe2=cframe;
			SegmentAtom _cfbis=new SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Binding(PatternSymbols.z1137799,(Flowable)_cfbis));
			while(exp != (Compound.nil)) {
				bool bool3=(object)(city1=CheckPattern6SuffixChar(exp.car, cframe2, env, globals)) == (object)KStream.theEmptyStream;
				if(!bool3) {
					exp=exp.cdr;
					// A single-frame check result is taken with getHead, and the loop continues in
					// place. A result with several frames hands the rest of the scan to label 24,
					// which runs once per frame with exp already past the checked character.
					bool3=!city1.isSingletonStream();
					if(!bool3) {
						cframe2=(Frame)city1.getHead();
					} else {
						Flowable city=city1;
						RewriteClosure recFun=this;
						Object[] staticState=new Object[]{exp,iseg,env,globals};
						return city.flatmap(new GenericInternalFunction(recFun,24,staticState));
					}
				} else {
					// Reached on a separator character. exp is not nil here, so this always
					// returns the empty stream.
					return EndPattern6Suffix(exp, cframe, env, globals);
				}
				// Only characters that passed the check are added to the suffix segment.
				_cfbis.setEnd(exp);
			}
			// The whole remaining list was free of separators, so cframe is returned with the full
			// suffix bound.
			return EndPattern6Suffix(exp, cframe, env, globals);
		}
		/// <summary>
		/// Inverts IsPattern6Separator: a separator character fails, and any other character passes
		/// the frame through unchanged.
		/// </summary>
		public Flowable CheckPattern6SuffixChar(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(!(IsPattern6Separator(exp, cframe, env, globals) == (KStream.theEmptyStream))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Succeeds only at the end of the list, so no characters may be left over.
		/// </summary>
		public Flowable EndPattern6Suffix(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp == (Compound.nil)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Tests one character against SyntaxConstants.m137794 using equalp.
		/// </summary>
		public Flowable IsPattern6Separator(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp.equalp(SyntaxConstants.m137794))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Rewrite for pattern 5, whose first argument is (m137814 s) under an m137822 head.
		/// m137824 starts as m137814 applied to m137966 and is replaced by the prefix value only
		/// when the condition holds, exactly as in RewritePattern6. The rebuilt form keeps the
		/// m137822 head that was matched.
		/// </summary>
		public Flowable RewritePattern5(Environment env, Globals globals) {
			((Sexp)env.defineVariable(PatternSymbols.m137824,(env.lookupVariable(PatternSymbols.m137814).apply(env.lookupVariable(PatternSymbols.m137966).crossCons(Compound.nil),null, globals)))).forceAllSolutions();
			Flowable city4=env.lookupVariable(PatternSymbols.z1137975);
			RewriteClosure recFun=this;
			Object[] staticState=new Object[]{env,globals};
			Flowable nil_call_return;
			// Same two-part condition as in RewritePattern6: labels 23 and 22 evaluate the first
			// part, and labels 21 and 20 evaluate the second.
			if((Object)((city4.flatmap(new GenericInternalFunction(recFun,23,staticState))).getHead()) != (Object)(Globals.FALSE)) {
				Flowable city3=env.lookupVariable(PatternSymbols.z1137969).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137799).crossAppend(Compound.nil),null, globals).crossCons(((Sexp)SyntaxConstants.z1137971).crossCons(Compound.nil)),null, globals);
				RewriteClosure recFun2=this;
				staticState=new Object[]{env,globals};
				nil_call_return=(Flowable)(city3.flatmap(new GenericInternalFunction(recFun2,21,staticState)));
			} else nil_call_return=Globals.FALSE;
			((Object)(nil_call_return.getHead())==(Object)(Globals.FALSE) ? Globals.TRUE : ((Sexp)env.setVariable(PatternSymbols.m137824,env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend(Compound.nil),null, globals)))).forceAllSolutions();
			// From here on, the steps follow RewritePattern6, with m137824 as the fifth argument
			// of z1137833.
			env.setVariable(PatternSymbols.z1137783,env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend(Compound.nil),null, globals)).forceAllSolutions();
			env.setVariable(PatternSymbols.m137784,env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137799).crossAppend(Compound.nil),null, globals)).forceAllSolutions();
			env.setVariable(PatternSymbols.z1137785,env.lookupVariable(PatternSymbols.z1137833).apply(env.lookupVariable(PatternSymbols.z1137783).crossCons(env.lookupVariable(PatternSymbols.m137784).crossCons(env.lookupVariable(PatternSymbols.m137834).crossCons(((Sexp)Globals.TRUE).crossCons(env.lookupVariable(PatternSymbols.m137824).crossCons(Compound.nil))))),null, globals)).forceAllSolutions();
			// Result: m137822 applied to (m137814 v), where v is the value of z1137785, followed
			// by the untouched trailing arguments from z1137819.
			return env.lookupVariable(PatternSymbols.m137822).apply(env.lookupVariable(PatternSymbols.m137814).apply(env.lookupVariable(PatternSymbols.z1137785).crossCons(Compound.nil),null, globals).crossCons(env.lookupVariable(PatternSymbols.z1137819).crossAppend(Compound.nil)),null, globals);
		}
		/// <summary>
		/// Label 23, applied to each value of z1137975. A symbolic value cannot be tested and
		/// raises UnknownErrorException. FALSE moves on to the values of m137974, which go through
		/// label 22. Any other value is returned as it is, so the first non-FALSE value of the two
		/// wins. Example: z1137975 FALSE and m137974 TRUE give TRUE; z1137975 TRUE never looks at
		/// m137974.
		/// </summary>
		public Flowable FirstConditionOr(Sexp arg, Environment env, Globals globals) {
			// The symbolic check comes before the FALSE test, so a symbolic value fails even when
			// a fallback exists.
			if(arg.symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
			if((arg == (Globals.FALSE))) {
				Flowable city=env.lookupVariable(PatternSymbols.m137974);
				RewriteClosure recFun=this;
				Object[] staticState=new Object[]{env,globals};
				return city.flatmap(new GenericInternalFunction(recFun,22,staticState));
			} else {
				return arg;
			}
		}
		/// <summary>
		/// Label 22. After the symbolic check, it returns its argument unchanged, FALSE included.
		/// Its only effect is to apply the same constant check to the values of m137974.
		/// </summary>
		public Flowable FirstConditionFallback(Sexp arg, Environment env, Globals globals) {
			if(arg.symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
			if((arg == (Globals.FALSE))) {
				return Globals.FALSE;
			} else {
				return arg;
			}
		}
		/// <summary>
		/// Label 21, applied to each value of z1137969 with the suffix value and z1137971. On FALSE
		/// it calls z1137969 again, this time with m137970 as the second argument, and passes those
		/// values through label 20. Any other value stands.
		/// </summary>
		public Flowable SecondConditionOr(Sexp arg, Environment env, Globals globals) {
			if(arg.symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
			if((arg == (Globals.FALSE))) {
				// The suffix value is recomputed from z1137799 here rather than taken from the
				// first call.
				Flowable city=env.lookupVariable(PatternSymbols.z1137969).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137799).crossAppend(Compound.nil),null, globals).crossCons(((Sexp)SyntaxConstants.m137970).crossCons(Compound.nil)),null, globals);
				RewriteClosure recFun=this;
				Object[] staticState=new Object[]{env,globals};
				return city.flatmap(new GenericInternalFunction(recFun,20,staticState));
			} else {
				return arg;
			}
		}
		/// <summary>
		/// Label 20. It performs the same constant check as FirstConditionFallback and leaves the
		/// value unchanged.
		/// </summary>
		public Flowable SecondConditionFallback(Sexp arg, Environment env, Globals globals) {
			if(arg.symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
			if((arg == (Globals.FALSE))) {
				return Globals.FALSE;
			} else {
				return arg;
			}
		}
		/// <summary>
		/// Pattern 5 matches an m137822 form whose first argument is (m137814 s), where s is a
		/// string literal with a separator, followed by any further arguments. It differs from
		/// pattern 6 only in the head.
		/// </summary>
		public Flowable MatchPattern5(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=(WfeHelper.wfeFunctorCheckExpression(exp,PatternSymbols.m137822))) != null) {
				return MatchPattern5Args(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPattern5Args(Compound exp, Frame cframe, Environment env, Globals globals) {
			if((exp != (Compound.nil))) {
				Flowable city=MatchPattern5Name(exp.car, cframe, env, globals);
				RewriteClosure recFun=this;
				Object[] staticState=new Object[]{exp.cdr,env,globals};
				// Label 19 binds the remaining arguments, carried in state[0], to z1137819 for
				// each frame.
				return city.flatmap(new GenericInternalFunction(recFun,19,staticState));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindPattern5Rest(Compound exp, Frame cframe, Environment env, Globals globals) {
			return (BindPattern5RestSegment(exp, exp, cframe, env, globals));
		}
		/// <summary>
		/// The trailing arguments may be none, which gives an empty segment.
		/// </summary>
		public Flowable BindPattern5RestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe=cframe.addBinding(new Binding(PatternSymbols.z1137819,(Flowable)(new SegmentAtom(exp, Compound.nil))));
		}
		public Flowable MatchPattern5Name(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=(WfeHelper.wfeFunctorCheckExpression(exp,PatternSymbols.m137814))) != null) {
				return MatchPattern5NameArgs(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPattern5NameArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			// m137814 must have exactly one argument, the string literal.
			if(!((exp == (Compound.nil)) || (exp.cdr != (Compound.nil)))) {
				return MatchPattern5Literal(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPattern5Literal(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable nil_call_return=null;
			nil_call_return=(MatchPattern5String(exp, cframe, env, globals));
			Flowable city=nil_call_return;
			RewriteClosure recFun=this;
			Object[] staticState=new Object[]{exp,env,globals};
			// Label 18 adds m137890, bound to the unsplit literal, to each frame the character
			// match yields.
			return city.flatmap(new GenericInternalFunction(recFun,18,staticState));
		}
		public Flowable BindPattern5Literal(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe=cframe.addBinding(new Binding(PatternSymbols.m137890,(Flowable)(exp)));
			return cframe;
		}
		public Flowable MatchPattern5String(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp) is StringAtom) {
				return MatchPattern5Chars(((StringAtom)exp).toCharList(), cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPattern5Chars(Compound exp, Frame cframe, Environment env, Globals globals) {
			return (SplitPattern5Prefix(exp, exp, cframe, env, globals));
		}
		/// <summary>
		/// Same last-separator split as SplitPattern6Prefix. Label 17 is the promise that resumes
		/// the scan one cell past a tried separator.
		/// </summary>
		public Flowable SplitPattern5Prefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame cframe2=cframe;
			Flowable city3=null;
			SegmentAtom _cf=new SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Binding(PatternSymbols.z1137809,(Flowable)_cf));
			while(exp != (Compound.nil)) {
				bool bool2=(object)(city3=MatchPattern5Separator(exp, cframe, env, globals)) == (object)KStream.theEmptyStream;
				if(!bool2) {
					Flowable city=city3;
					RewriteClosure recFun=this;
					Object[] staticState=new Object[]{exp,iseg,cframe2,env,globals};
					// The promise state keeps the separator cell in state[0], the prefix start in
					// state[1], and the frame without the prefix binding in state[2].
					return city.interleave(new GenericPromise(recFun,17,staticState));
				}
				exp=exp.cdr;
				_cf.setEnd(exp);
			}
			return MatchPattern5Separator(exp, cframe, env, globals);
		}
		public Flowable MatchPattern5Separator(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!((exp == (Compound.nil)) || (!(exp.car.equalp(SyntaxConstants.m137794))))) {
				exp=exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return (MatchPattern5Suffix(exp, exp, cframe, env, globals));
		}
		/// <summary>
		/// Suffix scan for pattern 5. When a check yields several frames, label 16 resumes the scan
		/// from each one.
		/// </summary>
		public Flowable MatchPattern5Suffix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable city1=null;
			Frame cframe2=cframe;
			SegmentAtom _cfbis=new SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Binding(PatternSymbols.z1137799,(Flowable)_cfbis));
			while(exp != (Compound.nil)) {
				bool bool3=(object)(city1=CheckPattern5SuffixChar(exp.car, cframe2, env, globals)) == (object)KStream.theEmptyStream;
				if(!bool3) {
					exp=exp.cdr;
					bool3=!city1.isSingletonStream();
					if(!bool3) {
						cframe2=(Frame)city1.getHead();
					} else {
						Flowable city=city1;
						RewriteClosure recFun=this;
						Object[] staticState=new Object[]{exp,iseg,env,globals};
						return city.flatmap(new GenericInternalFunction(recFun,16,staticState));
					}
				} else {
					// A separator inside the suffix: exp is not nil here, so the match fails.
					return EndPattern5Suffix(exp, cframe, env, globals);
				}
				_cfbis.setEnd(exp);
			}
			return EndPattern5Suffix(exp, cframe, env, globals);
		}
		public Flowable CheckPattern5SuffixChar(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(!(IsPattern5Separator(exp, cframe, env, globals) == (KStream.theEmptyStream))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable EndPattern5Suffix(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp == (Compound.nil)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable IsPattern5Separator(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp.equalp(SyntaxConstants.m137794))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Rewrite for pattern 4. The matched wrapper is kept: the result is z1137863 applied to
		/// z1137899(m137824, m137814(v)) and then the trailing arguments, where v is the value of
		/// z1137785. m137824 is not defined here; it is the first argument of z1137899, bound by
		/// MatchPattern4WrapperArgs and visible through the adjoined frame.
		/// </summary>
		public Flowable RewritePattern4(Environment env, Globals globals) {
			env.setVariable(PatternSymbols.z1137783,env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend(Compound.nil),null, globals)).forceAllSolutions();
			env.setVariable(PatternSymbols.m137784,env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137799).crossAppend(Compound.nil),null, globals)).forceAllSolutions();
			// The value found inside the wrapper, m137824, goes unchanged into the fifth position
			// of z1137833.
			env.setVariable(PatternSymbols.z1137785,env.lookupVariable(PatternSymbols.z1137833).apply(env.lookupVariable(PatternSymbols.z1137783).crossCons(env.lookupVariable(PatternSymbols.m137784).crossCons(env.lookupVariable(PatternSymbols.m137834).crossCons(((Sexp)Globals.TRUE).crossCons(env.lookupVariable(PatternSymbols.m137824).crossCons(Compound.nil))))),null, globals)).forceAllSolutions();
			return env.lookupVariable(PatternSymbols.z1137863).apply(env.lookupVariable(PatternSymbols.z1137899).apply(env.lookupVariable(PatternSymbols.m137824).crossCons(env.lookupVariable(PatternSymbols.m137814).apply(env.lookupVariable(PatternSymbols.z1137785).crossCons(Compound.nil),null, globals).crossCons(Compound.nil)),null, globals).crossCons(env.lookupVariable(PatternSymbols.z1137819).crossAppend(Compound.nil)),null, globals);
		}
		/// <summary>
		/// Pattern 4 matches z1137863 applied to (z1137899 X (m137814 s)) and any further
		/// arguments, where X can be any value.
		/// </summary>
		public Flowable MatchPattern4(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=(WfeHelper.wfeFunctorCheckExpression(exp,PatternSymbols.z1137863))) != null) {
				return MatchPattern4Args(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPattern4Args(Compound exp, Frame cframe, Environment env, Globals globals) {
			if((exp != (Compound.nil))) {
				Flowable city=MatchPattern4Wrapper(exp.car, cframe, env, globals);
				RewriteClosure recFun=this;
				Object[] staticState=new Object[]{exp.cdr,env,globals};
				// Label 15 binds the trailing arguments to z1137819 for each frame.
				return city.flatmap(new GenericInternalFunction(recFun,15,staticState));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindPattern4Rest(Compound exp, Frame cframe, Environment env, Globals globals) {
			return (BindPattern4RestSegment(exp, exp, cframe, env, globals));
		}
		public Flowable BindPattern4RestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe=cframe.addBinding(new Binding(PatternSymbols.z1137819,(Flowable)(new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// The first argument must be a form headed by z1137899.
		/// </summary>
		public Flowable MatchPattern4Wrapper(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=(WfeHelper.wfeFunctorCheckExpression(exp,PatternSymbols.z1137899))) != null) {
				return MatchPattern4WrapperArgs(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// z1137899 must have exactly two arguments. The first, whatever it is, is bound to
		/// m137824, and the second must be the name form. For example, (z1137899 X) and (z1137899 X
		/// n extra) both fail.
		/// </summary>
		public Flowable MatchPattern4WrapperArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if((exp == (Compound.nil))) {
				return KStream.theEmptyStream;
			} else {
				cframe=cframe.addBinding(new Binding(PatternSymbols.m137824,(Flowable)(exp.car)));
				exp=exp.cdr;
			}
			// After the first argument has been consumed, the same "exactly one left" test as in
			// the name check applies.
			if(!((exp == (Compound.nil)) || (exp.cdr != (Compound.nil)))) {
				return MatchPattern4Name(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPattern4Name(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=(WfeHelper.wfeFunctorCheckExpression(exp,PatternSymbols.m137814))) != null) {
				return MatchPattern4NameArgs(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPattern4NameArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!((exp == (Compound.nil)) || (exp.cdr != (Compound.nil)))) {
				return MatchPattern4Literal(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPattern4Literal(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable nil_call_return=null;
			nil_call_return=(MatchPattern4String(exp, cframe, env, globals));
			Flowable city=nil_call_return;
			RewriteClosure recFun=this;
			Object[] staticState=new Object[]{exp,env,globals};
			// Label 14 adds m137890, bound to the unsplit literal, to each frame.
			return city.flatmap(new GenericInternalFunction(recFun,14,staticState));
		}
		public Flowable BindPattern4Literal(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe=cframe.addBinding(new Binding(PatternSymbols.m137890,(Flowable)(exp)));
			return cframe;
		}
		public Flowable MatchPattern4String(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp) is StringAtom) {
				return MatchPattern4Chars(((StringAtom)exp).toCharList(), cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPattern4Chars(Compound exp, Frame cframe, Environment env, Globals globals) {
			return (SplitPattern4Prefix(exp, exp, cframe, env, globals));
		}
		/// <summary>
		/// Last-separator split for pattern 4, resumed lazily by label 13.
		/// </summary>
		public Flowable SplitPattern4Prefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame cframe2=cframe;
			Flowable city3=null;
			SegmentAtom _cf=new SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Binding(PatternSymbols.z1137809,(Flowable)_cf));
			while(exp != (Compound.nil)) {
				bool bool2=(object)(city3=MatchPattern4Separator(exp, cframe, env, globals)) == (object)KStream.theEmptyStream;
				if(!bool2) {
					Flowable city=city3;
					RewriteClosure recFun=this;
					Object[] staticState=new Object[]{exp,iseg,cframe2,env,globals};
					return city.interleave(new GenericPromise(recFun,13,staticState));
				}
				exp=exp.cdr;
				_cf.setEnd(exp);
			}
			return MatchPattern4Separator(exp, cframe, env, globals);
		}
		public Flowable MatchPattern4Separator(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!((exp == (Compound.nil)) || (!(exp.car.equalp(SyntaxConstants.m137794))))) {
				exp=exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return (MatchPattern4Suffix(exp, exp, cframe, env, globals));
		}
		/// <summary>
		/// Suffix scan for pattern 4. Label 12 resumes it per frame when a check yields more than
		/// one.
		/// </summary>
		public Flowable MatchPattern4Suffix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable city1=null;
			Frame cframe2=cframe;
			SegmentAtom _cfbis=new SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Binding(PatternSymbols.z1137799,(Flowable)_cfbis));
			while(exp != (Compound.nil)) {
				bool bool3=(object)(city1=CheckPattern4SuffixChar(exp.car, cframe2, env, globals)) == (object)KStream.theEmptyStream;
				if(!bool3) {
					exp=exp.cdr;
					bool3=!city1.isSingletonStream();
					if(!bool3) {
						cframe2=(Frame)city1.getHead();
					} else {
						Flowable city=city1;
						RewriteClosure recFun=this;
						Object[] staticState=new Object[]{exp,iseg,env,globals};
						return city.flatmap(new GenericInternalFunction(recFun,12,staticState));
					}
				} else {
					return EndPattern4Suffix(exp, cframe, env, globals);
				}
				_cfbis.setEnd(exp);
			}
			return EndPattern4Suffix(exp, cframe, env, globals);
		}
		public Flowable CheckPattern4SuffixChar(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(!(IsPattern4Separator(exp, cframe, env, globals) == (KStream.theEmptyStream))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable EndPattern4Suffix(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp == (Compound.nil)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable IsPattern4Separator(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp.equalp(SyntaxConstants.m137794))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Rewrite for pattern 3. It is the same as RewritePattern4, but the rebuilt form is headed
		/// by m137822, matching the head that pattern 3 requires.
		/// </summary>
		public Flowable RewritePattern3(Environment env, Globals globals) {
			env.setVariable(PatternSymbols.z1137783,env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend(Compound.nil),null, globals)).forceAllSolutions();
			env.setVariable(PatternSymbols.m137784,env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137799).crossAppend(Compound.nil),null, globals)).forceAllSolutions();
			env.setVariable(PatternSymbols.z1137785,env.lookupVariable(PatternSymbols.z1137833).apply(env.lookupVariable(PatternSymbols.z1137783).crossCons(env.lookupVariable(PatternSymbols.m137784).crossCons(env.lookupVariable(PatternSymbols.m137834).crossCons(((Sexp)Globals.TRUE).crossCons(env.lookupVariable(PatternSymbols.m137824).crossCons(Compound.nil))))),null, globals)).forceAllSolutions();
			return env.lookupVariable(PatternSymbols.m137822).apply(env.lookupVariable(PatternSymbols.z1137899).apply(env.lookupVariable(PatternSymbols.m137824).crossCons(env.lookupVariable(PatternSymbols.m137814).apply(env.lookupVariable(PatternSymbols.z1137785).crossCons(Compound.nil),null, globals).crossCons(Compound.nil)),null, globals).crossCons(env.lookupVariable(PatternSymbols.z1137819).crossAppend(Compound.nil)),null, globals);
		}
		/// <summary>
		/// Pattern 3 matches m137822 applied to (z1137899 X (m137814 s)) and any further arguments.
		/// </summary>
		public Flowable MatchPattern3(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=(WfeHelper.wfeFunctorCheckExpression(exp,PatternSymbols.m137822))) != null) {
				return MatchPattern3Args(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPattern3Args(Compound exp, Frame cframe, Environment env, Globals globals) {
			if((exp != (Compound.nil))) {
				Flowable city=MatchPattern3Wrapper(exp.car, cframe, env, globals);
				RewriteClosure recFun=this;
				Object[] staticState=new Object[]{exp.cdr,env,globals};
				// Label 11 binds the trailing arguments to z1137819.
				return city.flatmap(new GenericInternalFunction(recFun,11,staticState));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindPattern3Rest(Compound exp, Frame cframe, Environment env, Globals globals) {
			return (BindPattern3RestSegment(exp, exp, cframe, env, globals));
		}
		public Flowable BindPattern3RestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe=cframe.addBinding(new Binding(PatternSymbols.z1137819,(Flowable)(new SegmentAtom(exp, Compound.nil))));
		}
		public Flowable MatchPattern3Wrapper(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=(WfeHelper.wfeFunctorCheckExpression(exp,PatternSymbols.z1137899))) != null) {
				return MatchPattern3WrapperArgs(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same two-argument rule as MatchPattern4WrapperArgs: X is bound to m137824, and then
		/// exactly one name form must follow.
		/// </summary>
		public Flowable MatchPattern3WrapperArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if((exp == (Compound.nil))) {
				return KStream.theEmptyStream;
			} else {
				cframe=cframe.addBinding(new Binding(PatternSymbols.m137824,(Flowable)(exp.car)));
				exp=exp.cdr;
			}
			if(!((exp == (Compound.nil)) || (exp.cdr != (Compound.nil)))) {
				return MatchPattern3Name(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPattern3Name(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=(WfeHelper.wfeFunctorCheckExpression(exp,PatternSymbols.m137814))) != null) {
				return MatchPattern3NameArgs(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPattern3NameArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!((exp == (Compound.nil)) || (exp.cdr != (Compound.nil)))) {
				return MatchPattern3Literal(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPattern3Literal(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable nil_call_return=null;
			nil_call_return=(MatchPattern3String(exp, cframe, env, globals));
			Flowable city=nil_call_return;
			RewriteClosure recFun=this;
			Object[] staticState=new Object[]{exp,env,globals};
			// Label 10 adds the m137890 binding to each frame.
			return city.flatmap(new GenericInternalFunction(recFun,10,staticState));
		}
		public Flowable BindPattern3Literal(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe=cframe.addBinding(new Binding(PatternSymbols.m137890,(Flowable)(exp)));
			return cframe;
		}
		public Flowable MatchPattern3String(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp) is StringAtom) {
				return MatchPattern3Chars(((StringAtom)exp).toCharList(), cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPattern3Chars(Compound exp, Frame cframe, Environment env, Globals globals) {
			return (SplitPattern3Prefix(exp, exp, cframe, env, globals));
		}
		/// <summary>
		/// Last-separator split for pattern 3. Label 9 is its resume promise.
		/// </summary>
		public Flowable SplitPattern3Prefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame cframe2=cframe;
			Flowable city3=null;
			SegmentAtom _cf=new SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Binding(PatternSymbols.z1137809,(Flowable)_cf));
			while(exp != (Compound.nil)) {
				bool bool2=(object)(city3=MatchPattern3Separator(exp, cframe, env, globals)) == (object)KStream.theEmptyStream;
				if(!bool2) {
					Flowable city=city3;
					RewriteClosure recFun=this;
					Object[] staticState=new Object[]{exp,iseg,cframe2,env,globals};
					return city.interleave(new GenericPromise(recFun,9,staticState));
				}
				exp=exp.cdr;
				_cf.setEnd(exp);
			}
			return MatchPattern3Separator(exp, cframe, env, globals);
		}
		public Flowable MatchPattern3Separator(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!((exp == (Compound.nil)) || (!(exp.car.equalp(SyntaxConstants.m137794))))) {
				exp=exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return (MatchPattern3Suffix(exp, exp, cframe, env, globals));
		}
		/// <summary>
		/// Suffix scan for pattern 3, continued through label 8 when a check yields several frames.
		/// </summary>
		public Flowable MatchPattern3Suffix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable city1=null;
			Frame cframe2=cframe;
			SegmentAtom _cfbis=new SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Binding(PatternSymbols.z1137799,(Flowable)_cfbis));
			while(exp != (Compound.nil)) {
				bool bool3=(object)(city1=CheckPattern3SuffixChar(exp.car, cframe2, env, globals)) == (object)KStream.theEmptyStream;
				if(!bool3) {
					exp=exp.cdr;
					bool3=!city1.isSingletonStream();
					if(!bool3) {
						cframe2=(Frame)city1.getHead();
					} else {
						Flowable city=city1;
						RewriteClosure recFun=this;
						Object[] staticState=new Object[]{exp,iseg,env,globals};
						return city.flatmap(new GenericInternalFunction(recFun,8,staticState));
					}
				} else {
					return EndPattern3Suffix(exp, cframe, env, globals);
				}
				_cfbis.setEnd(exp);
			}
			return EndPattern3Suffix(exp, cframe, env, globals);
		}
		public Flowable CheckPattern3SuffixChar(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(!(IsPattern3Separator(exp, cframe, env, globals) == (KStream.theEmptyStream))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable EndPattern3Suffix(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp == (Compound.nil)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable IsPattern3Separator(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp.equalp(SyntaxConstants.m137794))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Rewrite for pattern 2. m137824 is defined from ResolvePattern2Value, and the fifth
		/// argument of z1137833 is z1137835 applied to m137824 rather than m137824 itself. The
		/// result is z1137863 applied to z1137817(m137814(v)) and then the trailing arguments,
		/// where v is the value of z1137785.
		/// </summary>
		public Flowable RewritePattern2(Environment env, Globals globals) {
			((Sexp)env.defineVariable(PatternSymbols.m137824,ResolvePattern2Value(env, globals))).forceAllSolutions();
			env.setVariable(PatternSymbols.z1137783,env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend(Compound.nil),null, globals)).forceAllSolutions();
			env.setVariable(PatternSymbols.m137784,env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137799).crossAppend(Compound.nil),null, globals)).forceAllSolutions();
			env.setVariable(PatternSymbols.z1137785,env.lookupVariable(PatternSymbols.z1137833).apply(env.lookupVariable(PatternSymbols.z1137783).crossCons(env.lookupVariable(PatternSymbols.m137784).crossCons(env.lookupVariable(PatternSymbols.m137834).crossCons(((Sexp)Globals.TRUE).crossCons(env.lookupVariable(PatternSymbols.z1137835).apply(env.lookupVariable(PatternSymbols.m137824).crossCons(Compound.nil),null, globals).crossCons(Compound.nil))))),null, globals)).forceAllSolutions();
			return env.lookupVariable(PatternSymbols.z1137863).apply(env.lookupVariable(PatternSymbols.z1137817).apply(env.lookupVariable(PatternSymbols.m137814).apply(env.lookupVariable(PatternSymbols.z1137785).crossCons(Compound.nil),null, globals).crossCons(Compound.nil),null, globals).crossCons(env.lookupVariable(PatternSymbols.z1137819).crossAppend(Compound.nil)),null, globals);
		}
		/// <summary>
		/// z1137827 is not bound by any pattern 2 matcher, so it is looked up in the closure's
		/// environment. If its value is a SegmentAtom with at least one item, the first item is
		/// returned. An empty segment, or any value that is not a segment, is returned whole.
		/// Example: a segment of a b gives a, and a plain symbol gives the symbol itself.
		/// </summary>
		public Flowable ResolvePattern2Value(Environment env, Globals globals) {
			Sexp inif=env.lookupVariable(PatternSymbols.z1137827).getHead();
			Flowable nil_call_return=null;
			Frame cframe=PairFrame.nil;
			if(!((nil_call_return=MatchPattern2Segment(inif, cframe, env, globals)) == (KStream.theEmptyStream))) {
				// env here is a local parameter, so the adjoined bindings serve only this lookup
				// and do not reach RewritePattern2's environment.
				env=env.adjoin((Frame)nil_call_return.getHead());
				// z1137829 holds the first segment item, bound by MatchPattern2SegmentItems.
				return env.lookupVariable(PatternSymbols.z1137829);
			} else {
				nil_call_return=(Frame)PairFrame.nil;
				env=env.adjoin((Frame)nil_call_return.getHead());
				return env.lookupVariable(PatternSymbols.z1137827);
			}
		}
		/// <summary>
		/// Only a SegmentAtom qualifies. segmentValue gives its items as a list.
		/// </summary>
		public Flowable MatchPattern2Segment(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp) is SegmentAtom) {
				return MatchPattern2SegmentItems(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first item goes to z1137829 and the rest to m137764 as a segment. An empty segment
		/// fails, which sends ResolvePattern2Value to its fallback.
		/// </summary>
		public Flowable MatchPattern2SegmentItems(Compound exp, Frame cframe, Environment env, Globals globals) {
			if((exp != (Compound.nil))) {
				cframe=cframe.addBinding(new Binding(PatternSymbols.z1137829,(Flowable)(exp.car)));
				exp=exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return (BindPattern2SegmentRest(exp, exp, cframe, env, globals));
		}
		public Flowable BindPattern2SegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe=cframe.addBinding(new Binding(PatternSymbols.m137764,(Flowable)(new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// Pattern 2 matches z1137863 applied to (z1137817 (m137814 s)) and any further arguments.
		/// Unlike patterns 3 to 6, it does not bind m137890.
		/// </summary>
		public Flowable MatchPattern2(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=(WfeHelper.wfeFunctorCheckExpression(exp,PatternSymbols.z1137863))) != null) {
				return MatchPattern2Args(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPattern2Args(Compound exp, Frame cframe, Environment env, Globals globals) {
			if((exp != (Compound.nil))) {
				Flowable city=MatchPattern2Wrapper(exp.car, cframe, env, globals);
				RewriteClosure recFun=this;
				Object[] staticState=new Object[]{exp.cdr,env,globals};
				// Label 7 binds the trailing arguments to z1137819.
				return city.flatmap(new GenericInternalFunction(recFun,7,staticState));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindPattern2Rest(Compound exp, Frame cframe, Environment env, Globals globals) {
			return (BindPattern2RestSegment(exp, exp, cframe, env, globals));
		}
		public Flowable BindPattern2RestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe=cframe.addBinding(new Binding(PatternSymbols.z1137819,(Flowable)(new SegmentAtom(exp, Compound.nil))));
		}
		public Flowable MatchPattern2Wrapper(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=(WfeHelper.wfeFunctorCheckExpression(exp,PatternSymbols.z1137817))) != null) {
				return MatchPattern2WrapperArgs(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// z1137817 must have exactly one argument, the name form.
		/// </summary>
		public Flowable MatchPattern2WrapperArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!((exp == (Compound.nil)) || (exp.cdr != (Compound.nil)))) {
				return MatchPattern2Name(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPattern2Name(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=(WfeHelper.wfeFunctorCheckExpression(exp,PatternSymbols.m137814))) != null) {
				return MatchPattern2NameArgs(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Goes straight to the string check, without the m137890 binding step that patterns 3 to 6
		/// insert here.
		/// </summary>
		public Flowable MatchPattern2NameArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!((exp == (Compound.nil)) || (exp.cdr != (Compound.nil)))) {
				return MatchPattern2String(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPattern2String(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp) is StringAtom) {
				return MatchPattern2Chars(((StringAtom)exp).toCharList(), cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPattern2Chars(Compound exp, Frame cframe, Environment env, Globals globals) {
			return (SplitPattern2Prefix(exp, exp, cframe, env, globals));
		}
		/// <summary>
		/// Last-separator split for pattern 2, resumed by label 6.
		/// </summary>
		public Flowable SplitPattern2Prefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame cframe2=cframe;
			Flowable city3=null;
			SegmentAtom _cf=new SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Binding(PatternSymbols.z1137809,(Flowable)_cf));
			while(exp != (Compound.nil)) {
				bool bool2=(object)(city3=MatchPattern2Separator(exp, cframe, env, globals)) == (object)KStream.theEmptyStream;
				if(!bool2) {
					Flowable city=city3;
					RewriteClosure recFun=this;
					Object[] staticState=new Object[]{exp,iseg,cframe2,env,globals};
					return city.interleave(new GenericPromise(recFun,6,staticState));
				}
				exp=exp.cdr;
				_cf.setEnd(exp);
			}
			return MatchPattern2Separator(exp, cframe, env, globals);
		}
		public Flowable MatchPattern2Separator(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!((exp == (Compound.nil)) || (!(exp.car.equalp(SyntaxConstants.m137794))))) {
				exp=exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return (MatchPattern2Suffix(exp, exp, cframe, env, globals));
		}
		/// <summary>
		/// Suffix scan for pattern 2, continued by label 5 when a check yields several frames.
		/// </summary>
		public Flowable MatchPattern2Suffix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable city1=null;
			Frame cframe2=cframe;
			SegmentAtom _cfbis=new SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Binding(PatternSymbols.z1137799,(Flowable)_cfbis));
			while(exp != (Compound.nil)) {
				bool bool3=(object)(city1=CheckPattern2SuffixChar(exp.car, cframe2, env, globals)) == (object)KStream.theEmptyStream;
				if(!bool3) {
					exp=exp.cdr;
					bool3=!city1.isSingletonStream();
					if(!bool3) {
						cframe2=(Frame)city1.getHead();
					} else {
						Flowable city=city1;
						RewriteClosure recFun=this;
						Object[] staticState=new Object[]{exp,iseg,env,globals};
						return city.flatmap(new GenericInternalFunction(recFun,5,staticState));
					}
				} else {
					return EndPattern2Suffix(exp, cframe, env, globals);
				}
				_cfbis.setEnd(exp);
			}
			return EndPattern2Suffix(exp, cframe, env, globals);
		}
		public Flowable CheckPattern2SuffixChar(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(!(IsPattern2Separator(exp, cframe, env, globals) == (KStream.theEmptyStream))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable EndPattern2Suffix(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp == (Compound.nil)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable IsPattern2Separator(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp.equalp(SyntaxConstants.m137794))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Rewrite for pattern 1. It is the same as RewritePattern2, including z1137835 around
		/// m137824 in the fifth position, but the rebuilt form is headed by m137822.
		/// </summary>
		public Flowable RewritePattern1(Environment env, Globals globals) {
			((Sexp)env.defineVariable(PatternSymbols.m137824,ResolvePattern1Value(env, globals))).forceAllSolutions();
			env.setVariable(PatternSymbols.z1137783,env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend(Compound.nil),null, globals)).forceAllSolutions();
			env.setVariable(PatternSymbols.m137784,env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137799).crossAppend(Compound.nil),null, globals)).forceAllSolutions();
			env.setVariable(PatternSymbols.z1137785,env.lookupVariable(PatternSymbols.z1137833).apply(env.lookupVariable(PatternSymbols.z1137783).crossCons(env.lookupVariable(PatternSymbols.m137784).crossCons(env.lookupVariable(PatternSymbols.m137834).crossCons(((Sexp)Globals.TRUE).crossCons(env.lookupVariable(PatternSymbols.z1137835).apply(env.lookupVariable(PatternSymbols.m137824).crossCons(Compound.nil),null, globals).crossCons(Compound.nil))))),null, globals)).forceAllSolutions();
			return env.lookupVariable(PatternSymbols.m137822).apply(env.lookupVariable(PatternSymbols.z1137817).apply(env.lookupVariable(PatternSymbols.m137814).apply(env.lookupVariable(PatternSymbols.z1137785).crossCons(Compound.nil),null, globals).crossCons(Compound.nil),null, globals).crossCons(env.lookupVariable(PatternSymbols.z1137819).crossAppend(Compound.nil)),null, globals);
		}
		/// <summary>
		/// Same rule as ResolvePattern2Value: the first item of a non-empty segment in z1137827,
		/// otherwise z1137827's whole value.
		/// </summary>
		public Flowable ResolvePattern1Value(Environment env, Globals globals) {
			Sexp inif=env.lookupVariable(PatternSymbols.z1137827).getHead();
			Flowable nil_call_return=null;
			Frame cframe=PairFrame.nil;
			if(!((nil_call_return=MatchPattern1Segment(inif, cframe, env, globals)) == (KStream.theEmptyStream))) {
				// The adjoined environment is local to this method and only serves the z1137829
				// lookup.
				env=env.adjoin((Frame)nil_call_return.getHead());
				return env.lookupVariable(PatternSymbols.z1137829);
			} else {
				nil_call_return=(Frame)PairFrame.nil;
				env=env.adjoin((Frame)nil_call_return.getHead());
				return env.lookupVariable(PatternSymbols.z1137827);
			}
		}
		public Flowable MatchPattern1Segment(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp) is SegmentAtom) {
				return MatchPattern1SegmentItems(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires at least one item. The first item is bound to z1137829, and the rest goes to
		/// m137764.
		/// </summary>
		public Flowable MatchPattern1SegmentItems(Compound exp, Frame cframe, Environment env, Globals globals) {
			if((exp != (Compound.nil))) {
				cframe=cframe.addBinding(new Binding(PatternSymbols.z1137829,(Flowable)(exp.car)));
				exp=exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return (BindPattern1SegmentRest(exp, exp, cframe, env, globals));
		}
		public Flowable BindPattern1SegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe=cframe.addBinding(new Binding(PatternSymbols.m137764,(Flowable)(new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// Pattern 1 matches m137822 applied to (z1137817 (m137814 s)) and any further arguments.
		/// </summary>
		public Flowable MatchPattern1(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=(WfeHelper.wfeFunctorCheckExpression(exp,PatternSymbols.m137822))) != null) {
				return MatchPattern1Args(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPattern1Args(Compound exp, Frame cframe, Environment env, Globals globals) {
			if((exp != (Compound.nil))) {
				Flowable city=MatchPattern1Wrapper(exp.car, cframe, env, globals);
				RewriteClosure recFun=this;
				Object[] staticState=new Object[]{exp.cdr,env,globals};
				// Label 4 binds the trailing arguments to z1137819.
				return city.flatmap(new GenericInternalFunction(recFun,4,staticState));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindPattern1Rest(Compound exp, Frame cframe, Environment env, Globals globals) {
			return (BindPattern1RestSegment(exp, exp, cframe, env, globals));
		}
		public Flowable BindPattern1RestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe=cframe.addBinding(new Binding(PatternSymbols.z1137819,(Flowable)(new SegmentAtom(exp, Compound.nil))));
		}
		public Flowable MatchPattern1Wrapper(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=(WfeHelper.wfeFunctorCheckExpression(exp,PatternSymbols.z1137817))) != null) {
				return MatchPattern1WrapperArgs(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// z1137817 must wrap exactly one name form.
		/// </summary>
		public Flowable MatchPattern1WrapperArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!((exp == (Compound.nil)) || (exp.cdr != (Compound.nil)))) {
				return MatchPattern1Name(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPattern1Name(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=(WfeHelper.wfeFunctorCheckExpression(exp,PatternSymbols.m137814))) != null) {
				return MatchPattern1NameArgs(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPattern1NameArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			// m137814 must wrap exactly one value, which must be a string literal.
			if(!((exp == (Compound.nil)) || (exp.cdr != (Compound.nil)))) {
				return MatchPattern1String(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPattern1String(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp) is StringAtom) {
				return MatchPattern1Chars(((StringAtom)exp).toCharList(), cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPattern1Chars(Compound exp, Frame cframe, Environment env, Globals globals) {
			return (SplitPattern1Prefix(exp, exp, cframe, env, globals));
		}
		/// <summary>
		/// Trace for the characters a S b, with S the separator. Position 0 holds a, which fails
		/// the separator test, so the prefix grows to a. At position 1, S is followed by the suffix
		/// b with no separator, so it succeeds with prefix a and suffix b. The promise (label 3)
		/// resumes at position 2, finds no later separator, and adds nothing.
		/// </summary>
		public Flowable SplitPattern1Prefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame cframe2=cframe;
			Flowable city3=null;
			SegmentAtom _cf=new SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Binding(PatternSymbols.z1137809,(Flowable)_cf));
			while(exp != (Compound.nil)) {
				bool bool2=(object)(city3=MatchPattern1Separator(exp, cframe, env, globals)) == (object)KStream.theEmptyStream;
				if(!bool2) {
					Flowable city=city3;
					RewriteClosure recFun=this;
					Object[] staticState=new Object[]{exp,iseg,cframe2,env,globals};
					return city.interleave(new GenericPromise(recFun,3,staticState));
				}
				exp=exp.cdr;
				_cf.setEnd(exp);
			}
			return MatchPattern1Separator(exp, cframe, env, globals);
		}
		public Flowable MatchPattern1Separator(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(!((exp == (Compound.nil)) || (!(exp.car.equalp(SyntaxConstants.m137794))))) {
				exp=exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return (MatchPattern1Suffix(exp, exp, cframe, env, globals));
		}
		/// <summary>
		/// Suffix scan for pattern 1, continued by label 2 when a check yields several frames.
		/// </summary>
		public Flowable MatchPattern1Suffix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable city1=null;
			Frame cframe2=cframe;
			SegmentAtom _cfbis=new SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Binding(PatternSymbols.z1137799,(Flowable)_cfbis));
			while(exp != (Compound.nil)) {
				bool bool3=(object)(city1=CheckPattern1SuffixChar(exp.car, cframe2, env, globals)) == (object)KStream.theEmptyStream;
				if(!bool3) {
					exp=exp.cdr;
					bool3=!city1.isSingletonStream();
					if(!bool3) {
						cframe2=(Frame)city1.getHead();
					} else {
						Flowable city=city1;
						RewriteClosure recFun=this;
						Object[] staticState=new Object[]{exp,iseg,env,globals};
						return city.flatmap(new GenericInternalFunction(recFun,2,staticState));
					}
				} else {
					return EndPattern1Suffix(exp, cframe, env, globals);
				}
				_cfbis.setEnd(exp);
			}
			return EndPattern1Suffix(exp, cframe, env, globals);
		}
		public Flowable CheckPattern1SuffixChar(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(!(IsPattern1Separator(exp, cframe, env, globals) == (KStream.theEmptyStream))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable EndPattern1Suffix(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp == (Compound.nil)) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable IsPattern1Separator(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(!(exp.equalp(SyntaxConstants.m137794))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Argument match for closure 1, which requires exactly one argument; zero or several fail.
		/// </summary>
		public Flowable MatchExpressionArgument(Compound exp, Environment env, Globals globals) {
			Frame cframe=PairFrame.nil;
			if(!((exp == (Compound.nil)) || (exp.cdr != (Compound.nil)))) {
				return MatchExpressionWithOriginal(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 0 adds m137772, bound to the whole original expression, to every frame from the
		/// structural match.
		/// </summary>
		public Flowable MatchExpressionWithOriginal(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable nil_call_return=null;
			nil_call_return=(MatchWellFormedExpression(exp, cframe, env, globals));
			Flowable city=nil_call_return;
			RewriteClosure recFun=this;
			Object[] staticState=new Object[]{exp,env,globals};
			return city.flatmap(new GenericInternalFunction(recFun,0,staticState));
		}
		public Flowable BindOriginalExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe=cframe.addBinding(new Binding(PatternSymbols.m137772,(Flowable)(exp)));
			return cframe;
		}
		/// <summary>
		/// wfeCheckExpression gives null for anything it does not accept, and an accepted value is
		/// used as a Compound.
		/// </summary>
		public Flowable MatchWellFormedExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=(WfeHelper.wfeCheckExpression(exp))) != null) {
				return MatchExpressionParts(((Compound)exp), cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The head of the form goes to z1137765, and the remaining elements, possibly none, go to
		/// m137764 as a segment. An empty compound fails.
		/// </summary>
		public Flowable MatchExpressionParts(Compound exp, Frame cframe, Environment env, Globals globals) {
			if((exp != (Compound.nil))) {
				cframe=cframe.addBinding(new Binding(PatternSymbols.z1137765,(Flowable)(exp.car)));
				exp=exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return (BindExpressionArguments(exp, exp, cframe, env, globals));
		}
		public Flowable BindExpressionArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe=cframe.addBinding(new Binding(PatternSymbols.m137764,(Flowable)(new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// Body of closure 1. m137760 is applied to a fresh closure 2 and to the argument segment
		/// m137764, passed as one value; closure 2 applies m137750 to its single argument. Its
		/// result is stored in z1137759. m137754 is then applied to the head z1137765 and
		/// env.optimize(), and that result is applied in turn to the items of z1137759. The final
		/// value goes to z1137753.
		/// </summary>
		public Flowable TransformExpression(Environment env, Globals globals) {
			((Sexp)env.defineVariable(PatternSymbols.z1137759,env.lookupVariable(PatternSymbols.m137760).apply(new RewriteClosure(2, env, globals).crossCons(env.lookupVariable(PatternSymbols.m137764).crossCons(Compound.nil)),null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(PatternSymbols.z1137753,env.lookupVariable(PatternSymbols.m137754).apply(env.lookupVariable(PatternSymbols.z1137765).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)),null, globals).apply(env.lookupVariable(PatternSymbols.z1137759).crossAppend(Compound.nil),null, globals))).forceAllSolutions();
			// Reads back the value just defined.
			return env.lookupVariable(PatternSymbols.z1137753);
		}
		/// <summary>
		/// Argument match for closure 2: exactly one argument, bound to z1137755.
		/// </summary>
		public Flowable MatchMapArgument(Compound exp, Environment env, Globals globals) {
			Frame cframe=PairFrame.nil;
			if(!((exp == (Compound.nil)) || (exp.cdr != (Compound.nil)))) {
				cframe=cframe.addBinding(new Binding(PatternSymbols.z1137755,(Flowable)(exp.car)));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of closure 2: m137750 applied to the single argument. TransformExpression passes
		/// this closure to m137760.
		/// </summary>
		public Flowable ApplyMapFunction(Environment env, Globals globals) {
			return env.lookupVariable(PatternSymbols.m137750).apply(env.lookupVariable(PatternSymbols.z1137755).crossCons(Compound.nil),null, globals);
		}
		/// <summary>
		/// Argument match for closure 0. It uses the same single-argument rule and the same
		/// z1137755 binding as closure 2, but a different body runs.
		/// </summary>
		public Flowable MatchOptimizeArgument(Compound exp, Environment env, Globals globals) {
			Frame cframe=PairFrame.nil;
			if(!((exp == (Compound.nil)) || (exp.cdr != (Compound.nil)))) {
				cframe=cframe.addBinding(new Binding(PatternSymbols.z1137755,(Flowable)(exp.car)));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of closure 0. m137754 is applied to the argument and env.optimize(), without the
		/// second application that TransformExpression performs on its result.
		/// </summary>
		public Flowable OptimizeValue(Environment env, Globals globals) {
			((Sexp)env.defineVariable(PatternSymbols.z1137753,env.lookupVariable(PatternSymbols.m137754).apply(env.lookupVariable(PatternSymbols.z1137755).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)),null, globals))).forceAllSolutions();
			return env.lookupVariable(PatternSymbols.z1137753);
		}
		/// <summary>
		/// Continuation dispatcher. Each GenericInternalFunction or GenericPromise created in this
		/// class carries a label and a state array. call receives that label, the array and, for
		/// flatmap continuations, the current element as arg. Each case casts state entries by
		/// position, so the array built where the label is created must keep the same order.
		/// Pattern 6 uses labels 27 to 24, the condition uses 23 to 20, and patterns 5 to 1 use 19
		/// to 2; closure 1 uses labels 1 and 0. Any other label leaves re null.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg) {
			Flowable re = null;
			switch(label) {
				// Rest-binding labels (27, 19, 15, 11, 7, 4) get the frame in arg and the trailing
				// argument list in state[0].
				case 27:
					re=BindPattern6Rest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// Literal labels (26, 18, 14, 10) take the literal from state[0] and bind it to
				// m137890 in the frame given by arg.
				case 26:
					re=BindPattern6Literal((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// Promise labels (25, 17, 13, 9, 6, 3) do not read arg. They resume the prefix
				// scan at the cdr of state[0], the separator cell just tried, and use the frame
				// saved in state[2], which has no prefix binding.
				case 25:
					re=SplitPattern6Prefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				// Suffix labels (24, 16, 12, 8, 5, 2) continue with the frame in arg at state[0],
				// which already points past the checked character. The suffix start stays in
				// state[1].
				case 24:
					re=MatchPattern6Suffix((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				// Condition labels take the value to test in arg and only env and globals from
				// state.
				case 23:
					re=FirstConditionOr((Sexp)arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 22:
					re=FirstConditionFallback((Sexp)arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 21:
					re=SecondConditionOr((Sexp)arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 20:
					re=SecondConditionFallback((Sexp)arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 19:
					re=BindPattern5Rest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 18:
					re=BindPattern5Literal((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 17:
					re=SplitPattern5Prefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 16:
					re=MatchPattern5Suffix((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 15:
					re=BindPattern4Rest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 14:
					re=BindPattern4Literal((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 13:
					re=SplitPattern4Prefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 12:
					re=MatchPattern4Suffix((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 11:
					re=BindPattern3Rest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 10:
					re=BindPattern3Literal((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 9:
					re=SplitPattern3Prefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 8:
					re=MatchPattern3Suffix((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 7:
					re=BindPattern2Rest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 6:
					re=SplitPattern2Prefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 5:
					re=MatchPattern2Suffix((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 4:
					re=BindPattern1Rest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 3:
					re=SplitPattern1Prefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 2:
					re=MatchPattern1Suffix((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				// Label 1 adjoins each frame to the closure's own env field rather than an
				// environment from state, and then runs TransformExpression. The adjoined
				// environment is passed through the static InternalFunction.addjoinresult on its
				// way.
				case 1:
					InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
					re=TransformExpression(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				// Label 0 runs for each frame from MatchWellFormedExpression and adds the m137772
				// binding.
				case 0:
					re=BindOriginalExpression((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			return re;
		}
		/// <summary>
		/// Selects the body apply runs: 0, 1, 2 or 3. getcopy carries it over.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// Only the id and the environment are kept. globals is not stored, and apply receives it
		/// as a parameter on every call.
		/// </summary>
		public RewriteClosure(int cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}
		/// <summary>
		/// Matches args for the chosen closure and, if the match succeeded, runs the body on the
		/// first frame adjoined to the closure's environment. exp decides both how closure 1 uses
		/// its frames and what a failed match returns.
		/// </summary>
		public override Flowable apply (Compound args, Flowable exp, Globals globals) {
			Flowable re=null;
			Flowable nil_call_return=null;
			switch(closureid) {
				case 2:
					nil_call_return=MatchMapArgument(args, env, globals);
					// theEmptyStream means the argument list did not fit. The body is skipped, and
					// the block after the switch decides the result.
					if((nil_call_return != KStream.theEmptyStream)) {
						re=ApplyMapFunction(env.adjoin((Frame)nil_call_return.getHead()), globals);
					}
					break;
				case 3:
					nil_call_return=MatchRewriteArguments(args, env, globals);
					if((nil_call_return != KStream.theEmptyStream)) {
						re=InitializeRewrite(env.adjoin((Frame)nil_call_return.getHead()), globals);
					}
					break;
				case 1:
					nil_call_return=MatchExpressionArgument(args, env, globals);
					if((nil_call_return != KStream.theEmptyStream)) {
						// For any exp other than z1137777, only the first frame is used. With
						// z1137777, the body runs through label 1 once for every frame the matcher
						// yields, as a lazily mapped stream.
						if((exp != PatternSymbols.z1137777)) {
							re=TransformExpression(env.adjoin((Frame)nil_call_return.getHead()), globals);
						} else {
							Flowable city=nil_call_return;
							RewriteClosure recFun=this;
							Object[] staticState=new Object[]{globals};
							re=city.flatmap(new GenericInternalFunction(recFun,1,staticState));
						}
					}
					break;
				case 0:
					nil_call_return=MatchOptimizeArgument(args, env, globals);
					if((nil_call_return != KStream.theEmptyStream)) {
						re=OptimizeValue(env.adjoin((Frame)nil_call_return.getHead()), globals);
					}
					break;
			}
			// A failed match returns the empty stream when exp is z1137777, and returns exp itself
			// when it is a SymbolAtom. Anything else raises OutOfTheLanguageException carrying
			// exp. An unknown closureid leaves nil_call_return null, so this block is skipped and
			// apply returns null.
			if((nil_call_return == KStream.theEmptyStream)) {
				if((exp == PatternSymbols.z1137777)) {
					re=KStream.theEmptyStream;
				} else {
					if((exp) is SymbolAtom) {
						re=exp;
					} else {
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return re;
		}
		/// <summary>
		/// Makes a closure with the same id bound to another environment. Passing null for globals
		/// loses nothing, since the constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new RewriteClosure(closureid, env, null);
		}
	}
}
