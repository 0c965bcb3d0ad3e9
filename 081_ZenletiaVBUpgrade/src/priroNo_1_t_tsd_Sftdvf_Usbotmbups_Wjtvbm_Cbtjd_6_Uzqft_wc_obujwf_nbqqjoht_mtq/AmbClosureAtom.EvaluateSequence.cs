/*
 * Implements matching clauses for a closure whose results are streams of binding frames: the
 * singleton KStream.theEmptyStream means no match, and a returned Frame is a single match. Several
 * methods split a list at each position in turn. They bind the prefix as a SegmentAtom (PrevStats
 * or S1), test the tail, and interleave the first success with a GenericPromise for the remaining
 * positions. Matchers only add bindings to a frame, while builder methods such as
 * BuildCrossProduct and BuildHeadProduct read those bindings back from env. The builders apply
 * looked-up functions to rebuild enum or structure forms without one element of the
 * DotnetCommentStatement type. EvaluateDefinition defines UnsafeClassName from UnsafeDecl, then
 * EvaluateProgram tries its matchers on SafeDecls in a fixed order and falls back to a
 * GeneratesNativeClass call.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq{
	using Zenletia.Kablok.Runtime.parser;
	
	public partial class AmbClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Splits the list that starts at iseg into a prefix, bound as PrevStats, and a final
		/// element, which BindSingleValue binds as TheDecl. For (a b c) the loop fails at (a b c)
		/// and (b c), then succeeds at (c), with PrevStats covering a b and TheDecl bound to c.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Kept so that the deferred promise receives the frame without the PrevStats binding
			// added below.
			Frame innercframe = cframe;
			Flowable tmpvar = null;
			SegmentAtom segment = new SegmentAtom(iseg,exp);
			// Bound only once; the loop then calls setEnd on this same segment object instead of
			// adding a new binding for each position.
			cframe = cframe.addBinding(new Binding(Symbols.PrevStatsAtom,segment));
			while(exp != Compound.nil)
			{
				// Returns at the first position where the tail matches. The promise, built from
				// that position, the start iseg and the original frame, stands for the remaining
				// positions and is interleaved with this result.
				if((tmpvar = BindSingleValue(exp,cframe,env,globals)) != KStream.theEmptyStream)
				{
					return tmpvar.interleave(new GenericPromise(this,25,exp,iseg,innercframe,env,globals));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// After every cons cell has failed, the empty tail is tried last, with the prefix then
			// spanning the whole list.
			return BindSingleValue(exp,cframe,env,globals);
		}
		/// <summary>
		/// Succeeds only on a list of zero or one element, binding its car as TheDecl; any longer
		/// list yields the empty stream. The extended frame itself is returned as the one-solution
		/// result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp == Compound.nil || exp.cdr == Compound.nil)
			{
				
				cframe = cframe.addBinding(new Binding(Symbols.TheDeclAtom,exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Starts from the empty PairFrame and hands the single item of a list of at most one
		/// element to EvaluateFunctorForm; longer lists fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(exp == Compound.nil || exp.cdr == Compound.nil)
			{
				return EvaluateFunctorForm(exp.car,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A non-null check result is cast to Compound and its cdr, the argument list, is
			// matched; a null result means the expression is not accepted as a PercentEnum form.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.PercentEnumAtom)) != null)
			{
				
				return EvaluateFunctorArguments(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Passes the arguments both as the current position and as the segment start, so the
			// scan begins with an empty S1 prefix.
			return EvaluateArgumentSequence(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Same prefix scan as EvaluateSequence, but binds the prefix as S1 and uses
		/// EvaluateTypedSequence as the tail test. For arguments (x k y z) where only k has the
		/// DotnetCommentStatement type, the scan stops at (k y z) with S1 = x.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgumentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame innercframe = cframe;
			Flowable tmpvar = null;
			SegmentAtom segment = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1Atom,segment));
			while(exp != Compound.nil)
			{
				if((tmpvar = EvaluateTypedSequence(exp,cframe,env,globals)) != KStream.theEmptyStream)
				{
					return tmpvar.interleave(new GenericPromise(this,23,exp,iseg,innercframe,env,globals));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return EvaluateTypedSequence(exp,cframe,env,globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTypedSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Matches only a non-empty tail whose first element has the DotnetCommentStatement
			// type; that element is stepped over and is not bound.
			if(exp != Compound.nil)
			{
				if(!AMHelper.isType(Symbols.DotnetCommentStatementAtom,exp.car,env,globals))
				{ return KStream.theEmptyStream; }
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			// Continuing the example, the rest (y z) becomes S2.
			return BindRemainingSegment(exp,exp,cframe,env,globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds S2 to everything from exp to the end of the list; this step never fails.
			return cframe = cframe.addBinding(new Binding(Symbols.S2Atom,new SegmentAtom(exp, Compound.nil)));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCrossProduct(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Expects S1 and S2 to be bound in env, as the matchers above bind them. Joins S1
			// ahead of S2, leaving out the element matched between them, and applies the
			// PercentEnum function to the joined arguments. The result is passed as the single
			// argument of RemoveCommentsInStruct. In the example, PercentEnum receives x y z.
			return env.lookupVariable(Symbols.RemoveCommentsInStructAtom).apply(env.lookupVariable(Symbols.PercentEnumAtom).apply(env.lookupVariable(Symbols.S1Atom).crossAppend(env.lookupVariable(Symbols.S2Atom).crossAppend(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals);
		}
		/// <summary>
		/// Structure counterpart of EvaluateSingleForm: accepts a list of at most one element and
		/// passes its item to EvaluateHeadFunctor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(exp == Compound.nil || exp.cdr == Compound.nil)
			{
				return EvaluateHeadFunctor(exp.car,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same as EvaluateFunctorForm, but accepts only PercentStructure forms.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.PercentStructureAtom)) != null)
			{
				
				return EvaluateHeadArguments(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateHeadArgumentSequence(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Mirrors EvaluateArgumentSequence over structure arguments, with its own promise number;
		/// S1 is the prefix before a tail that EvaluateTypedHeadSequence accepts.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadArgumentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame innercframe = cframe;
			Flowable tmpvar = null;
			SegmentAtom segment = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1Atom,segment));
			while(exp != Compound.nil)
			{
				if((tmpvar = EvaluateTypedHeadSequence(exp,cframe,env,globals)) != KStream.theEmptyStream)
				{
					return tmpvar.interleave(new GenericPromise(this,21,exp,iseg,innercframe,env,globals));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return EvaluateTypedHeadSequence(exp,cframe,env,globals);
		}
		/// <summary>
		/// Applies the same test as EvaluateTypedSequence; on success, BindHeadRemainder binds the
		/// rest after the typed element as S2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTypedHeadSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Compound.nil)
			{
				if(!AMHelper.isType(Symbols.DotnetCommentStatementAtom,exp.car,env,globals))
				{ return KStream.theEmptyStream; }
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return BindHeadRemainder(exp,exp,cframe,env,globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.S2Atom,new SegmentAtom(exp, Compound.nil)));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildHeadProduct(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Rebuilds through the PercentStructure function instead of PercentEnum, so a
			// structure form is rebuilt from S1 and S2 with the matched element dropped, then
			// passed to RemoveCommentsInStruct.
			return env.lookupVariable(Symbols.RemoveCommentsInStructAtom).apply(env.lookupVariable(Symbols.PercentStructureAtom).apply(env.lookupVariable(Symbols.S1Atom).crossAppend(env.lookupVariable(Symbols.S2Atom).crossAppend(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals);
		}
		/// <summary>
		/// Binds the single item of a list of at most one element as Segment; LookupHeadValue reads
		/// that binding back from env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(exp == Compound.nil || exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.SegmentAtom,exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupHeadValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.SegmentAtom);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairOfArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Only a list of exactly two elements matches: the first is bound as SafeDecls and the
			// second as UnsafeDecls; any other length gives the empty stream.
			if(exp.Length() == 2 )
			{
				{
					cframe = cframe.addBinding(new Binding(Symbols.SafeDeclsAtom,exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(Symbols.UnsafeDeclsAtom,exp.car));
					exp = exp.cdr;
				}
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildDefinitionProduct(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Applies MapSegment to a new AmbClosureAtom built with the number 3 and to the
			// UnsafeDecls value, then passes the mapped result to SegmentFlatten.
			return env.lookupVariable(Symbols.SegmentFlattenAtom).apply(env.lookupVariable(Symbols.MapSegmentAtom).apply(new AmbClosureAtom(3,env,globals).crossCons(env.lookupVariable(Symbols.UnsafeDeclsAtom).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefinitionValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Accepts at most one element and binds it as UnsafeDecl, the value that
			// EvaluateDefinition reads.
			if(exp == Compound.nil || exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.UnsafeDeclAtom,exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Defines UnsafeClassName in env as GetNativeClassName applied to UnsafeDecl. It forces
		/// all solutions of that value before EvaluateProgram runs, since EvaluateProgram's
		/// fallback branch reads UnsafeClassName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Sexp )env.defineVariable(Symbols.UnsafeClassNameAtom,env.lookupVariable(Symbols.GetNativeClassNameAtom).apply(env.lookupVariable(Symbols.UnsafeDeclAtom).crossCons(Compound.nil),null,globals))).forceAllSolutions();
			return EvaluateProgram(env,globals); 
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateProgram(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the SafeDecls stream is matched.
			Sexp safeDecls = env.lookupVariable(Symbols.SafeDeclsAtom).getHead();
			Flowable tmpvar = null;
			Frame cframe = PairFrame.nil;
			// The matchers are tried in a fixed order and the first non-empty one wins. Only the
			// first frame of its stream is adjoined to env, so later solutions of that matcher are
			// not explored.
			if((tmpvar = RetryOnFailureAlt(PassThroughFrame(safeDecls,cframe,env,globals),env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)tmpvar.getHead());
				// Calls the function bound to Segment with no arguments.
				return env.lookupVariable(Symbols.SegmentAtom).apply(Compound.nil,null,globals);
			}
			else if((tmpvar = MatchSegmentAtom(safeDecls,cframe,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)tmpvar.getHead());
				// The MatchSegmentAtom and EvaluateSegmentAtom branches both return SafeClass, as
				// found in the env with the match frame adjoined.
				return env.lookupVariable(Symbols.SafeClassAtom);
			}
			else if((tmpvar = EvaluateSegmentAtom(safeDecls,cframe,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)tmpvar.getHead());
				return env.lookupVariable(Symbols.SafeClassAtom);
			}
			else
			{
				tmpvar = PairFrame.nil;
				env = env.adjoin((Frame)tmpvar.getHead());
				// When no matcher succeeds, GeneratesNativeClass is called with TRUE, the
				// UnsafeClassName defined in EvaluateDefinition, and the result of calling the
				// Segment function with no arguments.
				return env.lookupVariable(Symbols.GeneratesNativeClassAtom).apply(Globals.TRUE.crossCons(env.lookupVariable(Symbols.UnsafeClassNameAtom).crossCons(env.lookupVariable(Symbols.SegmentAtom).apply(Compound.nil,null,globals).crossCons(Compound.nil))),null,globals);
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only a SegmentAtom matches; its segmentValue, a Compound, is then scanned from its
			// start.
			if(exp is SegmentAtom)
			{
				return EvaluateSegment2(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateSegmentSequence(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Same prefix scan again: binds S1 and tests each tail with EvaluateFlatSequence.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame innercframe = cframe;
			Flowable tmpvar = null;
			SegmentAtom segment = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1Atom,segment));
			while(exp != Compound.nil)
			{
				if((tmpvar = EvaluateFlatSequence(exp,cframe,env,globals)) != KStream.theEmptyStream)
				{
					return tmpvar.interleave(new GenericPromise(this,20,exp,iseg,innercframe,env,globals));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return EvaluateFlatSequence(exp,cframe,env,globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFlatSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Compound.nil)
			{
				// Matches the tail's first element with MatchAndChain. flatmap then combines the
				// streams produced by a GenericInternalFunction that carries the rest exp.cdr, so
				// the rest of the list is handled for each frame that the first element yields.
				return MatchAndChain(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,19,exp.cdr,env,globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starts BindSegment with the list as both the position and the segment start, the
			// same way the other scans begin.
			return BindSegment(exp,exp,cframe,env,globals);
		}
	} // end of class
} // end of namespace
