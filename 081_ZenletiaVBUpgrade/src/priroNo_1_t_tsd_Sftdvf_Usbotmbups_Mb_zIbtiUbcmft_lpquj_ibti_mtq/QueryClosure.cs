/*
 * Implements a family of interpreter closures that share one class: the `closureid` field picks
 * which body `apply` runs. Each body first binds its arguments into a fresh frame, then evaluates
 * in the captured environment extended by that frame. Ids 4, 1, 2 and 3 read variable or type-info
 * objects and build type-description segments. Id 1 creates an id 2 closure, and id 2 creates an
 * id 3 closure, so the inner ones can read variables defined by the outer ones. Id 0 is a lazy
 * backtracking matcher over a string's characters, and `call` resumes its deferred branches by
 * label.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using SexpressionAtoms = Zenletia.VBUpgrade.Sexpressions.SexpressionAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_lpquj_ibti_mtq
{
	[Serializable]
	public class QueryClosure : ClosureAtom
	{
		/// <summary>
		/// Binder for id 4. It accepts exactly one argument that passes the `TvbsldCVarInfo` type
		/// test and returns a one-binding frame mapping `PVar` to it. On any mismatch it returns
		/// the empty stream, which `apply` treats as "arguments did not fit".
		/// </summary>
		public Flowable BindTypedArgument(Compound exp, Environment env, Globals globals)
		{
			Frame uframe=PairFrame.nil;
			
			// Rejects both zero arguments and two or more; only a one-element list passes.
			if((exp==Compound.nil)||(exp.cdr!=Compound.nil))
				return KStream.theEmptyStream;
			
			if(!(AMHelper.isType(LispSymbolCatalog.TvbsldCVarInfo,exp.car,env,globals)))
				return KStream.theEmptyStream;
			
			uframe=uframe.addBinding(new Binding(LispSymbolCatalog.PVar,(Flowable)exp.car));
			
			return uframe;
		}

		/// <summary>
		/// Body for id 4. It returns a segment holding one pair: the qualified name
		/// "typelib-name.type-name" and a type expression. Each step is forced with
		/// `forceAllSolutions` because the next step looks up the variable it defines.
		/// </summary>
		public Flowable EvaluateBody(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(LispSymbolCatalog.PTypeInfo,MUtils.the_sexecuting(LispSymbolCatalog.GetTypeInfo,env.lookupVariable(LispSymbolCatalog.PVar)).apply((Compound)Compound.nil,null,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(LispSymbolCatalog.StrCompleteName,MUtils.the_sexecuting(LispSymbolCatalog.KGetName,MUtils.the_sexecuting(LispSymbolCatalog.GetTypelib,env.lookupVariable(LispSymbolCatalog.PTypeInfo)).apply((Compound)Compound.nil,null,globals)).apply((Compound)Compound.nil,null,globals))).forceAllSolutions();
			// Rebinds `StrCompleteName` to the typelib name, `DotAtom` and the type's own name
			// joined by `StringAppend`, in that order.
			env.setVariable(LispSymbolCatalog.StrCompleteName,env.lookupVariable(LispSymbolCatalog.StringAppend).apply(env.lookupVariable(LispSymbolCatalog.StrCompleteName).crossCons(((Sexp)SexpressionAtoms.DotAtom).crossCons(MUtils.the_sexecuting(LispSymbolCatalog.KGetName,env.lookupVariable(LispSymbolCatalog.PTypeInfo)).apply((Compound)Compound.nil,null,globals).crossCons(Compound.nil))),null,globals)).forceAllSolutions();
			// For type infos whose kind equals `TypeKindEnum`, the expression is built from the
			// type info itself. For every other kind it is built from the variable's own type.
			Flowable typeKindTest=env.lookupVariable(LispSymbolCatalog.EqualOp).apply(MUtils.the_sexecuting(LispSymbolCatalog.GetTypeKind,env.lookupVariable(LispSymbolCatalog.PTypeInfo)).apply((Compound)Compound.nil,null,globals).crossCons(env.lookupVariable(LispSymbolCatalog.TypeKindEnum).crossCons(Compound.nil)),null,globals);
			if(typeKindTest.getHead()==Globals.FALSE)
				((Sexp)env.defineVariable(LispSymbolCatalog.ExpType,env.lookupVariable(LispSymbolCatalog.CreateTypeExpression).apply(MUtils.the_sexecuting(LispSymbolCatalog.GetVarType,env.lookupVariable(LispSymbolCatalog.PVar)).apply((Compound)Compound.nil,null,globals).crossCons(Compound.nil),null,globals))).forceAllSolutions();
			else
				((Sexp)env.defineVariable(LispSymbolCatalog.ExpType,env.lookupVariable(LispSymbolCatalog.CreateTypeExpression).apply(env.lookupVariable(LispSymbolCatalog.PTypeInfo).crossCons(Compound.nil),null,globals))).forceAllSolutions();
			
			return env.lookupVariable(LispSymbolCatalog.Segment).apply(env.lookupVariable(LispSymbolCatalog.Epair).apply(env.lookupVariable(LispSymbolCatalog.StrCompleteName).crossCons(env.lookupVariable(LispSymbolCatalog.ExpType).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals);
		}

		/// <summary>
		/// Binder for id 1. It is the same one-argument rule as id 4, but the argument must pass
		/// the `TvbsldCVarDefsInfo` test and is bound to `PVars`.
		/// </summary>
		public Flowable BindPatternArgument(Compound exp, Environment env, Globals globals)
		{
			Frame uframe=PairFrame.nil;
			
			if((exp==Compound.nil)||(exp.cdr!=Compound.nil))
				return KStream.theEmptyStream;
			
			if(!(AMHelper.isType(LispSymbolCatalog.TvbsldCVarDefsInfo,exp.car,env,globals)))
				return KStream.theEmptyStream;
			
			uframe=uframe.addBinding(new Binding(LispSymbolCatalog.PVars,(Flowable)exp.car));
			
			return uframe;
		}

		/// <summary>
		/// Body for id 1. It defines `CountSymbol`, `TheTypeInfo`, `TypeKind` and `EnumType` in
		/// this environment, then creates an id 2 closure over the same environment. The id 2
		/// closure and the id 3 closure it makes reach these variables through it. The id 2 closure
		/// is applied to the count to collect per-variable pairs into `TheVars`.
		/// </summary>
		public Flowable RunPatternQuery(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(LispSymbolCatalog.CountSymbol,MUtils.the_sexecuting(LispSymbolCatalog.GetNumVars,env.lookupVariable(LispSymbolCatalog.PVars)).apply((Compound)Compound.nil,null,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(LispSymbolCatalog.TheTypeInfo,MUtils.the_sexecuting(LispSymbolCatalog.GetTypeInfo,env.lookupVariable(LispSymbolCatalog.PVars)).apply((Compound)Compound.nil,null,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(LispSymbolCatalog.TypeKind,MUtils.the_sexecuting(LispSymbolCatalog.GetTypeKind,env.lookupVariable(LispSymbolCatalog.TheTypeInfo)).apply((Compound)Compound.nil,null,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(LispSymbolCatalog.EnumType,env.lookupVariable(LispSymbolCatalog.CreateTypeExpression).apply(env.lookupVariable(LispSymbolCatalog.TheTypeInfo).crossCons(Compound.nil),null,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(LispSymbolCatalog.GetVarInfos,new QueryClosure(2,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(LispSymbolCatalog.TheVars,env.lookupVariable(LispSymbolCatalog.GetVarInfos).apply(env.lookupVariable(LispSymbolCatalog.CountSymbol).crossCons(Compound.nil),null,globals))).forceAllSolutions();
			// When the kind equals `TypeKindEnum`, `EnumAtom` is consed onto the front of
			// `TheVars` so that `TypeDefinitionShift` sees it first.
			if(env.lookupVariable(LispSymbolCatalog.EqualOp).apply(env.lookupVariable(LispSymbolCatalog.TypeKind).crossCons(env.lookupVariable(LispSymbolCatalog.TypeKindEnum).crossCons(Compound.nil)),null,globals).getHead()!=Globals.FALSE)
				env.setVariable(LispSymbolCatalog.TheVars,env.lookupVariable(LispSymbolCatalog.ConsSegment).apply(((Sexp)SexpressionAtoms.EnumAtom).crossCons(env.lookupVariable(LispSymbolCatalog.TheVars).crossCons(Compound.nil)),null,globals)).forceAllSolutions();
			((Sexp)env.defineVariable(LispSymbolCatalog.TypeExp,env.lookupVariable(LispSymbolCatalog.TypeDefinitionShift).apply(env.lookupVariable(LispSymbolCatalog.TheVars).crossAppend(Compound.nil),null,globals))).forceAllSolutions();
			// Returns the value bound to `TypeExp`, which `TypeDefinitionShift` produced from
			// `TheVars`' elements passed as its argument list.
			return env.lookupVariable(LispSymbolCatalog.TypeExp);
		}

		/// <summary>
		/// Binder for id 2. It takes exactly one argument, with no type check, and binds it to
		/// `NSymbol`.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame uframe=PairFrame.nil;
			
			if((exp==Compound.nil)||(exp.cdr!=Compound.nil))
				return KStream.theEmptyStream;
			
			uframe=uframe.addBinding(new Binding(LispSymbolCatalog.NSymbol,(Flowable)exp.car));
			
			return uframe;
		}

		/// <summary>
		/// Body for id 2. It starts `Result` as an empty segment, lets `IterN` drive an id 3
		/// closure with `NSymbol`, and returns whatever `Result` holds afterwards.
		/// </summary>
		public Flowable ApplyRule(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(LispSymbolCatalog.Result,env.lookupVariable(LispSymbolCatalog.Segment).apply(Compound.nil,null,globals))).forceAllSolutions();
			// The id 3 closure captures this environment, so its `setVariable` on `Result` updates
			// the same variable that is read on the next line. Forcing all solutions makes sure
			// every call has run before `Result` is read.
			env.lookupVariable(LispSymbolCatalog.IterN).apply(env.lookupVariable(LispSymbolCatalog.NSymbol).crossCons(new QueryClosure(3,env,globals).crossCons(Compound.nil)),null,globals).forceAllSolutions();
			return env.lookupVariable(LispSymbolCatalog.Result);
		}

		/// <summary>
		/// Binder for id 3. It takes exactly one argument and binds it to `IndexSymbol`.
		/// </summary>
		public Flowable BindThirdArgument(Compound exp, Environment env, Globals globals)
		{
			Frame uframe=PairFrame.nil;
			
			if((exp==Compound.nil)||(exp.cdr!=Compound.nil))
				return KStream.theEmptyStream;
			
			uframe=uframe.addBinding(new Binding(LispSymbolCatalog.IndexSymbol,(Flowable)exp.car));
			
			return uframe;
		}

		/// <summary>
		/// Body for id 3. It fetches the variable at `IndexSymbol` from `PVars` and appends one
		/// `(name, type)` pair to the end of `Result`. `Result` therefore grows by one pair per
		/// call.
		/// </summary>
		public Flowable AssertFact(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(LispSymbolCatalog.PVar,MUtils.the_sexecuting(LispSymbolCatalog.GetVar,env.lookupVariable(LispSymbolCatalog.PVars)).apply(env.lookupVariable(LispSymbolCatalog.IndexSymbol).crossCons(Compound.nil),null,globals))).forceAllSolutions();
			// `TypeKind` and `EnumType` come from the id 1 environment. For an enum the type part
			// is an `Epair` of `EnumType` and the variable's value converted by
			// `StringToNumberAlt`; otherwise it is a type expression built from the variable's
			// type.
			Flowable typeKindTest=env.lookupVariable(LispSymbolCatalog.EqualOp).apply(env.lookupVariable(LispSymbolCatalog.TypeKind).crossCons(env.lookupVariable(LispSymbolCatalog.TypeKindEnum).crossCons(Compound.nil)),null,globals);
			if(typeKindTest.getHead()==Globals.FALSE)
				((Sexp)env.defineVariable(LispSymbolCatalog.TypeSymbol,env.lookupVariable(LispSymbolCatalog.CreateTypeExpression).apply(MUtils.the_sexecuting(LispSymbolCatalog.GetVarType,env.lookupVariable(LispSymbolCatalog.PVar)).apply((Compound)Compound.nil,null,globals).crossCons(Compound.nil),null,globals))).forceAllSolutions();
			else
				((Sexp)env.defineVariable(LispSymbolCatalog.TypeSymbol,env.lookupVariable(LispSymbolCatalog.Epair).apply(env.lookupVariable(LispSymbolCatalog.EnumType).crossCons(env.lookupVariable(LispSymbolCatalog.StringToNumberAlt).apply(MUtils.the_sexecuting(LispSymbolCatalog.KGetValue,env.lookupVariable(LispSymbolCatalog.PVar)).apply((Compound)Compound.nil,null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
			
			// Builds a new segment from `Result`'s current elements followed by the new pair and
			// stores it back into `Result`. The result of `setVariable` is returned.
			return env.setVariable(LispSymbolCatalog.Result,env.lookupVariable(LispSymbolCatalog.Segment).apply(env.lookupVariable(LispSymbolCatalog.Result).crossAppend(env.lookupVariable(LispSymbolCatalog.Epair).apply(MUtils.the_sexecuting(LispSymbolCatalog.KGetName,env.lookupVariable(LispSymbolCatalog.PVar)).apply((Compound)Compound.nil,null,globals).crossCons(env.lookupVariable(LispSymbolCatalog.TypeSymbol).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals));
		}

		/// <summary>
		/// Entry of the id 0 matcher. It takes exactly one argument and starts from an empty frame.
		/// </summary>
		public Flowable MatchFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame uframe=PairFrame.nil;
			
			if((exp==Compound.nil)||(exp.cdr!=Compound.nil))
				return KStream.theEmptyStream;
			
			return MatchAtomArgument(exp.car,uframe,env,globals);
		}

		/// <summary>
		/// Only a `StringAtom` can match; its characters become the list that is searched. Any
		/// other atom yields no solutions.
		/// </summary>
		public Flowable MatchAtomArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is StringAtom)
				return MatchSequence(((StringAtom)exp).toCharList(),cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSequenceRest(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Searches every split point of the character list, binding `Content` to the characters
		/// before the split. For "ab" it first tries the whole list with `Content` empty. Next it
		/// tries `(b)` with `Content` `(a)`. Finally it tries nil with `Content` `(a b)`.
		/// </summary>
		public Flowable MatchSequenceRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame framecopy=cframe;
			Flowable mycf=null;
			// `collectseg` spans from `iseg` up to the current position, and `setEnd` below
			// extends the same object in place as `exp` advances.
			SegmentAtom collectseg=new SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Binding(LispSymbolCatalog.Content,collectseg));
			while(exp!=Compound.nil)
			{
				// On the first split that yields solutions, the split after it is deferred in a
				// label 4 promise. `framecopy` is the frame before `Content` was added, so the
				// resumed search rebinds `Content` freshly.
				if((mycf=MatchElements(exp,cframe,env,globals))!=KStream.theEmptyStream)
					return mycf.interleave(new GenericPromise(this,4,new object[]{exp,iseg,framecopy,env,globals}));
				exp=exp.cdr;
				collectseg.setEnd(exp);
			}
			// Reached with `exp` at nil. `MatchElements` rejects nil, so this returns the empty
			// stream.
			return MatchElements(exp,cframe,env,globals);
		}

		/// <summary>
		/// The remaining suffix must be exactly one element. That element is then matched as a
		/// segment.
		/// </summary>
		public Flowable MatchElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp==Compound.nil)||(exp.cdr!=Compound.nil))
				return KStream.theEmptyStream;
			
			return MatchSegment(exp.car,cframe,env,globals);
		}

		public Flowable MatchSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is SegmentAtom)
				return MatchSegmentElements(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// A non-empty segment must start with a tab or space. Each frame from that head test is
		/// passed to `MatchSegmentRest` through label 3, with the rest of the list and the full
		/// segment.
		/// </summary>
		public Flowable MatchSegmentElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
				return MatchHead(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,3,new object[]{exp.cdr,exp,env,globals}));
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Consumes the remaining elements while each is a tab or a space, extending `S1` to cover
		/// them. For `(Tab Space Space)`, `S1` grows from `(Tab)` to the whole list and the frame
		/// carrying `S1` is returned. Any other element makes the result empty.
		/// </summary>
		public Flowable MatchSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable solution=null;
			Frame cframe1=cframe;
			SegmentAtom collectseg=new SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Binding(LispSymbolCatalog.S1,collectseg));
			while(exp!=Compound.nil)
			{
				if((solution=MatchCurrentElement(exp.car,cframe1,env,globals))!=KStream.theEmptyStream)
				{
					exp=exp.cdr;
					// A single solution is followed inline by the loop. Several solutions are
					// handed to `flatmap` with label 2, which runs this method again on each
					// frame.
					if(solution.isSingletonStream())
						cframe1=(Frame)solution.getHead();
					else
						return solution.flatmap(new GenericInternalFunction(this,2,new object[]{exp,iseg,env,globals}));
				}
				else
					return MatchEnd(exp,cframe,env,globals);
				// Extends `S1` past the element just accepted.
				collectseg.setEnd(exp);
			}
			return MatchEnd(exp,cframe,env,globals);
		}

		public Flowable MatchCurrentElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchInterleaved(exp,cframe,env,globals);
		}

		public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchAlternatives(exp,cframe,env,globals);
		}

		/// <summary>
		/// Succeeds with the given frame only when the whole list has been used.
		/// </summary>
		public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp==Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Returns the tab test's solutions now and defers the space test to a label 1 promise.
		/// </summary>
		public Flowable MatchInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame framecopy=cframe;
			Flowable mycf=null;
			mycf=MatchTrueLiteral(exp,cframe,env,globals);
			return mycf.interleave(new GenericPromise(this,1,new object[]{exp,framecopy,env,globals}));
		}

		public Flowable MatchNilLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp.equalp(SexpressionAtoms.SpaceAtom)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}

		public Flowable MatchTrueLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp.equalp(SexpressionAtoms.TabAtom)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}

		/// <summary>
		/// Same pairing as `MatchInterleaved` for the segment head: the tab test runs now and the
		/// space test is deferred through label 0.
		/// </summary>
		public Flowable MatchAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame framecopy=cframe;
			Flowable mycf=null;
			mycf=MatchTrueAtom(exp,cframe,env,globals);
			return mycf.interleave(new GenericPromise(this,0,new object[]{exp,framecopy,env,globals}));
		}

		public Flowable MatchEmptyAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp.equalp(SexpressionAtoms.SpaceAtom)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}

		public Flowable MatchTrueAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp.equalp(SexpressionAtoms.TabAtom)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}

		/// <summary>
		/// Passes `Content`'s characters as arguments to `StringName`, then converts the result
		/// with `StringToNumberAlt`.
		/// </summary>
		public Flowable EvaluateAlternatives(Environment env, Globals globals)
		{
			return env.lookupVariable(LispSymbolCatalog.StringToNumberAlt).apply(env.lookupVariable(LispSymbolCatalog.StringName).apply(env.lookupVariable(LispSymbolCatalog.Content).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil),null,globals);
		}

		/// <summary>
		/// Resumes the deferred steps created above. Labels 0 and 1 run the space tests, 2 and 3
		/// continue `MatchSegmentRest`, 4 tries the next split of `MatchSequenceRest`, and 5
		/// evaluates `EvaluateAlternatives` for one frame under `CallXOperator`. The layout of
		/// `state` must match the array built at each creation site.
		/// </summary>
		public override Flowable call(int label,object[] state,Sexp arg)
		{
			Flowable result=null;
			switch(label)
			{
				case 5:
					// The adjoined environment goes through the static
					// `InternalFunction.addjoinresult` before use, so that slot is shared by all
					// callers.
					InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
					result=EvaluateAlternatives(InternalFunction.addjoinresult,(Globals)state[0]);
					break;
				case 4:
					result=MatchSequenceRest(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
					break;
				case 3:
					result=MatchSegmentRest((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
					break;
				case 2:
					result=MatchSegmentRest((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
					break;
				case 1:
					result=MatchNilLiteral((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
					break;
				case 0:
					result=MatchEmptyAtom((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
					break;
			}
			return result;
		}

		/// <summary>
		/// Selects the body run by `apply`: 0 matcher, 1 pattern query, 2 iteration, 3 per-index
		/// fact, 4 typed argument.
		/// </summary>
		public int closureid=0;

		/// <summary>
		/// `globals` is accepted but not stored; only the environment is passed to the base class.
		/// </summary>
		public QueryClosure(int cid,Environment env,Globals globals) : base (env)
		{
			this.closureid=cid;
		}

		/// <summary>
		/// Binds the arguments for this id and, if they fit, evaluates the body in the captured
		/// environment extended by the first frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result=null;
			Flowable input=null;
			switch(closureid)
			{
				case 3:
					input=BindThirdArgument(args,env,globals);
					if(input!=KStream.theEmptyStream)
						result=AssertFact(env.adjoin((Frame)input.getHead()),globals);
					break;
				case 2:
					input=BindSingleArgument(args,env,globals);
					if(input!=KStream.theEmptyStream)
						result=ApplyRule(env.adjoin((Frame)input.getHead()),globals);
					break;
				case 4:
					input=BindTypedArgument(args,env,globals);
					if(input!=KStream.theEmptyStream)
						result=EvaluateBody(env.adjoin((Frame)input.getHead()),globals);
					break;
				case 1:
					input=BindPatternArgument(args,env,globals);
					if(input!=KStream.theEmptyStream)
						result=RunPatternQuery(env.adjoin((Frame)input.getHead()),globals);
					break;
				case 0:
					input=MatchFirstArgument(args,env,globals);
					// Outside a `CallXOperator` call only the first match frame is evaluated.
					// Under `CallXOperator` every frame is evaluated lazily through label 5.
					if(input!=KStream.theEmptyStream)
						if(exp!=LispSymbolCatalog.CallXOperator)
							result=EvaluateAlternatives(env.adjoin((Frame)input.getHead()),globals);
						else
							return input.flatmap(new GenericInternalFunction(this,5,new object[]{globals}));
					break;
			}
			// When the arguments don't fit, the call yields an empty stream under `CallXOperator`,
			// returns `exp` itself when it is a symbol, and throws `OutOfTheLanguageException`
			// otherwise.
			if(input==KStream.theEmptyStream)
			{
				if(exp==LispSymbolCatalog.CallXOperator)
					result=KStream.theEmptyStream;
				else if(exp is SymbolAtom)
					result=exp;
				else
					throw new OutOfTheLanguageException(exp);
			}
			return result;
		}

		/// <summary>
		/// Produces a closure with the same id over another environment; null is passed for
		/// `globals`, which the constructor ignores.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new QueryClosure(closureid,env,null);
		}
	}
}
