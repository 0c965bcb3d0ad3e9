/*
 * Rewrites one matched expression into target code, choosing between a plain member access or
 * assignment and a call on a helper object whose method name is built from a prefix and a new
 * field name. BindParameters and BindExpressionArgument fill a frame from the closure's arguments,
 * and Run then reads those bindings back from the environment through RewriteExpression. Each
 * matcher returns a Frame on success or KStream.theEmptyStream on failure, and callers test for
 * failure by comparing against that shared instance. Further match alternatives are deferred
 * through GenericPromise or GenericInternalFunction, selected by an integer index on this closure.
 */
namespace Zenletia.VBUpgrade.Closures18
{
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

	[Serializable]
	public partial class ClauseClosure:ClosureAtom
	{
		/// <summary>
		/// Accepts exactly two arguments. The first is bound as NewFieldName and the second as
		/// ExpectedType, and RewriteExpression later reads both back from the environment.
		/// </summary>
		public Flowable BindParameters(Compound exp,Environment env,Globals globals)
		{
			Frame frame=PairFrame.nil;
			// With (foo Integer), foo becomes NewFieldName and Integer becomes ExpectedType. A
			// list of one or three arguments binds nothing.
			if(exp.Length()==2)
			{
				frame=frame.addBinding(new Binding(MappingSymbols.NewFieldName,exp.car));
				exp=exp.cdr;
				frame=frame.addBinding(new Binding(MappingSymbols.ExpectedType,exp.car));
				return frame;
			}
			else
			{
				// Failure is signalled by the shared empty stream rather than by null, so callers
				// can compare by reference.
				return KStream.theEmptyStream;
			}
		}
		public Flowable MakeClosure(Environment env,Globals globals)
		{
			return new ClauseClosure(5,env,globals);
		}
		public Flowable BindExpressionArgument(Compound exp,Environment env,Globals globals)
		{
			Frame frame=PairFrame.nil;
			// True only when exp is non-empty and its tail is empty, so exactly one argument is
			// accepted and bound as Expression.
			if(!(exp==Compound.nil||exp.cdr!=Compound.nil))
			{
				frame=frame.addBinding(new Binding(MappingSymbols.Expression,exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable Run(Environment env,Globals globals)
		{
			// Expects the environment to already hold Expression, NewFieldName and ExpectedType
			// from the binding methods above.
			return RewriteExpression(env,globals);
		}
		public Flowable RewriteExpression(Environment env,Globals globals)
		{
			// getHead takes the first element of the bound value to get the expression to be
			// rewritten.
			Sexp expression=env.lookupVariable(MappingSymbols.Expression).getHead();
			Flowable match=null;
			Frame frame=PairFrame.nil;
			// The unary form is tried first, starting from an empty frame. The assignment pattern
			// is tried only if this attempt yields the empty stream.
			match=ApplyUnaryForm(expression,frame,env,globals);
			if(match!=KStream.theEmptyStream)
			{
				// Only the first matching frame is used; adjoining it makes the matched variables,
				// such as SymbolX, visible to the lookups that build the output.
				env=env.adjoin((Frame)match.getHead());
				// For a target that is not special, this builds a Dot form of ArrowRes(x) and
				// Id(NewFieldName). Otherwise it builds a ScMethodCall on Helpers with CallTarget,
				// the name GetterPrefix joined to NewFieldName, and ArrowRes(x).
				return IsSpecialReadTarget(env,globals).getHead()==Globals.FALSE?env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolX).crossCons(Compound.nil),null,globals)
						.crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFieldName).crossCons(Compound.nil)
								,null,globals)
							.crossCons(Compound.nil))
						,null,globals):MUtils.the_sexecuting(MappingSymbols.ScMethodCall,env.lookupVariable(MappingSymbols.Helpers)).apply(
							((Sexp)AtomTable.CallTarget).crossCons(env.lookupVariable(MappingSymbols.StringAppend).apply(((Sexp)AtomTable.GetterPrefix).crossCons(env.lookupVariable(MappingSymbols.NewFieldName).crossCons(Compound.nil)
									)
								,null,globals).crossCons(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolX).crossCons(Compound.nil)
								,null,globals).crossCons(Compound.nil)))
						,null,globals);
			}
			else
			{
				// Matches an AmpEquals form whose first argument is an AmpDot of an object and an
				// AmpId, with the remaining arguments handled by the continuation that
				// MatchAmpEqualsArguments sets up.
				match=MatchAmpEquals(expression,frame,env,globals);
				if(match!=KStream.theEmptyStream)
				{
					env=env.adjoin((Frame)match.getHead());
					// The assigned value SymbolY is always wrapped in ForceType with ExpectedType.
					// It goes either into an Assign form whose target is a Dot form, or into a
					// ScMethodCall using SetterPrefix joined to NewFieldName, after ArrowRes(x).
					return IsSpecialAssignTarget(env,globals).getHead()==Globals.FALSE?env.lookupVariable(MappingSymbols.AssignKeyword).apply(env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolX).crossCons(Compound.nil)
									,null,globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFieldName).crossCons(Compound.nil)
									,null,globals).crossCons(Compound.nil))
								,null,globals)
							.crossCons(env.lookupVariable(MappingSymbols.ForceType).apply(env.lookupVariable(MappingSymbols.ExpectedType).crossCons(env.lookupVariable(MappingSymbols.SymbolY).crossCons(Compound.nil))
									,null,globals)
								.crossCons(Compound.nil))
							,null,globals):MUtils.the_sexecuting(MappingSymbols.ScMethodCall,env.lookupVariable(MappingSymbols.Helpers)).apply(
								((Sexp)AtomTable.CallTarget).crossCons(env.lookupVariable(MappingSymbols.StringAppend).apply(((Sexp)AtomTable.SetterPrefix).crossCons(env.lookupVariable(MappingSymbols.NewFieldName).crossCons(Compound.nil)
										)
									,null,globals).crossCons(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolX).crossCons(Compound.nil)
									,null,globals).crossCons(env.lookupVariable(MappingSymbols.ForceType).apply(env.lookupVariable(MappingSymbols.ExpectedType).crossCons(env.lookupVariable(MappingSymbols.SymbolY).crossCons(Compound.nil))
											,null,globals)
										.crossCons(Compound.nil))))
								,null,globals);
				}
				else
				{
					// When neither pattern matches, the result is the empty list rather than the
					// empty stream.
					return Compound.nil;
				}
			}
		}
		public Flowable IsSpecialAssignTarget(Environment env,Globals globals)
		{
			// Takes the complete dotted name of the matched object SymbolX and reports TRUE or
			// FALSE depending on whether it matches the assignment-target pattern.
			Sexp targetName=env.lookupVariable(MappingSymbols.GetDotCompleteName).apply(env.lookupVariable(MappingSymbols.SymbolX).crossCons(Compound.nil)
				,null,globals).getHead();
			Frame frame=PairFrame.nil;
			if(MatchAssignTarget(targetName,frame,env,globals)!=KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		public Flowable MatchAssignTarget(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Frame initialFrame=cframe;
			Flowable match=null;
			match=MatchAssignTargetName(exp,cframe,env,globals);
			// The direct name check is computed now, while the alternative with index 31 is kept
			// in a promise built from the original frame and only combined through interleave.
			return match.interleave(new GenericPromise(this,31,new object[]{exp,initialFrame,env,globals}));
		}
		public Flowable MatchAssignTargetText(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			return MatchStringTarget(exp,cframe,env,globals);
		}
		public Flowable MatchAssignTargetName(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// The comparison uses equalp; on a match the frame is returned unchanged because
			// nothing is bound.
			if(!(exp.equalp(((Sexp)AtomTable.TargetName))))
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		public Flowable MatchStringTarget(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp is StringAtom)
			{
				// Only string atoms are examined, as a list of characters; any other kind of atom
				// fails.
				return MatchCharList(((StringAtom)exp).toCharList(),cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchCharList(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Passing the same list as both start and current position makes the segment begin at
			// the first character.
			return MatchSegment(exp,exp,cframe,env,globals);
		}
		public Flowable MatchSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Frame initialFrame=cframe;
			Flowable match=null;
			// The segment runs from iseg up to the current tail. It is bound under FormName before
			// the loop, and because the loop moves its end with setEnd, that binding follows the
			// current position.
			SegmentAtom segment=new SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Binding(MappingSymbols.FormName,segment));
			// Each pass tries the keyword check on the remaining tail. For a 12-character list,
			// tails of length 12, 11, 10 and 9 are tried, and only the 9-character tail can pass,
			// with the segment then covering the first three characters.
			for(
				 ;
				 exp!=Compound.nil;
				 exp=exp.cdr,segment.setEnd(exp))
			{
				if((match=MatchKeywordChars(exp,cframe,env,globals))!=KStream.theEmptyStream)
				{
					// The first success is returned together with a promise, index 30, that can
					// resume from this position for further alternatives.
					return match.interleave(new GenericPromise(this,30,new object[]{exp,iseg,initialFrame,env,globals}));
				}
			}
			// When the loop ends, exp is nil, so this last attempt sees an empty tail of length 0.
			return MatchKeywordChars(exp,cframe,env,globals);
		}
		public Flowable MatchKeywordChars(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// The tail must be exactly nine elements long and match a fixed sequence of letter
			// atoms in order, so the string must end with that sequence.
			if(exp.Length()==9)
			{
				if(!(exp.car.equalp(((Sexp)AtomTable.Letter1))))
				{
					return KStream.theEmptyStream;
				}
				exp=exp.cdr;
				if(!(exp.car.equalp(((Sexp)AtomTable.Letter2))))
				{
					return KStream.theEmptyStream;
				}
				exp=exp.cdr;
				if(!(exp.car.equalp(((Sexp)AtomTable.Letter3))))
				{
					return KStream.theEmptyStream;
				}
				exp=exp.cdr;
				if(!(exp.car.equalp(((Sexp)AtomTable.Letter4))))
				{
					return KStream.theEmptyStream;
				}
				exp=exp.cdr;
				if(!(exp.car.equalp(((Sexp)AtomTable.Letter5))))
				{
					return KStream.theEmptyStream;
				}
				exp=exp.cdr;
				if(!(exp.car.equalp(((Sexp)AtomTable.Letter6))))
				{
					return KStream.theEmptyStream;
				}
				exp=exp.cdr;
				// Letter3 is tested at both the third and the seventh position.
				if(!(exp.car.equalp(((Sexp)AtomTable.Letter3))))
				{
					return KStream.theEmptyStream;
				}
				exp=exp.cdr;
				if(!(exp.car.equalp(((Sexp)AtomTable.Letter7))))
				{
					return KStream.theEmptyStream;
				}
				exp=exp.cdr;
				if(!(exp.car.equalp(((Sexp)AtomTable.Letter8))))
				{
					return KStream.theEmptyStream;
				}
				// A successful match adds no bindings beyond the FormName segment that is already
				// in cframe.
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAmpEquals(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// A non-null result from the functor check is used as a Compound whose cdr holds the
			// AmpEquals arguments.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MappingSymbols.AmpEquals))!=null)
			{
				return MatchAmpEqualsArguments(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAmpEqualsArguments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
			{
				// The first argument must be an AmpDot form. Each frame it yields is passed
				// through flatmap to the internal function with index 29, together with the
				// remaining arguments.
				return MatchAmpDot2(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,29,new object[]{exp.cdr,env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindAssignedValue2(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Exactly one remaining element is required; it is bound as SymbolY, the value being
			// assigned.
			if(!(exp==Compound.nil||exp.cdr!=Compound.nil))
			{
				cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolY,exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAmpDot2(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MappingSymbols.AmpDot))!=null)
			{
				return MatchAmpDotArguments(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAmpDotArguments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
			{
				// The object part of the dotted form is bound as SymbolX before the second
				// argument is checked, so SymbolX is in the frame before the field part is
				// checked.
				cframe=cframe.addBinding(new Binding(MappingSymbols.SymbolX,exp.car));
				exp=exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// There must be exactly one argument after the object, and it must be an AmpId form.
			if(!(exp==Compound.nil||exp.cdr!=Compound.nil))
			{
				return MatchAmpId2(exp.car,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAmpId2(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MappingSymbols.AmpId))!=null)
			{
				return BindFieldName(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindFieldName(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(!(exp==Compound.nil||exp.cdr!=Compound.nil))
			{
				// The matched field is bound as FieldName, while the rewrite in RewriteExpression
				// builds its output from NewFieldName.
				cframe=cframe.addBinding(new Binding(MappingSymbols.FieldName,exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable IsSpecialReadTarget(Environment env,Globals globals)
		{
			// Works like IsSpecialAssignTarget but uses the read-target pattern, which chooses
			// between the getter call and the plain Dot form.
			Sexp targetName=env.lookupVariable(MappingSymbols.GetDotCompleteName).apply(env.lookupVariable(MappingSymbols.SymbolX).crossCons(Compound.nil)
				,null,globals).getHead();
			Frame frame=PairFrame.nil;
			if(MatchReadTarget(targetName,frame,env,globals)!=KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		public Flowable MatchReadTarget(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Frame initialFrame=cframe;
			Flowable match=null;
			match=MatchReadTargetName(exp,cframe,env,globals);
			// Same structure as MatchAssignTarget, but the deferred alternative uses index 28.
			return match.interleave(new GenericPromise(this,28,new object[]{exp,initialFrame,env,globals}));
		}
		public Flowable EvaluateReadTarget(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// Hands the expression to Evaluate without changing the frame or the environment.
			return Evaluate(exp,cframe,env,globals);
		}
		public Flowable MatchReadTargetName(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if(!(exp.equalp(((Sexp)AtomTable.TargetName))))
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
	}
}
