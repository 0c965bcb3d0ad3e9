/*
 * Matches s-expression forms against nested patterns and builds a rewritten call expression from
 * the result. Every matcher returns either a frame carrying the bindings gathered so far, meaning
 * success, or KStream.theEmptyStream, meaning failure, and callers test that value by reference.
 * Bindings are added by reassigning the frame that addBinding returns. EvaluateMatchRule is the
 * rule body: it matches the head form against an empty frame and picks one of two call shapes. The
 * other chains match headed forms whose arguments are walked as lists, and segments (start/end
 * pairs) are bound for later use.
 */
#pragma warning disable 1591, 1574, 109
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Closures26
{ 
	///////////////////////// Closures ////////////////////////////
	public partial class MatchClosure2 : Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Flowable MatchOptionalHead2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The helper returns non-null only when it accepts exp as a form headed by
			// IdPercentSymbol; the cdr of that result is the argument list.
			if((exp =WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.IdPercentSymbol))!=null)
			{
				return CheckSingleTerminal(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable CheckSingleTerminal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only for exactly one argument equal to ControlsName: (Controls) matches,
			// while () and (Controls x) do not.
			if(exp!=(Compound.nil) && exp.cdr==Compound.nil && exp.car.equalp(VbUpgradeNameAtoms.ControlsName))
			{
				// No binding is added, so the unchanged frame itself is the success value.
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchOptionalTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp =WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.WfcObjectSymbol))!=null)
			{
				return MatchSegmentTail2(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSegmentTail2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The same list is passed as both the cursor and the segment start, so the Attributes
			// segment begins empty at the first argument.
			return MatchSegmentBody(exp,exp,cframe,env,globals);
		}


		public Flowable MatchSegmentBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable bind=null;
			// nextframe keeps the frame from before the Attributes binding and threads the
			// bindings from each matched element. cframe, which holds the segment, is the one
			// handed to the rest matcher.
			Frame nextframe = cframe;
			Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom SegData_112388 = new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.AttributesSymbol, SegData_112388));
			while(exp!=(Compound.nil))
			{
				// Each element must match the AttributeList pattern. When one fails, the loop
				// stops and the remaining elements go to MatchSequenceRest2.
				if((bind=MatchPatternItem(exp.car,nextframe,env,globals))!=KStream.theEmptyStream)
				{
					exp=exp.cdr;
					// A single result is continued in place. With several candidate frames, the
					// rest of the walk moves into continuation 133, which receives the cursor, the
					// segment start, env and globals.
					if(bind.isSingletonStream())
					{
						nextframe = (Frame)bind.getHead();
					}
					else
					{
						return bind.flatmap(new GenericInternalFunction(this,133, new object[]{exp,iseg,env,globals}));
					}
				}
				else
				{
					return MatchSequenceRest2(exp,cframe,env,globals);
				}
				// The segment atom is already inside cframe, so moving its end here widens the
				// bound Attributes segment past every element matched so far.
				SegData_112388.setEnd(exp);
			}
			return MatchSequenceRest2(exp,cframe,env,globals);
		}

		public Flowable MatchPatternItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchVariableForm(exp,cframe,env,globals);
		}


		public Flowable MatchSequenceRest2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// At least two elements must remain. The first is bound to ActiveXFlagSymbol and the
			// second must be a Constructor form. The list after those two goes to continuation 132
			// for each frame the literal match yields.
			if(exp!=(Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.ActiveXFlagSymbol, exp.car));
				exp=exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if(exp!=(Compound.nil))
			{
				return MatchLiteralForm(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,132, new object[]{exp.cdr,env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSegmentHeadBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=(Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.NameSymbol, exp.car));
				exp=exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindSegmentRemainder3(exp,exp,cframe,env,globals);
		}


		public Flowable BindSegmentRemainder3(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The assignment expression yields the new frame. Rest is bound to everything after
			// the first element, up to the end of the list.
			return cframe = cframe.addBinding(new Binding(WellKnownSymbols.RestSymbol, new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Compound.nil)));
		}

		public Flowable MatchLiteralForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp =WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.ConstructorSymbol))!=null)
			{
				return MatchLiteralTail(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchLiteralTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The first Constructor argument must equal C1ValueItemTypeName. S0 then binds the
			// remaining arguments as one segment running to the end of the list.
			if(exp!=(Compound.nil) && exp.car.equalp(VbUpgradeNameAtoms.C1ValueItemTypeName))
			{
				exp=exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindLiteralSegment2(exp,exp,cframe,env,globals);
		}


		public Flowable BindLiteralSegment2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(WellKnownSymbols.S0Symbol, new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Compound.nil)));
		}

		public Flowable MatchVariableForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp =WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.AttributeListSymbol))!=null)
			{
				return MatchBoundOrFree(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchBoundOrFree(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// When X is already bound, the arguments must repeat that earlier segment exactly.
			// Otherwise X is bound fresh to a new segment.
			if(cframe.getValue(WellKnownSymbols.XSymbol)!=null)
			{
				return MatchBoundSegment9(exp,cframe,env,globals);
			}
			else
			{
				return MatchSegmentInterleave(exp,exp,cframe,env,globals);
			}
		}


		public Flowable MatchSegmentInterleave(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame nextframe = cframe;
			Flowable bind=null;
			// The segment starts empty at iseg and is bound under XSymbol before the walk, so
			// later setEnd calls change the bound value.
			Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom SegData_112018 = new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.XSymbol, SegData_112018));
			while(exp!=(Compound.nil))
			{
				// Inside the loop exp is non-nil, so this check fails and the segment grows by one
				// element per pass. For (a b), the end moves to (b) and then to nil, leaving X
				// bound to (a b) when the final check succeeds.
				if((bind=CheckPatternEndNil(exp,cframe,env,globals))!=KStream.theEmptyStream)
				{
					return bind.interleave(new GenericPromise(this,131, new object[]{exp,iseg,nextframe,env,globals}));
				}
				exp=exp.cdr;
				SegData_112018.setEnd(exp);
			}
			return CheckPatternEndNil(exp,cframe,env,globals);
		}

		public Flowable MatchBoundSegment9(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound segEnd=null;
			Compound checkerEnd=null;
			Sexp val = cframe.getBinding(WellKnownSymbols.XSymbol).firstValue();
			Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment;
			// A non-segment value under X throws rather than failing the match, so X must only
			// ever be bound by MatchSegmentInterleave.
			Boolean getSegment = (val is Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom);
			if(getSegment)
			{
				segment = (Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(val);
									segEnd = segment.getEnd();
					checkerEnd = segment.getStart();
							}
			else
			{
				throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			// The segment end is tested by reference, walking from start to end while consuming
			// exp in step. If X is (a b), then (a b) matches, (a b c) fails at
			// CheckPatternExhausted, and (a) fails when exp runs out.
			while(checkerEnd!=(segEnd))
			{
				if(exp!=(Compound.nil))
				{
					if(!exp.car.equalp(checkerEnd.car))
					{
						return KStream.theEmptyStream;
					}
				}
				else
				{
					return KStream.theEmptyStream;
				}
				checkerEnd=checkerEnd.cdr;
				exp=exp.cdr;
			}
			return CheckPatternExhausted(exp,cframe,env,globals);
		}

		public Flowable CheckPatternExhausted(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp==(Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable CheckPatternEndNil(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp==(Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}



		public Flowable EvaluateMatchRule(Environment env, Globals globals)
		{
			// The subject is the head of ObjectName's value. Matching starts from the empty
			// PairFrame.nil, so only bindings made by this match are adjoined.
			Sexp expComp = env.lookupVariable(WellKnownSymbols.ObjectNameSymbol).getHead();
			Flowable copiedBind=null;
			Frame cframeComp = PairFrame.nil;
			// Only the first frame of a successful match is adjoined to env. Any further solutions
			// are ignored.
			if((copiedBind=MatchHeadForm(expComp,cframeComp,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)copiedBind.getHead());
				// This builds call%(.(.(Control, id%(Columns)), id%(Add)), param%(.(this(),
				// id%(Name)))), where Control is the value bound by MatchPairForm. The one-element
				// compounds for Columns and Add are created on first use and then reused from
				// VbUpgradeNameAtoms.
				return env.lookupVariable(WellKnownSymbols.CallPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.DotSymbol).apply(env.lookupVariable(WellKnownSymbols.DotSymbol).apply(env.lookupVariable(WellKnownSymbols.ControlSymbol).crossCons(env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(( (VbUpgradeNameAtoms.CachedCompound55!= null) ? VbUpgradeNameAtoms.CachedCompound55 : (VbUpgradeNameAtoms.CachedCompound55 = new Compound(VbUpgradeNameAtoms.ColumnsName,Compound.nil))),null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(( (VbUpgradeNameAtoms.CachedCompound51!= null) ? VbUpgradeNameAtoms.CachedCompound51 : (VbUpgradeNameAtoms.CachedCompound51 = new Compound(VbUpgradeNameAtoms.AddName,Compound.nil))),null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(WellKnownSymbols.ParamPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.DotSymbol).apply(env.lookupVariable(WellKnownSymbols.ThisSymbol).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.NameSymbol).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals);
			}
			else
			{
				// On failure an empty frame is adjoined instead, and the call targets ObjectName
				// directly: call%(.(ObjectName, id%(Add)), param%(.(this(), id%(Name)))).
				copiedBind = PairFrame.nil;
				env=env.adjoin((Frame)copiedBind.getHead());
				return env.lookupVariable(WellKnownSymbols.CallPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.DotSymbol).apply(env.lookupVariable(WellKnownSymbols.ObjectNameSymbol).crossCons(env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(( (VbUpgradeNameAtoms.CachedCompound51!= null) ? VbUpgradeNameAtoms.CachedCompound51 : (VbUpgradeNameAtoms.CachedCompound51 = new Compound(VbUpgradeNameAtoms.AddName,Compound.nil))),null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(WellKnownSymbols.ParamPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.DotSymbol).apply(env.lookupVariable(WellKnownSymbols.ThisSymbol).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.NameSymbol).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals);
			}

		}

		public Flowable MatchHeadForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp =WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.DotSymbol))!=null)
			{
				return MatchPairForm(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchPairForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The dot form needs exactly two arguments. The first is bound to ControlSymbol, and
			// the second must be an IdPercent form whose arguments go to ExpectEndOfInput.
			if(exp!=(Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.ControlSymbol, exp.car));
				exp=exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if(exp!=(Compound.nil) && exp.cdr==Compound.nil)
			{
				return MatchTailForm(exp.car,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchTailForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp =WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.IdPercentSymbol))!=null)
			{
				return ExpectEndOfInput(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


	}

}
