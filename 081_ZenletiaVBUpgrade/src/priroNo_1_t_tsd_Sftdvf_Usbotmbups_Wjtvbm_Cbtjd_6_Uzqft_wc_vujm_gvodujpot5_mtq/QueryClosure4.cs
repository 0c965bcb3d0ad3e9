/*
 * Implements four closures of the Kablok runtime, chosen by closureid. Each one matches its
 * argument list into a Frame of bindings and then evaluates a body in the closure's environment
 * extended by that frame. apply runs a Bind* matcher on the arguments. It then either evaluates
 * the body with the first frame or, when exp is SymbolCatalog.EndMarker, flatmaps the body over
 * the frames through GenericInternalFunction continuations that re-enter call with a numeric
 * label. Two matchers walk a StringAtom's characters with a SegmentAtom bound under
 * SymbolCatalog.SegmentKey, deferring further splits in a GenericPromise, and one tests every
 * character's type.
 */
using System;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
	/// <summary>
	/// A ClosureAtom whose closureid picks one of four bodies in apply; env comes from the base
	/// class and is the environment that apply and call extend with matched frames.
	/// </summary>
	[Serializable] public class QueryClosure4: ClosureAtom 
	{
		/// <summary>
		/// Matches a non-empty argument list: binds m51024 to the first argument and, through
		/// BindSegment, z155985 to the rest. An empty list yields KStream.theEmptyStream, which
		/// sends apply down its no-match path.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((Object)exp != Compound.nil)
			{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.m51024,(Flowable)exp.car));
			exp = (Compound)exp.cdr;
			}
			else return KStream.theEmptyStream;
			return BindSegment(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// The SegmentAtom runs from exp to Compound.nil, so for arguments (a b c) z155985 covers
		/// (b c); the returned frame is the single match.
		/// </summary>
		public Flowable BindSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.z155985,(Flowable)new SegmentAtom(exp,Compound.nil)));
		}

		/// <summary>
		/// Body of closure 3: calls the function bound to z149699 with one argument, the value of
		/// m51024.
		/// </summary>
		public Flowable ProcessRemainder(Environment env,Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.z149699).apply(env.lookupVariable(SymbolCatalog.m51024).crossCons(Compound.nil),null, globals);
		}

		/// <summary>
		/// Matches exactly two arguments, binding m49948 to the first and m49716 to the second; any
		/// other length gives the empty stream.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp,Environment env,Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.m49948,(Flowable)exp.car));
			exp = (Compound)exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolCatalog.m49716,(Flowable)exp.car));
			exp = (Compound)exp.cdr;
			return cframe;
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of closure 2. It defines z150097 from m49948 and replaces m49716 with
		/// AdjoinAndAppend's result only when m55858 is FALSE. If z150187 of z150097 is not false,
		/// it returns m49948. Otherwise it goes to BindLoopVariables when z155975 of z150097 is
		/// false, or else builds a z149927 call from z150097 and m49716. forceAllSolutions makes
		/// each define or set happen before later lookups read it.
		/// </summary>
		public Flowable RunConditional(Environment env,Globals globals)
		{
			((Sexp)env.defineVariable(SymbolCatalog.z150097,MUtils.the_sexecuting(SymbolCatalog.m49784,env.lookupVariable(SymbolCatalog.z149785)).apply(env.lookupVariable(SymbolCatalog.m49948).crossCons(Compound.nil),null, globals))).forceAllSolutions();
			// temp is the negation of m55858: FALSE when its head is anything other than FALSE,
			// TRUE otherwise.
			Flowable temp;
			if ((((Sexp)env.lookupVariable(SymbolCatalog.m55858)).getHead()) != ((Sexp)Globals.FALSE))
			temp = Globals.FALSE;
			else temp = Globals.TRUE;
			((Sexp)((((Sexp)temp.getHead()) == ((Sexp)Globals.FALSE)) ? Globals.TRUE : env.setVariable(SymbolCatalog.m49716,AdjoinAndAppend(env,globals)))).forceAllSolutions();
			// Each nested apply gets its arguments as a list built with crossCons and ended by
			// Compound.nil; for example x.crossCons(Compound.nil) is the one-element list (x).
			return ((((Sexp)env.lookupVariable(SymbolCatalog.z150187).apply(env.lookupVariable(SymbolCatalog.z150097).crossCons(Compound.nil),null, globals).getHead()) == ((Sexp)Globals.FALSE)) ? ((((Sexp)env.lookupVariable(SymbolCatalog.z155975).apply(env.lookupVariable(SymbolCatalog.z150097).crossCons(Compound.nil),null, globals).getHead()) == ((Sexp)Globals.FALSE)) ? BindLoopVariables(env,globals) : env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49916).apply(MUtils.the_sexecuting(SymbolCatalog.m55974,env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.z150097).crossCons(Compound.nil),null, globals)).crossCons(Compound.nil),null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply(env.lookupVariable(SymbolCatalog.z151103).apply(env.lookupVariable(SymbolCatalog.z151157).apply(env.lookupVariable(SymbolCatalog.m51248).apply(env.lookupVariable(SymbolCatalog.m49716).crossCons(((Sexp)Keywords.m53530).crossCons(Compound.nil)),null, globals).crossCons(((Sexp)Keywords.m51114).crossCons(Compound.nil)),null, globals).crossCons(Compound.nil),null, globals).crossCons(Compound.nil),null, globals).crossCons(Compound.nil)),null, globals)) : env.lookupVariable(SymbolCatalog.m49948));
		}

		/// <summary>
		/// Defines z155967 as m49928 of z150097, plus m55968 and z155971 as keywords chosen by
		/// m55858, then calls m52228 on a z152261 form and z155967. The definitions must come first
		/// because the final expression reads all three names back from env.
		/// </summary>
		public Flowable BindLoopVariables(Environment env,Globals globals)
		{
			((Sexp)env.defineVariable(SymbolCatalog.z155967,env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.z150097).crossCons(Compound.nil),null, globals))).forceAllSolutions();
			// When m55858 is not false, m55968 gets m55970 and z155971 gets z155973; otherwise
			// they get z155969 and m55972.
			Flowable temp;
			if ((((Sexp)env.lookupVariable(SymbolCatalog.m55858)).getHead()) != ((Sexp)Globals.FALSE))
			temp = Keywords.m55970;
			else temp = Keywords.z155969;
			((Sexp)env.defineVariable(SymbolCatalog.m55968,temp)).forceAllSolutions();
			Flowable temp152;
			if ((((Sexp)env.lookupVariable(SymbolCatalog.m55858)).getHead()) != ((Sexp)Globals.FALSE))
			temp152 = Keywords.z155973;
			else temp152 = Keywords.m55972;
			((Sexp)env.defineVariable(SymbolCatalog.z155971,temp152)).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.m52228).apply(env.lookupVariable(SymbolCatalog.z152261).apply(env.lookupVariable(SymbolCatalog.m49916).apply(env.lookupVariable(SymbolCatalog.m55968).crossCons(Compound.nil),null, globals).crossCons(env.lookupVariable(SymbolCatalog.z149943).apply(env.lookupVariable(SymbolCatalog.m49916).apply(env.lookupVariable(SymbolCatalog.z155971).crossCons(Compound.nil),null, globals).crossCons(env.lookupVariable(SymbolCatalog.z155967).crossCons(Compound.nil)),null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49716).crossCons(((Sexp)Globals.TRUE).crossCons(Compound.nil)))),null, globals).crossCons(env.lookupVariable(SymbolCatalog.z155967).crossCons(Compound.nil)),null, globals);
		}

		/// <summary>
		/// Rewrites the head of m49716. If it is a StringAtom whose characters are m51176, then a
		/// middle run, then m51178 as the last character, the ApplyOperator function is applied to
		/// that middle run. Any other value comes back unchanged as m49716.
		/// </summary>
		public Flowable AdjoinAndAppend(Environment env,Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolCatalog.m49716).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			if ((Object)(result = ConvertStringAtom(exp,cframe,env,globals)) != KStream.theEmptyStream)
			{
			// Adjoining the match frame makes SegmentKey visible to the lookup on the next line.
			env = env.adjoin((Frame)result.getHead());
			return env.lookupVariable(SymbolCatalog.ApplyOperator).apply(env.lookupVariable(SymbolCatalog.SegmentKey).crossAppend(Compound.nil),null, globals);
			}
			result = PairFrame.nil;
			env = env.adjoin((Frame)result.getHead());
			return env.lookupVariable(SymbolCatalog.m49716);
		}

		/// <summary>
		/// Only a StringAtom can match; any other value gives the empty stream.
		/// </summary>
		public Flowable ConvertStringAtom(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((Object)exp is StringAtom) 
			{
			return ScanCharList(((StringAtom)exp).toCharList(),cframe,env,globals);
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires the first character to equal m51176 and strips it; an empty list or a different
		/// first character fails.
		/// </summary>
		public Flowable ScanCharList(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (!((Object)exp == Compound.nil || !exp.car.equalp(Keywords.m51176))) 
			{
			exp = (Compound)exp.cdr;
			}
			else return KStream.theEmptyStream;
			return ScanSegments(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Searches for where a segment that starts at iseg ends. seg_sexp is bound into cframe
		/// before the loop, and setEnd moves its end as exp advances, so the bound segment spans
		/// iseg up to the current cell. For remaining characters (x y B), with B equal to m51178,
		/// the checks fail at (x y B) and (y B), then succeed at (B) with the segment covering x y.
		/// </summary>
		public Flowable ScanSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Frame tmp_frame = cframe;
			Flowable result = null;
			SegmentAtom seg_sexp = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SegmentKey,(Flowable)seg_sexp));
			while ((Object)exp != Compound.nil)
			{
			if ((Object)(result = CheckEndOfList(exp,cframe,env,globals)) != KStream.theEmptyStream)
			{
			// The first match returns at once. Further splits wait in a GenericPromise that
			// resumes through call label 6 from the next cell with the unextended tmp_frame, so a
			// fresh SegmentAtom is built and the one held by the returned frame is never moved
			// again.
			return result.interleave(new GenericPromise(this,6,new object[]{exp,iseg,tmp_frame,env,globals}));
			}
			exp = (Compound)exp.cdr;
			seg_sexp.setEnd(exp);
			}
			// Reached once exp is Compound.nil, where CheckEndOfList fails.
			return CheckEndOfList(exp,cframe,env,globals);
		}

		/// <summary>
		/// Succeeds only on a one-element list whose element equals m51178, that is, when the scan
		/// stands on the last character and that character closes the segment.
		/// </summary>
		public Flowable CheckEndOfList(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (!((Object)exp == Compound.nil || (Object)exp.cdr != Compound.nil || !exp.car.equalp(Keywords.m51178))) 
			{
			return cframe;
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Closure 1's matcher: exactly one argument, matched as a string by the same m51176 …
		/// m51178 segment rule, then filtered through call label 4.
		/// </summary>
		public Flowable BindFlatMapped(Compound exp,Environment env,Globals globals)
		{
			Frame result = PairFrame.nil;
			if ((Object)exp != Compound.nil && (Object)exp.cdr == Compound.nil) 
			{
			return ForwardToSexpEvaluator(exp.car,result,env,globals).flatmap(new GenericInternalFunction(this,4,new object[]{env,globals}));
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Returns FALSE when the head of m55858 is anything but FALSE, and TRUE otherwise, so call
		/// label 4 keeps a frame only while m55858 is FALSE.
		/// </summary>
		public Flowable IsNotFalse(Environment env,Globals globals)
		{
			return (((Sexp)env.lookupVariable(SymbolCatalog.m55858)).getHead()) != ((Sexp)Globals.FALSE) ? Globals.FALSE : Globals.TRUE;
		}

		public Flowable ForwardToSexpEvaluator(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return EvaluateSexp(exp,cframe,env,globals);
		}

		/// <summary>
		/// EvaluateSexp, EvaluateCharList, EvaluateSegments and CheckSegmentEnd repeat the
		/// ConvertStringAtom chain step for step, except that deferred splits resume through call
		/// label 2 instead of 6.
		/// </summary>
		public Flowable EvaluateSexp(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((Object)exp is StringAtom) 
			{
			return EvaluateCharList(((StringAtom)exp).toCharList(),cframe,env,globals);
			}
			else return KStream.theEmptyStream;
		}

		public Flowable EvaluateCharList(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (!((Object)exp == Compound.nil || !exp.car.equalp(Keywords.m51176))) 
			{
			exp = (Compound)exp.cdr;
			}
			else return KStream.theEmptyStream;
			return EvaluateSegments(exp,exp,cframe,env,globals);
		}

		public Flowable EvaluateSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Frame tmp_frame = cframe;
			Flowable result = null;
			SegmentAtom seg_sexp = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SegmentKey,(Flowable)seg_sexp));
			while ((Object)exp != Compound.nil)
			{
			if ((Object)(result = CheckSegmentEnd(exp,cframe,env,globals)) != KStream.theEmptyStream)
			{
			return result.interleave(new GenericPromise(this,2,new object[]{exp,iseg,tmp_frame,env,globals}));
			}
			exp = (Compound)exp.cdr;
			seg_sexp.setEnd(exp);
			}
			return CheckSegmentEnd(exp,cframe,env,globals);
		}

		public Flowable CheckSegmentEnd(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (!((Object)exp == Compound.nil || (Object)exp.cdr != Compound.nil || !exp.car.equalp(Keywords.m51178))) 
			{
			return cframe;
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of closure 1: applies ApplyOperator to the matched segment and passes that result
		/// as the single argument of m55914.
		/// </summary>
		public Flowable ApplyAppendList(Environment env,Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.m55914).apply(env.lookupVariable(SymbolCatalog.ApplyOperator).apply(env.lookupVariable(SymbolCatalog.SegmentKey).crossAppend(Compound.nil),null, globals).crossCons(Compound.nil),null, globals);
		}

		/// <summary>
		/// Closure 0's matcher: exactly one argument that is a StringAtom, every character of which
		/// must pass MatchesType.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp,Environment env,Globals globals)
		{
			Frame empty_frame = PairFrame.nil;
			if ((Object)exp != Compound.nil && (Object)exp.cdr == Compound.nil) 
			{
			return EvaluateSingleSexp(exp.car,empty_frame,env,globals);
			}
			else return KStream.theEmptyStream;
		}

		public Flowable EvaluateSingleSexp(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((Object)exp is StringAtom) 
			{
			return EvaluateCharListStart(((StringAtom)exp).toCharList(),cframe,env,globals);
			}
			else return KStream.theEmptyStream;
		}

		public Flowable EvaluateCharListStart(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return ScanSexpList(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Walks the characters, threading the frame from each MatchesType result. A single-frame
		/// result continues the loop in place, and a multi-frame result hands the rest of the walk
		/// to call label 0 for each frame. A failing character reaches CheckEmptyResult with a
		/// non-empty list and so fails, while an empty string matches with the frame unchanged.
		/// </summary>
		public Flowable ScanSexpList(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Flowable result = null;
			Frame tmp_frame = cframe;
			while ((Object)exp != Compound.nil)
			{
			if ((Object)(result = MatchesType(exp.car,tmp_frame,env,globals)) != KStream.theEmptyStream)
			{
			exp = (Compound)exp.cdr;
			if (result.isSingletonStream())
			{
			tmp_frame = (Frame)result.getHead();
			}
			else return result.flatmap(new GenericInternalFunction(this,0,new object[]{exp,iseg,env,globals}));
			}
			else return CheckEmptyResult(exp,cframe,env,globals);
			}
			return CheckEmptyResult(exp,cframe,env,globals);
		}

		/// <summary>
		/// Passes the frame through when AMHelper.isType reports the character as type m55926, else
		/// returns the empty stream.
		/// </summary>
		public Flowable MatchesType(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!AMHelper.isType(SymbolCatalog.m55926,exp,env,globals)) 
			{
			return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable CheckEmptyResult(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if ((Object)exp == Compound.nil) 
			{
			return cframe;
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of closure 0: any successful match yields TRUE.
		/// </summary>
		public Flowable ReturnTrue(Environment env,Globals globals)
		{
			return Globals.TRUE;
		}

		/// <summary>
		/// Continuation dispatcher for GenericPromise and GenericInternalFunction. label picks the
		/// resume point, state holds the values captured in the order the creating call lists them,
		/// and arg is the frame or value being continued.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable res = null;
			switch (label) {
				case 7: {
// Labels 7, 5 and 1 run a closure body once per matched frame: the frame is adjoined to env and
// stored in the static InternalFunction.addjoinresult, which the next line reads back.
InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
					res = ProcessRemainder(InternalFunction.addjoinresult,(Globals)state[0]);
					break;
				}                
				case 6: {
					res = ScanSegments((Compound)(((Compound)state[0]).cdr),(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
					break;
				}                
				case 5: {
InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
					res = ApplyAppendList(InternalFunction.addjoinresult,(Globals)state[0]);
					break;
				}                
				// Filter for closure 1. It returns arg, the frame, when IsNotFalse under that
				// frame is a single non-FALSE value; a multi-valued result is flatmapped through
				// label 3, which keeps the frame for each non-FALSE value.
				case 4: {
Flowable result=null;
result = IsNotFalse(((Environment)state[0]).adjoin((Frame)arg),(Globals)state[1]);
if (((Object)result != KStream.theEmptyStream))
{
if (result.isSingletonStream())
{
if ((((Object)result != Globals.FALSE))) 
{
					return arg;
}

res = KStream.theEmptyStream;
}
else return result.flatmap(new GenericInternalFunction(this,3,new object[]{arg}));
}
else res = KStream.theEmptyStream;
					break;
				}                
				case 3: {
if ((((Object)arg != Globals.FALSE))) 
{
					res = ((Flowable)state[0]);
}

 else return KStream.theEmptyStream;
					break;
				}                
				// Resumes EvaluateSegments one cell further, as label 6 does for ScanSegments.
				case 2: {
					res = EvaluateSegments((Compound)(((Compound)state[0]).cdr),(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
					break;
				}                
				case 1: {
InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
					res = ReturnTrue(InternalFunction.addjoinresult,(Globals)state[0]);
					break;
				}                
				// Continues ScanSexpList with one frame from a multi-frame MatchesType result;
				// state[0] is already past the matched character.
				case 0: {
					res = ScanSexpList((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
					break;
				}                
				default: break;
			}
			return res;
		} 

		/// <summary>
		/// Selects the body in apply; set by the constructor and carried over by getcopy.
		/// </summary>
		public int  closureid=0;
        	/// <summary>
        	/// globals is not stored; only env reaches the base class.
        	/// </summary>
        	public QueryClosure4(int cid, Environment env, Globals globals): base(env) { 
			closureid=cid; }
		/// <summary>
		/// exp doubles as a mode. SymbolCatalog.EndMarker asks for all solutions as a stream, and
		/// any other value asks for the first frame's result only.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable ltemp = null;
			Flowable res = null;
			switch (closureid) {
				case 3: {
					ltemp = BindFirstArgument(args,env,globals);
if ((Object)ltemp != KStream.theEmptyStream)
{
// With a non-EndMarker exp only the first frame's body is evaluated.
if ((Object)exp != SymbolCatalog.EndMarker)
{
res = ProcessRemainder(env.adjoin((Frame)ltemp.getHead()),globals);
}
else res = ltemp.flatmap(new GenericInternalFunction(this,7,new object[]{globals}));
}
					break;
				}                
				// Closure 2 has no all-solutions branch and evaluates RunConditional with the
				// first frame in both modes.
				case 2: {
					ltemp = BindTwoArguments(args,env,globals);
if ((Object)ltemp != KStream.theEmptyStream)
{
res = RunConditional(env.adjoin((Frame)ltemp.getHead()),globals);
}
					break;
				}                
				case 1: {
					ltemp = BindFlatMapped(args,env,globals);
if ((Object)ltemp != KStream.theEmptyStream)
{
if ((Object)exp != SymbolCatalog.EndMarker)
{
res = ApplyAppendList(env.adjoin((Frame)ltemp.getHead()),globals);
}
else res = ltemp.flatmap(new GenericInternalFunction(this,5,new object[]{globals}));
}
					break;
				}                
				case 0: {
					ltemp = BindSingleArgument(args,env,globals);
if ((Object)ltemp != KStream.theEmptyStream)
{
if ((Object)exp != SymbolCatalog.EndMarker)
{
res = ReturnTrue(env.adjoin((Frame)ltemp.getHead()),globals);
}
else res = ltemp.flatmap(new GenericInternalFunction(this,1,new object[]{globals}));
}
					break;
				}                
			}
			// On no match: the empty stream under EndMarker, exp itself when it is a SymbolAtom,
			// and an OutOfTheLanguageException for anything else.
			if ((Object)ltemp == KStream.theEmptyStream) 
			{
			if ((Object)exp == SymbolCatalog.EndMarker)
			{
			res = KStream.theEmptyStream;
			}
			else if (exp is SymbolAtom)
			{
			res = exp;
			}
			else throw new OutOfTheLanguageException(exp);			}

			return res;
		}
        
        /// <summary>
        /// Rebinds the same body to another environment; passing null for globals is harmless
        /// because the constructor does not use it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
			return new QueryClosure4(closureid,env,null);
		}
	} // end of class QueryClosure4
} // end of namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
