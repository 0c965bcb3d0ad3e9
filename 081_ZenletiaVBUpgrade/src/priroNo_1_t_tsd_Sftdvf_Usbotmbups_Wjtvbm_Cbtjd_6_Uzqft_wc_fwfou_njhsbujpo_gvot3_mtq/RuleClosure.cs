/*
 * Binds call arguments by position into frames and runs rule bodies that define variables in the
 * environment, call looked-up functions and pick a branch by pattern matching.
 * KStream.theEmptyStream signals no match throughout, and a Frame signals success.
 * ResolveFirstSolution and DispatchRuleBody match the head of a bound value, adjoin the first
 * resulting frame to the environment, and either hand off to a branch or return the variable
 * unchanged. The string matcher chain runs from MatchSexp through MatchSegments,
 * SkipLeadingMarker2 and MatchSequence2 to MatchEnd2 over a character list, splitting it around
 * the marker constant.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot3_mtq
{
	public partial class RuleClosure : ClosureAtom
	{
		 /// <summary>
		 /// Binds the three arguments in order to x, y and mf; any other count yields the empty
		 /// stream, so a four-element list binds nothing.
		 /// </summary>
		 public  Flowable BindTripleArguments(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil; // The exit value
			
			if (exp.Length()==3)			
			{
				frame=frame.addBinding(new Binding(PatternSymbols._lit_x,((Sexp) exp.car)));
				exp=exp.cdr;
				frame=frame.addBinding(new Binding(PatternSymbols._lit_y,((Sexp) exp.car)));
				exp=exp.cdr;
				frame=frame.addBinding(new Binding(PatternSymbols._lit_mf,((Sexp) exp.car)));
				exp=exp.cdr;
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}
		/// <summary>
		/// Defines myx by applying what the_sexecuting derives from bt for execute_eval to three
		/// arguments: the cons call over x, the separator constant and y, then y, then what it
		/// derives from bt for execute_tail. forceAllSolutions completes the definition before
		/// ResolveFirstSolution reads myx.
		/// </summary>
		public  Flowable EvaluateSolutions(Environment env, Globals globals)
		{
			((Sexp) (env.defineVariable(PatternSymbols._lit_myx,MUtils.the_sexecuting(PatternSymbols._lit_execute_eval,env.lookupVariable(PatternSymbols._lit_bt)).apply(env.lookupVariable(PatternSymbols._lit_cons).apply(env.lookupVariable(PatternSymbols._lit_x).crossCons(((Sexp) SyntaxConstants._lit_separator).crossCons(env.lookupVariable(PatternSymbols._lit_y).crossCons(Compound.nil))),null,globals).crossCons(env.lookupVariable(PatternSymbols._lit_y).crossCons(MUtils.the_sexecuting(PatternSymbols._lit_execute_tail,env.lookupVariable(PatternSymbols._lit_bt)).crossCons(Compound.nil))),null,globals)))).forceAllSolutions();
			return ResolveFirstSolution(env,globals);
		}
		 public  Flowable ResolveFirstSolution(Environment env, Globals globals)
		{
			// Only the head of the myx stream is matched, and later solutions are not examined.
			Sexp x=((Sexp) env.lookupVariable(PatternSymbols._lit_myx).getHead());
			Flowable result=null;
			Frame pframe=PairFrame.nil;
			
			if ((result=MatchSexp(x,pframe,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame) result.getHead());
				// Evaluates the stringiterator segment with one marker appended, then applies cons
				// to that value and mf.
				return env.lookupVariable(PatternSymbols._lit_cons).apply(env.lookupVariable(PatternSymbols._lit_eval).apply(env.lookupVariable(PatternSymbols._lit_stringiterator).crossAppend(((Sexp) SyntaxConstants._lit_marker).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(PatternSymbols._lit_mf).crossCons(Compound.nil)),null,globals);
			}
			else
			{
				result=PairFrame.nil;
				env=env.adjoin((Frame) result.getHead());
				// Reached when the head of myx is not a string or has no successful marker split;
				// myx is returned as bound.
				return env.lookupVariable(PatternSymbols._lit_myx);
			}
		}
		 public  Flowable MatchSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only string atoms can match; any other value fails with the empty stream.
			if (exp is StringAtom)
			{
				return MatchCompound2(((StringAtom) exp).toCharList(),cframe,env,globals); // x is a StringAtom
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}
		 public  Flowable MatchCompound2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The list serves as both the segment start and the current position, so the first
			// segment begins empty.
			return MatchSegments(exp,exp,cframe,env,globals); // exp is a list;
		}
		 public  Flowable MatchSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame pframe=cframe;
			Flowable result=null;
			// The segment is bound once and then lengthened in place with setEnd, so the binding
			// reflects how far the scan has advanced.
			SegmentAtom segment=new SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Binding(PatternSymbols._lit_stringiterator,segment));
			
			while (exp!=Compound.nil)
			{
				// Each position is tried as the marker, and a failure moves one character on. For
				// a, b, marker, c the segment grows to a, then a b, before the marker is tried.
				if ((result=SkipLeadingMarker2(exp,cframe,env,globals))==KStream.theEmptyStream)
				{
					exp=exp.cdr;
					segment.setEnd(exp);
					continue;
				}
				else
				{
					// The found frames are interleaved with a promise that holds the current
					// position, the segment start and the frame without the stringiterator
					// binding. This lets further splits follow lazily after the first.
					return result.interleave(new GenericPromise(this,91,new object[]{exp,iseg,pframe,env,globals})); // disambiguity
				};
			};
			// This point is reached only with exp empty, where SkipLeadingMarker2 returns the
			// empty stream, so an empty list fails.
			return SkipLeadingMarker2(exp,cframe,env,globals);
		}
		 public  Flowable SkipLeadingMarker2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when exp is non-empty and its first element equals the marker; the
			// marker is dropped before the rest is matched.
			if (!(exp==Compound.nil || !((exp.car).equalp((Sexp) SyntaxConstants._lit_marker))))
			{
				exp=exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			};
			return MatchSequence2(exp,exp,cframe,env,globals);
		}
		 public  Flowable MatchSequence2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result=null;
			// Elements are matched against pframe, which lacks the patterniterator binding.
			Frame pframe=cframe;
			SegmentAtom segment=new SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Binding(PatternSymbols._lit_patterniterator,segment));
			
			while (exp!=Compound.nil)
			{
				// MatchElement accepts any element except the marker, so each non-marker character
				// extends the patterniterator segment by one.
				if ((result=MatchElement(exp.car,pframe,env,globals))!=KStream.theEmptyStream)
				{
					exp=exp.cdr;
					// A single frame is carried forward directly; several frames go through
					// flatmap with the remaining list, segment start and environment.
					if (result.isSingletonStream()) {
						pframe=(Frame) result.getHead();
					} else {
						return result.flatmap(new GenericInternalFunction(this,90,new object[]{exp,iseg,env,globals}));
					}
				}
				else
				{
					// A later marker reaches MatchEnd2 with a non-empty list and fails. In this
					// loop, for a, marker, b, marker, c, only the second marker yields a split.
					return MatchEnd2(exp,cframe,env,globals);
				};
				segment.setEnd(exp);
			};
			// At the end of the list MatchEnd2 returns cframe, which carries both segment
			// bindings.
			return MatchEnd2(exp,cframe,env,globals);
		}
		 public  Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Inverts MatchLiteral: a marker yields the empty stream, and any other element
			// returns the frame unchanged.
			if (MatchLiteral(exp,cframe,env,globals)!=KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		 public  Flowable MatchEnd2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Success requires the whole list to be consumed.
			if ((exp)==Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		 public  Flowable MatchLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp((Sexp) SyntaxConstants._lit_marker)))
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Binds five arguments in order to euy, y, mf, res1 and res2; any other count yields the
		/// empty stream.
		/// </summary>
		public  Flowable BindQuintupleArguments(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil; // The exit value
			
			if (exp.Length()==5)			
			{
				frame=frame.addBinding(new Binding(PatternSymbols._lit_euy,((Sexp) exp.car)));
				exp=exp.cdr;
				frame=frame.addBinding(new Binding(PatternSymbols._lit_y,((Sexp) exp.car)));
				exp=exp.cdr;
				frame=frame.addBinding(new Binding(PatternSymbols._lit_mf,((Sexp) exp.car)));
				exp=exp.cdr;
				frame=frame.addBinding(new Binding(PatternSymbols._lit_res1,((Sexp) exp.car)));
				exp=exp.cdr;
				frame=frame.addBinding(new Binding(PatternSymbols._lit_res2,((Sexp) exp.car)));
				exp=exp.cdr;
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}
		/// <summary>
		/// Defines mystring from res2 through list_to_string, then mypattern by passing mystring
		/// through two functions that the_sexecuting derives from parse. Both are forced before the
		/// result is built.
		/// </summary>
		public  Flowable ConstructAppendResult(Environment env, Globals globals)
		{
			((Sexp) (env.defineVariable(PatternSymbols._lit_mystring,env.lookupVariable(PatternSymbols._lit_list_to_string).apply(env.lookupVariable(PatternSymbols._lit_res2).crossCons(Compound.nil),null,globals)))).forceAllSolutions();
			((Sexp) (env.defineVariable(PatternSymbols._lit_mypattern,(MUtils.the_sexecuting(PatternSymbols._lit_execute_parse_all,env.lookupVariable(PatternSymbols._lit_parse)).apply(MUtils.the_sexecuting(PatternSymbols._lit_execute_list_to_string,env.lookupVariable(PatternSymbols._lit_parse)).apply(env.lookupVariable(PatternSymbols._lit_mystring).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals))))).forceAllSolutions();
			Flowable and1=env.lookupVariable(PatternSymbols._lit_cons);
			Flowable and2=env.lookupVariable(PatternSymbols._lit_euy);
			Flowable or3=env.lookupVariable(PatternSymbols._lit_eval);
			// The one-element marker list is built on first use and stored in
			// SyntaxConstants._lit_marker_list, so later calls reuse that list.
			Compound or3_case;if ((SyntaxConstants._lit_marker_list)!=null) or3_case=SyntaxConstants._lit_marker_list;
			else {or3_case=new Compound((Sexp) SyntaxConstants._lit_marker,Compound.nil);SyntaxConstants._lit_marker_list=or3_case;};
			// Applies cons to three arguments: euy, the eval of the marker list, and assert
			// applied to euy, an empty list, y and mf.
			return and1.apply(and2.crossCons(or3.apply(or3_case,null,globals).crossCons(env.lookupVariable(PatternSymbols._lit_assert).apply(env.lookupVariable(PatternSymbols._lit_euy).crossCons(((Sexp) Compound.nil).crossCons(env.lookupVariable(PatternSymbols._lit_y).crossCons(env.lookupVariable(PatternSymbols._lit_mf).crossCons(Compound.nil)))),null,globals).crossCons(Compound.nil))),null,globals);
		}
		/// <summary>
		/// Binds exp and context from a two-element list; other lengths yield the empty stream.
		/// </summary>
		public  Flowable BindPairArguments(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil; // The exit value
			
			if (exp.Length()==2)			
			{
				frame=frame.addBinding(new Binding(PatternSymbols._lit_exp,((Sexp) exp.car)));
				exp=exp.cdr;
				frame=frame.addBinding(new Binding(PatternSymbols._lit_context,((Sexp) exp.car)));
				exp=exp.cdr;
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			};
		}
		/// <summary>
		/// Resets rule_list, binding_list and query_list to empty lists and forces each definition,
		/// so they exist before DispatchRuleBody runs.
		/// </summary>
		public  Flowable InitializeRuleVariables(Environment env, Globals globals)
		{
			((Sexp) (env.defineVariable(PatternSymbols._lit_rule_list,Compound.nil))).forceAllSolutions();
			((Sexp) (env.defineVariable(PatternSymbols._lit_binding_list,Compound.nil))).forceAllSolutions();
			((Sexp) (env.defineVariable(PatternSymbols._lit_query_list,Compound.nil))).forceAllSolutions();
			return DispatchRuleBody(env,globals);
		}
		 public  Flowable DispatchRuleBody(Environment env, Globals globals)
		{
			Sexp x=((Sexp) env.lookupVariable(PatternSymbols._lit_exp).getHead());
			Flowable result=null;
			Frame pframe=PairFrame.nil;
			
			// Matchers are tried in a fixed order and the first non-empty result wins, so
			// reordering changes which handler runs when several matchers accept. Only the first
			// frame of the winning result is adjoined.
			if ((result=MatchInstallPattern(x,pframe,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame) result.getHead());
				return InstallMatchRules(env,globals);
			}
			else if ((result=MatchFunctorRest(x,pframe,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame) result.getHead());
				return ApplyFunctorRest(env,globals);
			}
			else if ((result=MatchFunctorPattern(x,pframe,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame) result.getHead());
				return InitializeBindings(env,globals);
			}
			else if ((result=MatchQueryPattern(x,pframe,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame) result.getHead());
				return PrepareQuery(env,globals);
			}
			else if ((result=ReduceExpression(x,pframe,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame) result.getHead());
				return EvaluateQuery(env,globals);
			}
			else
			{
				result=PairFrame.nil;
				env=env.adjoin((Frame) result.getHead());
				// When no matcher applies, exp is returned as bound.
				return env.lookupVariable(PatternSymbols._lit_exp);
			}
		}
	}
}
