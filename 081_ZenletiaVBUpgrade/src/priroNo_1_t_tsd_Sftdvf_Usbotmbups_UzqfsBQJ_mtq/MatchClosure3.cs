/*
 * Implements four one-argument closures, chosen in apply by closureid: 0 returns its argument, 1
 * checks a value with IsString and then resolves it to a type form, 2 negates an IsNull test on a
 * hash lookup, and 3 answers FALSE. Each clause first builds a Frame that binds its single
 * argument, and apply evaluates the body in the captured environment adjoined with that frame. The
 * call method is the continuation entry used by the GenericInternalFunction and GenericPromise
 * objects made here: label 0 resumes the segment search, label 1 filters guard answers, and label
 * 2 resolves each frame of a stream. An argument list without exactly one item fails the clause,
 * and apply then returns the empty stream or the calling symbol, or throws.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq
{
	[Serializable]
	public class MatchClosure3 : ClosureAtom
	{
		/// <summary>
		/// Clause 3 pattern: gives an empty frame only for a list of exactly one element; an empty
		/// or longer list gives the empty stream, so apply treats the call as unmatched.
		/// </summary>
		public Flowable EmptyMatchFrame(Compound exp, Environment env, Globals globals)
		{
			Frame yret = PairFrame.nil;
			if(exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream;
			else 
			return yret;
		}
		public Flowable FalseResult(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}
		/// <summary>
		/// Clause 2 pattern: binds the single argument to ClassNameAlt; any other argument count
		/// gives the empty stream.
		/// </summary>
		public Flowable BindSingleVariable(Compound exp, Environment env, Globals globals)
		{
			Frame yret = PairFrame.nil;
			if(exp == Compound.nil || exp.cdr != Compound.nil) 
				return KStream.theEmptyStream;
			yret = yret.addBinding(new Binding(SymbolCatalog.ClassNameAlt, (Flowable)exp.car));
			return yret;
		}
		public Flowable TestNotMatch(Environment env, Globals globals)
		{
			// Runs GetHash on ClassNameAlt and the result of running ClassesWithInterface on
			// InterfacesManager, passes that to IsNull, and inverts the answer: a non-FALSE IsNull
			// head gives FALSE, otherwise TRUE.
			return env.lookupVariable(SymbolCatalog.IsNull).apply(env.lookupVariable(SymbolCatalog.GetHash).apply(env.lookupVariable(SymbolCatalog.ClassNameAlt).crossCons(MUtils.the_sexecuting(SymbolCatalog.ClassesWithInterface, env.lookupVariable(SymbolCatalog.InterfacesManager)).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals)
			.getHead() != Globals.FALSE ?
			Globals.FALSE : Globals.TRUE;
		}
		/// <summary>
		/// Clause 1 pattern: binds the single argument to CompleteName2, then ContinueMatch runs
		/// the IsString guard, so the frame survives only if the guard holds.
		/// </summary>
		public Flowable MatchFirstElement(Compound exp, Environment env, Globals globals)
		{
			Frame yret = PairFrame.nil;
			if(exp == Compound.nil || exp.cdr != Compound.nil) 
				return KStream.theEmptyStream;
			return ContinueMatch(BindElement(exp.car, yret, env, globals), env, globals);
		}
		public Flowable ContinueMatch(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable yv = null;
			// The guard runs in the environment extended with the new frame, so CompleteName2 is
			// visible to it.
			yv = CallWithEmptySequence(env.adjoin((Frame)matchresult), globals);
			if (yv == KStream.theEmptyStream)
				yv = KStream.theEmptyStream;
			else if (yv.isSingletonStream())
				if (yv != Globals.FALSE)
					return matchresult;
				else
					yv = KStream.theEmptyStream;
			else 
				yv = yv.flatmap(new GenericInternalFunction(this, 1, new object[] { matchresult }));
			return yv;
		}
		public Flowable CallWithEmptySequence(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.IsString).apply(env.lookupVariable(SymbolCatalog.CompleteName2).crossCons(Compound.nil), null, globals);
		}
		public Flowable BindElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.CompleteName2, (Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Body of clause 1. The inner conditional acts as an and: if HasMatch fails it tests
		/// IsEqual on GetLeftSide and GetRightSide of CompleteName2, and if HasMatch succeeds it
		/// yields FALSE. A non-FALSE result returns IdType of CompleteName2; FALSE, including every
		/// HasMatch success, goes to DefineAndForce.
		/// </summary>
		public Flowable ResolveChoice(Environment env, Globals globals)
		{
			return (HasMatch(env, globals).getHead() != Globals.FALSE ?
			Globals.FALSE :
			env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.GetLeftSide).apply(env.lookupVariable(SymbolCatalog.CompleteName2).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.GetRightSide).apply(env.lookupVariable(SymbolCatalog.CompleteName2).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals))
			.getHead() == Globals.FALSE ?
			DefineAndForce(env, globals) :
			env.lookupVariable(SymbolCatalog.IdType).apply(env.lookupVariable(SymbolCatalog.CompleteName2).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// TRUE when the head of CompleteName2 is a StringAtom whose characters fit the pattern of
		/// MatchSequence; the match stream is only tested for emptiness.
		/// </summary>
		public Flowable HasMatch(Environment env, Globals globals)
		{
			Sexp yv = env.lookupVariable(SymbolCatalog.CompleteName2).getHead();
			Flowable yt = null;
			Frame y = PairFrame.nil;
			if((yt = MatchStringAtom(yv, y, env, globals)) != KStream.theEmptyStream)
				return Globals.TRUE;
			else
			{
				return Globals.FALSE;
			}
		}
		public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is StringAtom)
				return MatchSequence(((StringAtom)exp).toCharList(), cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts the search with an empty segment whose start and end are both the head of the
		/// list.
		/// </summary>
		public Flowable MatchSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentSequence(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Looks for a split: the elements before a DotChar marker form segment S, and what follows
		/// the marker must repeat S and then end. For a b M a b, with M the marker, positions 0 and
		/// 1 fail; at position 2 S is a b, the marker is skipped and a b matches a b, giving the
		/// frame.
		/// </summary>
		public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tcframe = cframe;
			Flowable v = null;
			// The same SegmentAtom stays bound in cframe while setEnd moves its end, so each
			// SkipMarker call sees the segment grown to the current position.
			SegmentAtom segtemp = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolS, segtemp));
			while(exp != Compound.nil)
			{
				if((v = SkipMarker(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return v.interleave(new GenericPromise(this, 0, new object[] { exp, iseg, tcframe, env, globals }));
				exp = exp.cdr;
				segtemp.setEnd(exp); //segment iterates over list
			}
			// Here exp is nil, so SkipMarker gives the empty stream.
			return SkipMarker(exp, cframe, env, globals);
		}
		/// <summary>
		/// Fails unless the current element equals TyperConstants.DotChar; otherwise matching
		/// continues after it.
		/// </summary>
		public Flowable SkipMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.car.equalp(TyperConstants.DotChar))
				exp = exp.cdr;
			else return KStream.theEmptyStream;
			return MatchSegmentElements(exp, cframe, env, globals);
		}
		/// <summary>
		/// Walks the segment bound to SymbolS against exp element by element; any difference, or
		/// exp ending before the segment does, gives the empty stream.
		/// </summary>
		public Flowable MatchSegmentElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound segend = null;
			Compound segs = null;
			Sexp temp = cframe.getBinding(SymbolCatalog.SymbolS).firstValue();
			if(temp is SegmentAtom)
			{
				SegmentAtom segTemp = (SegmentAtom)temp;
				segend = segTemp.getEnd();
				segs = segTemp.getStart();
			}
			else
				throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			while(segs != segend)
			{
				if(exp != Compound.nil)
				{
					if(!exp.car.equalp(segs.car)) //atom missmatch
						return KStream.theEmptyStream;
				}
				else return KStream.theEmptyStream; //eample too short for current segment
				segs = segs.cdr;
				exp = exp.cdr;
			}
			
			// Nothing may follow the repeated segment, so a b M a b c fails.
			return CheckEndOfSequence(exp, cframe, env, globals);
		}
		public Flowable CheckEndOfSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil)
				return cframe;
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Defines LeftSide as CompleteNameToDot of the left side of CompleteName2 and forces all
		/// its solutions before HasDefinedMatch reads LeftSide.
		/// </summary>
		public Flowable DefineAndForce(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolCatalog.LeftSide, env.lookupVariable(SymbolCatalog.CompleteNameToDot).apply(env.lookupVariable(SymbolCatalog.GetLeftSide).apply(env.lookupVariable(SymbolCatalog.CompleteName2).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			Flowable checkresult;
			if (HasDefinedMatch(env, globals).getHead() != Globals.FALSE)
			{
				// Only when LeftSide passes the DotType check is SetIsType run on it with the
				// argument list (TRUE); otherwise TRUE is used.
				Flowable checker = MUtils.the_sexecuting(SymbolCatalog.SetIsType, env.lookupVariable(SymbolCatalog.LeftSide));
				// The argument list is built once and kept in a static field, shared by every
				// closure.
				if (TyperConstants.DecimalCompound == null)
					TyperConstants.DecimalCompound = new Compound(Globals.TRUE, Compound.nil);
				checkresult = checker.apply(TyperConstants.DecimalCompound, null, globals);
			}
			else
				checkresult = Globals.TRUE;
			// Forced for its effect; the value is not used afterwards.
			checkresult.forceAllSolutions();
			// Result is DotType applied to LeftSide and IdType of the right side of CompleteName2.
			return env.lookupVariable(SymbolCatalog.DotType).apply(
					env.lookupVariable(SymbolCatalog.LeftSide).crossCons(env.lookupVariable(SymbolCatalog.IdType).apply(env.lookupVariable(SymbolCatalog.GetRightSide).apply(env.lookupVariable(SymbolCatalog.CompleteName2).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// TRUE when WfeHelper.wfeFunctorCheckExpression accepts the head of LeftSide against
		/// DotType; the Rest binding made on the way is not read here.
		/// </summary>
		public Flowable HasDefinedMatch(Environment env, Globals globals)
		{
			Sexp yv = env.lookupVariable(SymbolCatalog.LeftSide).getHead();
			Flowable yt = null;
			Frame y = PairFrame.nil;
			if((yt = CheckFunctorExpression(yv, y, env, globals)) != KStream.theEmptyStream)
				return Globals.TRUE;
			else
			{
				return Globals.FALSE;
			}
		}
		public Flowable CheckFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType))!=null)
				return MatchFunctorArguments(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable MatchFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds Rest to a segment running from the first argument to the end of the list.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Clause 0 pattern: binds the single argument to SymbolX, which LookupSingleton returns,
		/// so clause 0 gives back its argument.
		/// </summary>
		public Flowable BindSingleton(Compound exp, Environment env, Globals globals)
		{
			Frame yret = PairFrame.nil;
			if(exp == Compound.nil || exp.cdr != Compound.nil) 
				return KStream.theEmptyStream;
			yret = yret.addBinding(new Binding(SymbolCatalog.SymbolX, (Flowable)exp.car));
			return yret;
		}
		public Flowable LookupSingleton(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SymbolX);
		}
		/// <summary>
		/// Continuation entry: label picks the saved step to resume, and state holds the values
		/// captured when the GenericInternalFunction or GenericPromise was made.
		/// </summary>
		public override Flowable call (int label, object[] state, Sexp arg)
		{
			Flowable yret = null;
			switch(label)
			{
				case 2:
				{
					// Label 2: extends the closure's environment with the frame at the head of
					// arg, stores it in the static InternalFunction.addjoinresult, and resolves
					// clause 1 there.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					yret = ResolveChoice(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				}
				case 1:
				{
					if(arg != Globals.FALSE)
						yret = (Flowable)state[0];
					else
						return KStream.theEmptyStream;
					break;
				}
				case 0:
				{
					// Label 0: resumes MatchSegmentSequence one element past the split that
					// already matched, with the saved segment start and frame.
					yret = MatchSegmentSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				}
			}
			return yret;
		}
		
		/// <summary>
		/// Selects the clause that apply runs; getcopy carries it into the copy.
		/// </summary>
		public int closureid = 0;
		public MatchClosure3(int cid, Environment env, Globals globals): base (env)
		{
			this.closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable yret = null;
			Flowable yv = null;
			switch(closureid)
			{
				case 3:
				{
					if((yv = EmptyMatchFrame(args, env, globals)) != KStream.theEmptyStream)
						yret = FalseResult(env.adjoin((Frame)yv.getHead()), globals);
					break;
				}
				case 2:
				{
					if((yv = BindSingleVariable(args, env, globals)) != KStream.theEmptyStream)
						yret = TestNotMatch(env.adjoin((Frame)yv.getHead()), globals);
					break;
				}
				case 1:
				{
					if((yv = MatchFirstElement(args, env, globals)) != KStream.theEmptyStream)
						if(exp != SymbolCatalog.CallXOperator)
							yret = ResolveChoice(env.adjoin((Frame)yv.getHead()), globals);
						else
							yret = yv.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
					break;
				}
				case 0:
				{
					if((yv = BindSingleton(args, env, globals)) != KStream.theEmptyStream)
						yret = LookupSingleton(env.adjoin((Frame)yv.getHead()), globals);
					break;
				}
			}
			// No clause matched: under CallXOperator the result is the empty stream, a SymbolAtom
			// exp is returned as it is, and any other exp raises OutOfTheLanguageException.
			if(yv == KStream.theEmptyStream)
			{
				if(exp == SymbolCatalog.CallXOperator) yret = KStream.theEmptyStream;
				else 
				if(exp is SymbolAtom) yret = exp;
				else throw new OutOfTheLanguageException(exp);
			}
			return yret;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			// Same closureid over the new environment; globals is passed as null because the
			// constructor does not keep it.
			return new MatchClosure3(this.closureid, env, null);
		}
	}
}
