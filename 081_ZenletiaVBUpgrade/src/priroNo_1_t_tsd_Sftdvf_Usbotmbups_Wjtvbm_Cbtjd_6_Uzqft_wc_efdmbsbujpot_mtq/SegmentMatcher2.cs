/*
 * Matches a declaration list against a fixed chain of stages and returns a lazy stream of binding
 * frames, one for each way the list can be split. The stages run in this order: leading
 * VbAttribute elements go to Attributes, then AmpRenamesTo forms to Renames, then VbModifier
 * elements to Modifiers. Next come a Type segment of any length, one Name element and an
 * AmpArgList form whose arguments become Args, then a LabelStatements segment and exactly one
 * final Statement. The greedy stages take elements until the first reject; the Type and
 * LabelStatements stages try each length from zero upward. When a stage yields several frames, or
 * a longer split must be retried, work resumes through numbered labels that call dispatches using
 * a saved state array.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq
{
	[Serializable]
	public class SegmentMatcher2:TypeConstructor
	{
		/// <summary>
		/// Binds functor in env to a new matcher; the constructor also registers that instance
		/// under VbDeclaration in the same env.
		/// </summary>
		public static Flowable DefineSegmentMatcher(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new SegmentMatcher2(env, globals));
		}
		/// <summary>
		/// Installs the eleven methods only on the first run for an environment, but resets the
		/// per-declaration variables on every run. The Segment variable must already be defined in
		/// env, because TopLevelDecls and Implements are each built by applying it to an empty
		/// list.
		/// </summary>
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(MigrationSymbols.IsInnerSubDecl, new ToggleClosure(0, env, globals));
				env.defineMethod(MigrationSymbols.SetInnerSubDecl, new ToggleClosure(1, env, globals));
				env.defineMethod(MigrationSymbols.AddTopLevelDecl, new ToggleClosure(2, env, globals));
				env.defineMethod(MigrationSymbols.SetProcessOnErrorGoto, new ToggleClosure(3, env, globals));
				env.defineMethod(MigrationSymbols.SetImplements, new ProcedureClosure(0, env, globals));
				env.defineMethod(MigrationSymbols.GetRenamedName, new ProcedureClosure(1, env, globals));
				env.defineMethod(MigrationSymbols.RenamesToName, new ProcedureClosure(2, env, globals));
				env.defineMethod(MigrationSymbols.ProcessSubAttributes, new ProcedureClosure(3, env, globals));
				env.defineMethod(MigrationSymbols.GetSubSignature, new ClosureEvaluator(0, env, globals));
				env.defineMethod(MigrationSymbols.ProcessInternalAttributes, new ClosureEvaluator(1, env, globals));
				env.defineMethod(MigrationSymbols.ToRes, new ClosureEvaluator(2, env, globals));
			}
			env.defineVariable(MigrationSymbols.InnerSubDecl, Globals.FALSE);
			env.defineVariable(MigrationSymbols.TopLevelDecls, env.lookupVariable(MigrationSymbols.Segment).apply(Compound.nil, null, globals));
			env.defineVariable(MigrationSymbols.ProcessOnErrorGoto, Globals.FALSE);
			env.defineVariable(MigrationSymbols.Implements, env.lookupVariable(MigrationSymbols.Segment).apply(Compound.nil, null, globals));
			env.defineVariable(MigrationSymbols.RenamedName, Compound.nil);
			env.defineVariable(MigrationSymbols.SubSignature, Compound.nil);
		}
		
		/// <summary>
		/// Starts the chain with an empty frame; the whole list is both the remaining input and the
		/// start of the first segment.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame seed = PairFrame.nil;
			return MatchSegmentStart(exp, exp, seed, env, globals);
		}
		
		/// <summary>
		/// Greedy stage: the Attributes segment runs from iseg to end and grows one element for
		/// each accepted item. It binds to a frame taken from the entry frame, so later stages see
		/// Attributes covering exactly the accepted prefix.
		/// </summary>
		public Flowable MatchSegmentStart(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable frmb;
			Frame acframe = cframe;
			// Start and end begin at the same cell, so with no accepted elements Attributes is
			// bound to an empty segment.
			SegmentAtom end = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(MigrationSymbols.Attributes, end));
			while(exp != Compound.nil)
			{
				if ((frmb = CheckElementType(exp.car, acframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// A single result frame lets the loop carry on in place; only a multi-frame
					// result needs the continuation below.
					if (frmb.isSingletonStream())
					{
						acframe = (Frame)frmb.getHead();
						end.setEnd(exp);
						continue;
					}
					// For each frame, label 6 re-enters this method with the rest of the list and
					// the same segment start iseg.
					return frmb.flatmap(new GenericInternalFunction(this, 6, exp, iseg, env, globals));
				}
				else
				{
					return MatchAfterSegment(exp, cframe, env, globals);
				}
			}
			return MatchAfterSegment(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Yields the incoming frame unchanged when the element passes the VbAttribute type test,
		/// and no frame otherwise.
		/// </summary>
		public Flowable CheckElementType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(MigrationSymbols.VbAttribute, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		
		public Flowable MatchAfterSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentTail(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same greedy scheme as MatchSegmentStart, but it binds Renames and accepts elements
		/// through MatchElementDispatch. Each element is checked with acframe, which holds any S
		/// binding from an earlier accepted element.
		/// </summary>
		public Flowable MatchSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable frmb;
			Frame acframe = cframe;
			SegmentAtom end = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(MigrationSymbols.Renames, end));
			while(exp != Compound.nil)
			{
				if ((frmb = MatchElementDispatch(exp.car, acframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (frmb.isSingletonStream())
					{
						acframe = (Frame)frmb.getHead();
						end.setEnd(exp);
						continue;
					}
					// Label 5 resumes this stage for each frame when an element check yields more
					// than one frame.
					return frmb.flatmap(new GenericInternalFunction(this, 5, exp, iseg, env, globals));
				}
				else
				{
					return MatchNextPattern(exp, cframe, env, globals);
				}
			}
			return MatchNextPattern(exp, cframe, env, globals);
		}
		
		public Flowable MatchElementDispatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchOptionalFunctor(exp, cframe, env, globals);
		}
		
		public Flowable MatchNextPattern(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchPatternSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Third greedy stage: VbModifier elements form the Modifiers segment; label 4 is its
		/// continuation for multi-frame results.
		/// </summary>
		public Flowable MatchPatternSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable frmb;
			Frame acframe = cframe;
			SegmentAtom end = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(MigrationSymbols.Modifiers, end));
			while(exp != Compound.nil)
			{
				if ((frmb = CheckSecondElementType(exp.car, acframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (frmb.isSingletonStream())
					{
						acframe = (Frame)frmb.getHead();
						end.setEnd(exp);
						continue;
					}
					return frmb.flatmap(new GenericInternalFunction(this, 4, exp, iseg, env, globals));
				}
				else
				{
					return MatchAfterSecondSegment(exp, cframe, env, globals);
				}
			}
			return MatchAfterSecondSegment(exp, cframe, env, globals);
		}
		
		public Flowable CheckSecondElementType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(MigrationSymbols.VbModifier, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		
		public Flowable MatchAfterSecondSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchInterleavedFirst(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries Type lengths from zero upward. For the list [t, n, (AmpArgList x y), s], where t
		/// is not a modifier, the empty Type makes t the Name, but n is not an AmpArgList form, so
		/// that split fails. The loop then advances, giving Type=[t], Name=n, Args=[x y] and
		/// Statement=s.
		/// </summary>
		public Flowable MatchInterleavedFirst(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame acframe = cframe;
			Flowable res;
			SegmentAtom end = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(MigrationSymbols.Type, end));
			while(exp != Compound.nil)
			{
				if ((res = MatchRestElements(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// After the first split that yields frames, longer Type segments are produced
					// lazily by label 3. That label starts again from acframe, which has no Type
					// binding yet, and interleaves the results with the current ones.
					return res.interleave(new GenericPromise(this, 3, exp, iseg, acframe, env, globals));
				}
				else
				{
					exp = exp.cdr;
				}
				end.setEnd(exp);
			}
			// Reached when no split succeeded before the list ran out; this last try covers Type
			// taking every element and returns no frame.
			return MatchRestElements(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Needs at least two elements: the first becomes Name and the second must be an AmpArgList
		/// form. Label 2 then passes the elements after it to the LabelStatements stage.
		/// </summary>
		public Flowable MatchRestElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Name, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				return MatchFunctorExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchInterleavedSecond(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchInterleavedTail(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Like MatchInterleavedFirst, but it binds LabelStatements and needs exactly one element
		/// left after the segment; label 1 supplies the longer segments.
		/// </summary>
		public Flowable MatchInterleavedTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame acframe = cframe;
			Flowable res;
			SegmentAtom end = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(MigrationSymbols.LabelStatements, end));
			while(exp != Compound.nil)
			{
				if ((res = MatchSingleRemaining(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return res.interleave(new GenericPromise(this, 1, exp, iseg, acframe, env, globals));
				}
				else
				{
					exp = exp.cdr;
				}
				end.setEnd(exp);
			}
			return MatchSingleRemaining(exp, cframe, env, globals);
		}
		
		public Flowable MatchSingleRemaining(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// This is true only when exactly one element remains, and that element becomes
			// Statement.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Statement, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// When the check returns non-null, its result is treated as a compound whose cdr is the
		/// argument list.
		/// </summary>
		public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpArgList)))
			{
				return MatchFunctorArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindFunctorSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindFunctorSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Args covers the whole argument list, from exp up to the empty list, with no further
			// test on its elements.
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.Args, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Accepts an element only when it passes the AmpRenamesTo functor check, then matches that
		/// form's arguments.
		/// </summary>
		public Flowable MatchOptionalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpRenamesTo)))
			{
				return MatchOptionalArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchOptionalArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The first AmpRenamesTo form seen binds S, and every later one must repeat the same
			// argument list.
			if (null == cframe.getValue(MigrationSymbols.S))
			{
				return MatchOptionalSegment(exp, exp, cframe, env, globals);
			}
			else
				return MatchBoundSegment(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// S grows until the list is used up, since CheckExhausted succeeds only on the empty list,
		/// so S ends up bound to all of the arguments.
		/// </summary>
		public Flowable MatchOptionalSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame acframe = cframe;
			Flowable res;
			SegmentAtom end = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(MigrationSymbols.S, end));
			while(exp != Compound.nil)
			{
				if ((res = CheckExhausted(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return res.interleave(new GenericPromise(this, 0, exp, iseg, acframe, env, globals));
				}
				else
				{
					exp = exp.cdr;
				}
				end.setEnd(exp);
			}
			return CheckExhausted(exp, cframe, env, globals);
		}
		
		public Flowable MatchBoundSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound atim, btim, eValue;
			// Throws if S is bound to anything other than a segment.
			Sexp expression = cframe.getBinding(MigrationSymbols.S).firstValue();
			if (expression is SegmentAtom)
			{
				SegmentAtom iseg = (SegmentAtom)expression;
				eValue = iseg.getEnd();
				btim = iseg.getStart();
			}
			else
				throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			// Walks the bound segment from its start cell to its end cell, comparing each element
			// with equalp. Input that runs out or differs yields no frame.
			while(btim != eValue) {

				if (exp != Compound.nil)
				{
					if (!exp.car.equalp(btim.car))
						return KStream.theEmptyStream;
				}
				else
					return KStream.theEmptyStream;
				btim = btim.cdr;
				exp = exp.cdr;
			}
			// After the segment, no input may be left over, so a longer argument list than the
			// bound one also fails.
			return CheckSegmentEnd(exp, cframe, env, globals);
		}
		
		public Flowable CheckSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable CheckExhausted(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Resumes a suspended stage. Labels 6, 5 and 4 get the next frame as arg, with the state
		/// holding [rest, segment start, env, globals]. Labels 3, 1 and 0 keep their own frame in
		/// state[2] and move one element past the saved position. Label 2 keeps [rest, env,
		/// globals]. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
				case 6:
			
					result = MatchSegmentStart((Compound)state[0], (Compound)state[1], (Frame) arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 5:
			
					result = MatchSegmentTail((Compound)state[0], (Compound)state[1], (Frame) arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 4:
			
					result = MatchPatternSequence((Compound)state[0], (Compound)state[1], (Frame) arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 3:
			
					result = MatchInterleavedFirst(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 2:
			
					result = MatchInterleavedSecond((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 1:
			
					result = MatchInterleavedTail(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 0:
			
					result = MatchOptionalSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Uses AmpSubDecl as the functor for the base constructor and VbDeclaration as the type,
		/// and registers itself as VbDeclaration in e.
		/// </summary>
		public SegmentMatcher2(Environment e, Globals g):base(MigrationSymbols.AmpSubDecl)
		{
			env = e;
			globals = g;
			type = MigrationSymbols.VbDeclaration;
			e.defineVariable(MigrationSymbols.VbDeclaration, this);
		}
	}
}
