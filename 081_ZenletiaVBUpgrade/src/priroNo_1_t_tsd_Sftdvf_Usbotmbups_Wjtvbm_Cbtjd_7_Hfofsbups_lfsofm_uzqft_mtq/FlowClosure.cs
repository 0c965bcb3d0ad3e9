/*
 * Rewrite rules over list expressions, picked by closureid: each apply first matches its arguments
 * into a frame of variable bindings, then builds a new expression by looking up those variables
 * and applying the constructor procedures bound in the environment. Rule 3 matches a ShapeName
 * form and hands its Properties list to rule 4, which finds a SizeName form and a final
 * LocationName form in that list and yields an Epair of a declaration and a segment of setter
 * calls. Rule 1 wraps its DataName arguments with DefaultTranslateType and hands them to rule 2,
 * which puts NotMarker in front of an Epair's segment tail; rule 0 yields String applied to
 * nothing. A failed match is KStream.theEmptyStream; lists that can be split several ways give
 * their candidate splits lazily through GenericPromise continuations that re-enter call by label.
 * With SymbolCallXOperator every matching frame is rewritten through flatmap and call, otherwise
 * only the first.
 */
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_uzqft_mtq
{
	/// <summary>
	/// One class serves all five rules; closureid picks the matcher and builder that apply runs,
	/// and the label passed to call picks the continuation that resumes a lazy match or rewrites
	/// one frame.
	/// </summary>
	[System.Serializable]
	public class FlowClosure:ClosureAtom
	{
		/// <summary>
		/// Matches the argument list (ShapeName name form): exactly three elements, the first equal
		/// to ShapeName. It binds Name to the second element and passes the third on to be checked
		/// as a PropertiesKeyword form.
		/// </summary>
		public Flowable EvaluateBindingForm(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// The nil test comes first so that car is never read from an empty list.
			if(exp != Compound.nil && exp.car.equalp(StringAtoms.ShapeName))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if(exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.SymbolName, (Flowable)exp.car));
				exp = exp.cdr;
			}
			// Requires exactly one element after the name; a longer or shorter list fails.
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return EvaluateFunctorArguments(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression gives null when exp is not a form headed by PropertiesKeyword;
		/// otherwise its cdr is the form's argument list.
		/// </summary>
		public Flowable EvaluateFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PropertiesKeyword)) != null)
			{
				return BindSegmentArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindSegmentArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Properties to a SegmentAtom covering exp up to the end of the list, whatever its
		/// length, even none; this step can't fail and returns the frame itself as the one
		/// solution.
		/// </summary>
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.SymbolProperties, (Flowable)new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Builder for rule 3: installs rule 4 as TransShape in the current environment, which
		/// already binds Name, so rule 4 can look Name up later, then applies it to the Properties
		/// segment.
		/// </summary>
		public Flowable RegisterPipelineProcedure(Environment env, Globals globals)
		{
			// forceAllSolutions runs the definition now, so the lookup on the next line finds
			// TransShape.
			env.defineVariable(SymbolAtoms.SymbolTransShape, (Flowable)new FlowClosure(4, env, globals)).forceAllSolutions();
			// The argument list holds the one SegmentAtom bound to Properties, which is what rule
			// 4 expects. exp is null, so rule 4 uses its first match, and a failed match goes to
			// the throw branch in apply because null is not a SymbolAtom.
			return env.lookupVariable(SymbolAtoms.SymbolTransShape).apply(env.lookupVariable(SymbolAtoms.SymbolProperties).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Rule 4 matcher: the argument list must hold exactly one element, and that element must
		/// be a SegmentAtom whose contents are then split.
		/// </summary>
		public Flowable EvaluateSingleOperand(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return EvaluateSegmentOperand(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateSegmentOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is SegmentAtom)
			{
				return EvaluateSegmentValues(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateSegmentValues(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveSegmentSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries each position of the segment list as the SizeName form, binding P1 to the elements
		/// before it. For (A S B C L), with S the size form and L the location form: at A, P1=()
		/// and A fails; after one step P1=(A) and S matches. The rest (B C L) then goes on to the
		/// operand split.
		/// </summary>
		public Flowable InterleaveSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The frame without P1 is kept for the continuation, so a resumed search binds a fresh
			// SegmentAtom and doesn't change the P1 of frames already returned.
			Frame cachedframe = cframe;
			Flowable flow = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			// seg is bound once and then stretched in place by setEnd, so at a match P1 covers
			// every element skipped so far.
			cframe = cframe.addBinding(new Binding(SymbolAtoms.SymbolP1, (Flowable)seg));
			while(exp != Compound.nil)
			{
				if((flow = EvaluateSequenceFlatMap(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// The first stream found is returned, interleaved with a promise that, through
					// call label 5, resumes the search one element further on (call reads exp,
					// iseg, cachedframe, env, globals from the state in that order).
					return flow.interleave(new GenericPromise(this, 5, exp, iseg, cachedframe, env, globals));
				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			// exp is nil here, so this gives the empty stream.
			return EvaluateSequenceFlatMap(exp, cframe, env, globals);
		}
		
		public Flowable EvaluateSequenceFlatMap(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				// After a SizeName match, each frame it yields (holding P1, Width and Height) is
				// passed through call label 4 with the list after the size form, to split that
				// remainder.
				return EvaluateFunctorExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateSequenceOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveOperandSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same lazy split as InterleaveSegmentSequence, binding P2. Because EvaluateLastOperand
		/// needs exactly one element left, only the split before the final element can match: for
		/// (B C L), P2=(B C) and L must be the LocationName form. The promise resumes through call
		/// label 3.
		/// </summary>
		public Flowable InterleaveOperandSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cachedframe = cframe;
			Flowable flow = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolAtoms.SymbolP2, (Flowable)seg));
			while(exp != Compound.nil)
			{
				if((flow = EvaluateLastOperand(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return flow.interleave(new GenericPromise(this, 3, exp, iseg, cachedframe, env, globals));
				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			return EvaluateLastOperand(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds only on a one-element list, so the location form must come last.
		/// </summary>
		public Flowable EvaluateLastOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return EvaluateFunctorOperands(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateFunctorOperands(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.SymbolFormProp)) != null)
			{
				return ParseFormOperands(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs exactly three operands with LocationName first: (LocationName a b) binds X=a and
		/// Y=b; (LocationName a b c) has Length 4 and fails.
		/// </summary>
		public Flowable ParseFormOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 3)
			{
				if(!exp.car.equalp(StringAtoms.LocationName))
				{
					return KStream.theEmptyStream;
				}
				else
				{
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(SymbolAtoms.SymbolX, (Flowable)exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(SymbolAtoms.SymbolY, (Flowable)exp.car));
					exp = exp.cdr;
					return cframe;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same form check as EvaluateFunctorOperands, but the operands must describe a size rather
		/// than a location.
		/// </summary>
		public Flowable EvaluateFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.SymbolFormProp)) != null)
			{
				return ParseTripleOperands(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs exactly three operands with SizeName first, then binds Width and Height from the
		/// second and third.
		/// </summary>
		public Flowable ParseTripleOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 3)
			{
				if(!exp.car.equalp(StringAtoms.SizeName))
				{
					return KStream.theEmptyStream;
				}
				else
				{
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(SymbolAtoms.SymbolWidth, (Flowable)exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(SymbolAtoms.SymbolHeight, (Flowable)exp.car));
					exp = exp.cdr;
					return cframe;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Builder for rule 4, run with the frame from the split adjoined to the environment. Name
		/// comes from rule 3's environment, while P1, P2, X, Y, Width and Height come from the
		/// frame.
		/// </summary>
		public Flowable ComposeJoinPipeline(Environment env, Globals globals)
		{
			// Defining NewType first lets every later lookup of NewType in this method see
			// GroupBoxName.
			env.defineVariable(SymbolAtoms.SymbolNewType, (Flowable)StringAtoms.GroupBoxName).forceAllSolutions();
			Flowable epair = env.lookupVariable(SymbolAtoms.SymbolEpair);
			// The result has the form Segment(Variable(Var(Name, InitValue(New(UserType(NewType),
			// Param()))), UserType(NewType))).
			Flowable declaration = env.lookupVariable(SymbolAtoms.SymbolSegment).apply(env.lookupVariable(SymbolAtoms.SymbolVariable).apply(env.lookupVariable(SymbolAtoms.SymbolVar).apply(env.lookupVariable(SymbolAtoms.SymbolName).crossCons(env.lookupVariable(SymbolAtoms.SymbolInitValue).apply(env.lookupVariable(SymbolAtoms.SymbolNew).apply(env.lookupVariable(SymbolAtoms.SymbolUserType).apply(env.lookupVariable(SymbolAtoms.SymbolNewType).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.SymbolParam).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.SymbolUserType).apply(env.lookupVariable(SymbolAtoms.SymbolNewType).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
			Flowable segment = env.lookupVariable(SymbolAtoms.SymbolSegment);
			Flowable controlName = env.lookupVariable(SymbolAtoms.SymbolName);
			// ResArrow gets three arguments: a Segment of P1's and P2's elements joined in order,
			// Name and NewType, so all elements other than the size and location forms are kept.
			Flowable resultArrow = env.lookupVariable(SymbolAtoms.SymbolResArrow).apply(env.lookupVariable(SymbolAtoms.SymbolSegment).apply(env.lookupVariable(SymbolAtoms.SymbolP1).crossAppend(env.lookupVariable(SymbolAtoms.SymbolP2).crossAppend(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.SymbolName).crossCons(env.lookupVariable(SymbolAtoms.SymbolNewType).crossCons(Compound.nil))), null, globals);
			// Call(Dot(Id(Name), Id(SetLocationName)), Param(New(UserType(PointName),
			// Param(ScaleLeft(X), ScaleTop(Y))))). The single-element CachedCompound lists are
			// built on first use and then shared through StringAtoms.
			Flowable setLocation = env.lookupVariable(SymbolAtoms.SymbolCall).apply(env.lookupVariable(SymbolAtoms.SymbolDot).apply(env.lookupVariable(SymbolAtoms.SymbolId).apply(env.lookupVariable(SymbolAtoms.SymbolName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.SymbolId).apply(StringAtoms.CachedCompound9 ?? (StringAtoms.CachedCompound9 = new Compound(StringAtoms.SetLocationName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.SymbolParam).apply(env.lookupVariable(SymbolAtoms.SymbolNew).apply(env.lookupVariable(SymbolAtoms.SymbolUserType).apply(StringAtoms.CachedCompound8 ?? (StringAtoms.CachedCompound8 = new Compound(StringAtoms.PointName, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.SymbolParam).apply(env.lookupVariable(SymbolAtoms.SymbolScaleLeft).apply(env.lookupVariable(SymbolAtoms.SymbolX).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.SymbolScaleTop).apply(env.lookupVariable(SymbolAtoms.SymbolY).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
			// Same shape as setLocation, with ScaleWidth(Width) and ScaleHeight(Height) in the
			// inner Param; it reuses CachedCompound8 that setLocation may already have built.
			Flowable setSize = env.lookupVariable(SymbolAtoms.SymbolCall).apply(env.lookupVariable(SymbolAtoms.SymbolDot).apply(env.lookupVariable(SymbolAtoms.SymbolId).apply(env.lookupVariable(SymbolAtoms.SymbolName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.SymbolId).apply(StringAtoms.CachedCompound7 ?? (StringAtoms.CachedCompound7 = new Compound(StringAtoms.SetSizeName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.SymbolParam).apply(env.lookupVariable(SymbolAtoms.SymbolNew).apply(env.lookupVariable(SymbolAtoms.SymbolUserType).apply(StringAtoms.CachedCompound8 ?? (StringAtoms.CachedCompound8 = new Compound(StringAtoms.PointName, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.SymbolParam).apply(env.lookupVariable(SymbolAtoms.SymbolScaleWidth).apply(env.lookupVariable(SymbolAtoms.SymbolWidth).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.SymbolScaleHeight).apply(env.lookupVariable(SymbolAtoms.SymbolHeight).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
			// Calls SetTabIndexName on Name with the ZeroInteger atom.
			Flowable setTabIndex = env.lookupVariable(SymbolAtoms.SymbolCall).apply(env.lookupVariable(SymbolAtoms.SymbolDot).apply(env.lookupVariable(SymbolAtoms.SymbolId).apply(env.lookupVariable(SymbolAtoms.SymbolName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.SymbolId).apply(StringAtoms.CachedCompound6 ?? (StringAtoms.CachedCompound6 = new Compound(StringAtoms.SetTabIndexName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.SymbolParam).apply(StringAtoms.CachedCompound5 ?? (StringAtoms.CachedCompound5 = new Compound(StringAtoms.ZeroInteger, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			// Calls SetTabStopName on Name with the result of applying False to no arguments.
			Flowable setTabStop = env.lookupVariable(SymbolAtoms.SymbolCall).apply(env.lookupVariable(SymbolAtoms.SymbolDot).apply(env.lookupVariable(SymbolAtoms.SymbolId).apply(env.lookupVariable(SymbolAtoms.SymbolName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.SymbolId).apply(StringAtoms.CachedCompound4 ?? (StringAtoms.CachedCompound4 = new Compound(StringAtoms.SetTabStopName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.SymbolParam).apply(env.lookupVariable(SymbolAtoms.SymbolFalse).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
			// Calls SetTextName on Name with the EmptyString atom.
			Flowable setText = env.lookupVariable(SymbolAtoms.SymbolCall).apply(env.lookupVariable(SymbolAtoms.SymbolDot).apply(env.lookupVariable(SymbolAtoms.SymbolId).apply(env.lookupVariable(SymbolAtoms.SymbolName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.SymbolId).apply(StringAtoms.CachedCompound3 ?? (StringAtoms.CachedCompound3 = new Compound(StringAtoms.SetTextName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.SymbolParam).apply(StringAtoms.CachedCompound2 ?? (StringAtoms.CachedCompound2 = new Compound(StringAtoms.EmptyString, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			// Result: Epair(declaration, Segment(Name, the elements of resultArrow spliced in by
			// crossAppend, setLocation, setSize, setTabIndex, setTabStop, setText)).
			return epair.apply(declaration.crossCons(segment.apply(controlName.crossCons(resultArrow.crossAppend(setLocation.crossCons(setSize.crossCons(setTabIndex.crossCons(setTabStop.crossCons(setText.crossCons(Compound.nil))))))), null, globals).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Rule 1 matcher: the first argument must equal DataName; every element after it is bound
		/// to Rest, so (DataName) alone still matches with an empty Rest.
		/// </summary>
		public Flowable EvaluateBindingSegment(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(exp != Compound.nil && exp.car.equalp(StringAtoms.DataName))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindSegmentBinding(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.SymbolRest, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Builder for rule 1: installs rule 2 as ElimAddControl, forces the definition so the
		/// lookup finds it, then applies rule 2 to the single result of
		/// DefaultTranslateType(DataName, Rest...).
		/// </summary>
		public Flowable RegisterFilterProcedure(Environment env, Globals globals)
		{
			env.defineVariable(SymbolAtoms.SymbolElimAddControl, (Flowable)new FlowClosure(2, env, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolAtoms.SymbolElimAddControl).apply(env.lookupVariable(SymbolAtoms.SymbolDefaultTranslateType).apply(StringAtoms.DataName.crossCons(env.lookupVariable(SymbolAtoms.SymbolRest).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Rule 2 matcher: exactly one argument, which must be an Epair form.
		/// </summary>
		public Flowable EvaluateFirstOperand(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return EvaluateOperandTail(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateOperandTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.SymbolEpair)) != null)
			{
				return EvaluateOperandPair(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The Epair form needs two operands: the first is bound to VarKeyword and the second must
		/// be a SegmentAtom; one operand or three or more fail.
		/// </summary>
		public Flowable EvaluateOperandPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.SymbolVarKeyword, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return EvaluateSegmentTail(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateSegmentTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is SegmentAtom)
			{
				return EvaluateHeadOperand(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The segment needs at least one element: its head is bound to Name and the rest goes to
		/// S2; an empty segment fails.
		/// </summary>
		public Flowable EvaluateHeadOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.SymbolName, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindOperandSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindOperandSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.SymbolS2, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Builder for rule 2: Epair(VarKeyword, Segment(NotMarker, S2...)). Name is bound by the
		/// match but not used here.
		/// </summary>
		public Flowable ComposeFilterPipeline(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.SymbolEpair).apply(env.lookupVariable(SymbolAtoms.SymbolVarKeyword).crossCons(env.lookupVariable(SymbolAtoms.SymbolSegment).apply(StringAtoms.NotMarker.crossCons(env.lookupVariable(SymbolAtoms.SymbolS2).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Rule 0 matcher: binds the whole argument list to Size and can't fail.
		/// </summary>
		public Flowable EvaluateRootExpression(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return BindRootSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRootSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.SymbolSize, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Builder for rule 0: the result doesn't depend on the arguments.
		/// </summary>
		public Flowable ComposeEmptyPipeline(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.SymbolString).apply(Compound.nil, null, globals);
		}

		/// <summary>
		/// Continuation entry for promises and internal functions created in this class. Labels 5
		/// and 3 resume the lazy splits at the next position, label 4 takes a frame from the size
		/// match to the operand split, and labels 7, 6, 2, 1, 0 run one builder on a single frame.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
				case 7:
					// arg.getHead() is the frame to rewrite; the adjoined environment is stored in
					// the shared InternalFunction.addjoinresult before the builder runs with it.
					// state[0] is the Globals given to GenericInternalFunction.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = RegisterPipelineProcedure(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 6:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ComposeJoinPipeline(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 5:
					result = InterleaveSegmentSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 4:
					// Here arg is the frame itself, and state holds the remaining list, env and
					// globals.
					result = EvaluateSequenceOperands((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 3:
					result = InterleaveOperandSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 2:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = RegisterFilterProcedure(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 1:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ComposeFilterPipeline(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 0:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ComposeEmptyPipeline(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
			}
			return result;
		}
		/// <summary>
		/// Picks the rule that apply runs: 0 to 4.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored; only the id and environment are kept.
		/// </summary>
		public FlowClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// exp chooses the mode: SymbolCallXOperator rewrites every matching frame lazily through
		/// call, and any other value rewrites only the first frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable flow = null;
			switch(closureid)
			{
				case 4:
					flow = EvaluateSingleOperand(args, env, globals);
					if(flow != KStream.theEmptyStream)
					{
						if(exp != SymbolAtoms.SymbolCallXOperator)
						{
							result = ComposeJoinPipeline(env.adjoin((Frame)flow.getHead()), globals);
						}
						else
						{
							result = flow.flatmap(new GenericInternalFunction(this, 6, globals));
						}
					}
					break;
				case 2:
					flow = EvaluateFirstOperand(args, env, globals);
					if(flow != KStream.theEmptyStream)
					{
						if(exp != SymbolAtoms.SymbolCallXOperator)
						{
							result = ComposeFilterPipeline(env.adjoin((Frame)flow.getHead()), globals);
						}
						else
						{
							result = flow.flatmap(new GenericInternalFunction(this, 1, globals));
						}
					}
					break;
				case 3:
					flow = EvaluateBindingForm(args, env, globals);
					if(flow != KStream.theEmptyStream)
					{
						if(exp != SymbolAtoms.SymbolCallXOperator)
						{
							result = RegisterPipelineProcedure(env.adjoin((Frame)flow.getHead()), globals);
						}
						else
						{
							result = flow.flatmap(new GenericInternalFunction(this, 7, globals));
						}
					}
					break;
				case 1:
					flow = EvaluateBindingSegment(args, env, globals);
					if(flow != KStream.theEmptyStream)
					{
						if(exp != SymbolAtoms.SymbolCallXOperator)
						{
							result = RegisterFilterProcedure(env.adjoin((Frame)flow.getHead()), globals);
						}
						else
						{
							result = flow.flatmap(new GenericInternalFunction(this, 2, globals));
						}
					}
					break;
				case 0:
					flow = EvaluateRootExpression(args, env, globals);
					if(flow != KStream.theEmptyStream)
					{
						if(exp != SymbolAtoms.SymbolCallXOperator)
						{
							result = ComposeEmptyPipeline(env.adjoin((Frame)flow.getHead()), globals);
						}
						else
						{
							result = flow.flatmap(new GenericInternalFunction(this, 0, globals));
						}
					}
					break;
			}
			// When the match fails: SymbolCallXOperator mode gives the empty stream, a SymbolAtom
			// exp is returned unchanged, and any other exp, null included, raises
			// OutOfTheLanguageException.
			if(flow == KStream.theEmptyStream)
			{
				if(exp == SymbolAtoms.SymbolCallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if(exp is SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Copies keep the rule id but bind the closure to the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new FlowClosure(closureid, env, null);
		}
	}
}
