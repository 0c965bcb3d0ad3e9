/*
 * Implements four pattern-matched special forms of a Kablok-runtime interpreter in one closure
 * class, with closureid choosing which form apply runs. Each form first matches its argument list
 * with a helper that returns a Frame of bindings, or KStream.theEmptyStream on mismatch. It then
 * evaluates a body in env adjoined with the head of that result. Bodies look up and apply symbols
 * such as MappingTable, StubToTargetName2 and GetNewNetPlatformName, so those must be defined in
 * the environment before a form runs. The dotted-name form enumerates splits of a string at
 * DotCharacter lazily, resuming the scan through call with label 0 and joining each split through
 * call with label 1.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq
{
	/// <summary>
	/// Each instance carries a closureid fixed at construction, and getcopy keeps that id when
	/// rebinding to a new environment. call is the entry point for the delayed callbacks this class
	/// hands to GenericPromise and GenericInternalFunction.
	/// </summary>
	[System.Serializable()]
	public class SpecialFormClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{	
		/// <summary>
		/// Accepts only a one-element argument list. An empty list, or one with a second element,
		/// yields theEmptyStream; otherwise the result is a fresh frame binding TypeName to the
		/// sole element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeArgumentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{	Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.TypeName,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			return frame;
		}

		/// <summary>
		/// Defines StubName as the resolved mapping and calls forceAllSolutions on what
		/// defineVariable returns, so the definition is evaluated before StubName is read back. The
		/// form's result is StubToTargetName2 applied to a one-element list holding StubName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAndApply(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{	((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolAtoms.StubName,ResolveBindings(env,globals))).forceAllSolutions();
			return env.lookupVariable(SymbolAtoms.StubToTargetName2).apply(env.lookupVariable(SymbolAtoms.StubName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
		}

		/// <summary>
		/// Applies the MapType executor over MappingTable to the bound TypeName and keeps only the
		/// head of the result stream, so a mapping that yields several answers contributes just its
		/// first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{	Zenletia.Kablok.Runtime.parser.sexpressions.Sexp result=Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.MapType,env.lookupVariable(SymbolAtoms.MappingTable)).apply(env.lookupVariable(SymbolAtoms.TypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable auximp=null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame auxframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A head built with the Constructor functor and exactly one argument binds MapName to
			// that argument, which IterateUntilFalse may then replace. Any other head takes the
			// else branch, which returns the TypeName value unchanged.
			if((auximp=MatchFunctorTail(result,auxframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{	env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)auximp.getHead());
				return IterateUntilFalse(env,globals);
			}
			else
			{	auximp=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)auximp.getHead());
				return env.lookupVariable(SymbolAtoms.TypeName);
			}
		}


		/// <summary>
		/// Calls CurrentMigrationToNewNetPlatform with no arguments. When its head is Globals.FALSE
		/// the conditional yields TRUE and nothing changes; otherwise MapName is set to
		/// GetNewNetPlatformName applied to the current MapName. forceAllSolutions makes that
		/// assignment happen before MapName is returned. The check and update run once per call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IterateUntilFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{	(env.lookupVariable(SymbolAtoms.CurrentMigrationToNewNetPlatform).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:env.setVariable(SymbolAtoms.MapName,env.lookupVariable(SymbolAtoms.GetNewNetPlatformName).apply(env.lookupVariable(SymbolAtoms.MapName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals))).forceAllSolutions();
			return env.lookupVariable(SymbolAtoms.MapName);
		}



		/// <summary>
		/// wfeFunctorCheckExpression returns null when exp is not a Constructor form. Otherwise its
		/// cdr, the argument list, goes to BindSingleArgument together with the caller's frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{	if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.Constructor))!=null)
				return BindSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Uses the same one-element rule as MakeArgumentFrame, but extends the given frame with a
		/// MapName binding instead of starting from an empty frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{	if((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.MapName,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			return cframe;
		}

		/// <summary>
		/// Matches only a single argument that is equalp to ObjectTypeName, and returns an empty
		/// frame so that the match carries no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{	Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeConstants.ObjectTypeName)))
				return frame;
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// The ObjectTypeName form's result is UpgradeConstants.VbObjectAttribute, whatever the
		/// environment holds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetDefaultValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{	return UpgradeConstants.VbObjectAttribute;
		}

		/// <summary>
		/// Requires exactly one argument, which MatchStringAtom then requires to be a StringAtom.
		/// Its character list goes to the dot-splitting matcher, starting from an empty frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{	Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				return MatchStringAtom(exp.car,frame,env,globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{	if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
				return MatchCharSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(),cframe,env,globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Starts the scan with the segment start and the current position both at the head of the
		/// character list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{	return MatchSegment(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Enumerates the splits of the characters at each DotCharacter. prev keeps the frame
		/// without S1, so a resumed scan can bind a fresh S1. seg starts empty, running from iseg
		/// to exp, and setEnd moves its end past each non-dot character, so when a dot is found seg
		/// spans from iseg up to that dot. For the list a . b . c, the first answer is S1 = a and
		/// S2 = b . c. The promise then resumes after the first dot with iseg still at a, so the
		/// next answer is S1 = a . b and S2 = c.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{	Zenletia.Kablok.Runtime.evaluator.environments.Frame prev=cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable imp=null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.S1,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)seg));

			while(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// On a match the first answer is returned at once, and the remaining splits come
				// from a GenericPromise with label 0. call turns that promise into MatchSegment on
				// the list after this dot, and interleave merges the two streams.
				if((imp=SkipMatchedPrefix(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					return imp.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,0,exp,iseg,prev,env,globals));
				exp=exp.cdr;
				seg.setEnd(exp);
			}
			// Here exp is at the end of the list, so SkipMatchedPrefix sees nil and returns
			// theEmptyStream; a string with no dot therefore yields no frames.
			return SkipMatchedPrefix(exp,cframe,env,globals);
		}

		/// <summary>
		/// Matches only when the current character is equalp to DotCharacter. The dot itself is
		/// dropped and the rest of the list goes to BindSegmentRest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipMatchedPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{	if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(UpgradeConstants.DotCharacter)))
				exp=exp.cdr;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return BindSegmentRest(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Binds S2 to the segment from exp to the end of the list; the iseg parameter is not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{	return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.S2,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Builds the character list S1, then UnderscoreChar, then S2, and applies String to it to
		/// make one string, which is passed to StubToTargetName2. With S1 = a . b and S2 = c, the
		/// string is a . b followed by UnderscoreChar and c, so only the chosen dot is replaced.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable JoinResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{	return env.lookupVariable(SymbolAtoms.StubToTargetName2).apply(env.lookupVariable(SymbolAtoms.String).apply(env.lookupVariable(SymbolAtoms.S1).crossAppend(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeConstants.UnderscoreChar).crossCons(env.lookupVariable(SymbolAtoms.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
		}

		/// <summary>
		/// Uses the same one-element rule, binding S to the sole argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{	Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.S,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			return frame;
		}

		/// <summary>
		/// Form 0's result is StubCheckInternalNames applied to a one-element list holding S.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{	return env.lookupVariable(SymbolAtoms.StubCheckInternalNames).apply(env.lookupVariable(SymbolAtoms.S).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
		}

		/// <summary>
		/// Callback entry for the delayed objects created in this class. Label 0 comes from
		/// MatchSegment's promise, whose state holds exp at the dot, iseg, the frame before S1, env
		/// and globals, in that order; state[0].cdr restarts the scan just past the dot. Label 1
		/// comes from apply's flatmap, with globals in state[0]. Each frame arg is adjoined to this
		/// closure's env, and the extended environment is stored in the static
		/// InternalFunction.addjoinresult, where JoinResults evaluates. Any other label returns
		/// null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{	Zenletia.Kablok.Runtime.evaluator.streams.Flowable res=null;
			switch(label)
			{
				case 1: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
						res=JoinResults(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
						break;
				case 0: res= MatchSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
						break;
			}
			return res;
		}

		/// <summary>
		/// Selects the form apply runs: 0, 1, 2 or 3.
		/// </summary>
		public int closureid=0;

		/// <summary>
		/// globals is accepted but not stored; only env goes to the base closure.
		/// </summary>
		public SpecialFormClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{	closureid=cid;
		}

		/// <summary>
		/// A matcher turns args into a frame or theEmptyStream, and on a match the body runs in env
		/// adjoined with the head of that result.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{	Zenletia.Kablok.Runtime.evaluator.streams.Flowable res=null,partialres=null;
			switch(closureid)
			{	
				case 3:
					partialres=MakeArgumentFrame(args, env, globals);
					if(partialres!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						res=DefineAndApply(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)partialres.getHead()), globals);
					break;
				case 2:
					partialres=CheckEmptyFrame(args, env, globals);
					if(partialres!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						res=GetDefaultValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)partialres.getHead()), globals);
					break;
				case 1:
					partialres=MatchSingleAtom(args, env, globals);
					if(partialres!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{	if (exp != SymbolAtoms.CallXOperator)
							res=JoinResults(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)partialres.getHead()), globals);
						else
							res=partialres.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,1,(Zenletia.Kablok.Runtime.evaluator.Globals)globals));
					}
					break;

				case 0:
					partialres=BindFirstExpression(args, env, globals);
					if(partialres!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						res=ApplyExpression(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)partialres.getHead()), globals);
					break;
			}
			// On mismatch the outcome depends on exp. For CallXOperator the result is an empty
			// stream, any other SymbolAtom is returned as it stands, and anything else raises
			// OutOfTheLanguageException.
			if(partialres==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == SymbolAtoms.CallXOperator)
					res= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					res= exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			return res;
		}

		/// <summary>
		/// Rebinds to a new environment with the same closureid. globals is passed as null because
		/// the constructor does not keep it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{	return new SpecialFormClosure(closureid, env, null);
		}
	}
}
