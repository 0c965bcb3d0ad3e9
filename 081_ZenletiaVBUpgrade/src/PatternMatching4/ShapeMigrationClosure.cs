/*
 * Rewrites the description of a shape object held as Kablok s-expressions. apply checks and binds
 * ten arguments into a frame. ExecuteProgram then rewrites the bound property-statement list and
 * rebuilds the object through WfcObjectKeyword. DispatchRules tries seven segment patterns over
 * that list; each looks for one assignment to the ShapeKey member of an instance, then records a
 * scenario tag, an object type and the edited list in the environment. Matchers return a Frame on
 * success or KStream.theEmptyStream on failure, and chain through flatmap and interleave callbacks
 * that re-enter this class by integer label through call.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.PatternMatching4
{

	/// <summary>
	/// closureid picks the behaviour: id 0 runs the shape rewrite and id 1 returns its single
	/// argument. Every matcher below takes the frame built so far and returns it, possibly
	/// extended, as a one-solution stream, or KStream.theEmptyStream when the input does not fit.
	/// </summary>
	[System.Serializable()]
	public class ShapeMigrationClosure : ClosureAtom
	{
		
		/// <summary>
		/// Succeeds only for exactly one argument. An empty list, or a list with a second element,
		/// yields the empty stream. Otherwise the argument is bound to ObjectUnit in a fresh frame,
		/// and that frame is returned as the result stream.
		/// </summary>
		public Flowable BuildSingleFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frm = PairFrame.nil;
			
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				
				frm = frm.addBinding(new Binding(SymbolCatalog.ObjectUnit, exp.car));
				return frm;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Reads back the value that BuildSingleFrame bound. apply adjoins that frame before
		/// calling here, so closure id 1 returns its argument unchanged.
		/// </summary>
		public Flowable LookupSingleVariable(Environment env, Globals globals)
		{
			
			
			
			return env.lookupVariable(SymbolCatalog.ObjectUnit);
		}
		
		/// <summary>
		/// Binds the ten arguments of closure id 0. The first goes to IsActivexQuery. The second is
		/// checked by EvaluateHeadPattern. Label 24 then hands the remaining eight to
		/// BuildEightFrame for each frame the check yields. An empty list, or a list with only one
		/// element, gives the empty stream.
		/// </summary>
		public Flowable BuildBindingFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frm = PairFrame.nil;
			bool tmpB;
			
			tmpB = exp == Compound.nil;
			if (!tmpB)
			{
				
				// The frame starts from PairFrame.nil, so these bindings are new on every call and
				// do not depend on earlier calls.
				frm = frm.addBinding(new Binding(SymbolCatalog.IsActivexQuery, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			tmpB = exp == Compound.nil;
			if (!tmpB)
			{
				
				;
				ShapeMigrationClosure tmpThis = this;
				// Label 24 captures the list after the second argument, plus env and globals. call
				// returns them as state[0..2], with the frame from the head check as arg.
				return EvaluateHeadPattern(exp.car, frm, env, globals).flatmap(new GenericInternalFunction(tmpThis, 24, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			
		}
		
		/// <summary>
		/// Requires exactly eight remaining items, so seven or nine give the empty stream. They are
		/// bound in fixed order to Name, DataBindings, ObjectsList, Propertiessettingsstatements,
		/// Declarations, Options, OldType and OldTypeCompleteName. ExecuteProgram passes these
		/// symbols back to WfcObjectKeyword in the same order, with IsActivexQuery first and
		/// ObjectType second, so any reordering here must be matched there.
		/// </summary>
		public Flowable BuildEightFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 8)
			{
				
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Name, exp.car));
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(SymbolCatalog.DataBindings, exp.car));
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ObjectsList, exp.car));
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Propertiessettingsstatements, exp.car));
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Declarations, exp.car));
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Options, exp.car));
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(SymbolCatalog.OldType, exp.car));
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Binding(SymbolCatalog.OldTypeCompleteName, exp.car));
				exp = exp.cdr;
				
				
				// The extended caller frame is the single solution, so the frame carries
				// IsActivexQuery, ObjectType and these eight bindings together.
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			
		}
		
		/// <summary>
		/// Checks the second argument with WfeCheckHead. Through label 23, the whole argument is
		/// then bound to ObjectType in each frame that survives the check.
		/// </summary>
		public Flowable EvaluateHeadPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable tmpSexp = null;
			
			
			tmpSexp = WfeCheckHead(exp, cframe, env, globals);
			
			
			;
			ShapeMigrationClosure tmpThis = this;
			return tmpSexp.flatmap(new GenericInternalFunction(tmpThis, 23, exp, env, globals));
		}
		
		/// <summary>
		/// Binds ObjectType to the constructor expression that passed the head check. Expanders in
		/// DispatchRules may later overwrite it through setVariable.
		/// </summary>
		public Flowable BindSingleItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.ObjectType, exp));
			return cframe;
		}
		
		/// <summary>
		/// Accepts an expression headed by ConstructorKeyword. wfeFunctorCheckExpression gives null
		/// otherwise; on success, its result is cast to Compound and the arguments in its cdr are
		/// matched.
		/// </summary>
		public Flowable WfeCheckHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ConstructorKeyword)) != null)
			{
				return MatchEmptyTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// The constructor must have exactly one argument equal to ShapeTypeName. No argument, two
		/// or more, or any other value all fail.
		/// </summary>
		public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionConstants.ShapeTypeName)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Runs the rewrite once the ten arguments are bound in env. The scratch variables must be
		/// defined before DispatchRules, because its expanders set ShapeTypeScenario, ObjectType
		/// and TheShapeInstanceReferenceTmp. DefineMatcherVariables needs the rewritten statements
		/// and RectangleTmp. Each step's stream is forced with forceAllSolutions so its environment
		/// change is complete before the next step reads it.
		/// </summary>
		public Flowable ExecuteProgram(Environment env, Globals globals)
		{
			
			
			// Saves IsDesignMode. DispatchRules and the RectangleTmp constructor call run with
			// IsDesignMode set to TRUE, and the saved copy is written back right after them.
			env.defineVariable(SymbolCatalog.IsDesignModeTmp, env.lookupVariable(SymbolCatalog.IsDesignMode)).forceAllSolutions();
			
			env.setVariable(SymbolCatalog.IsDesignMode, Globals.TRUE).forceAllSolutions();
			
			// TheBoundsSetStatement starts as the segment produced by applying Segment to no
			// arguments. It is replaced only when DefineMatcherVariables builds a bounds
			// assignment, and it is always appended at the end of that method.
			env.defineVariable(SymbolCatalog.TheBoundsSetStatement, env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, (Flowable) null, globals)).forceAllSolutions();
			
			// ShapeTypeScenario defaults to ValueZero, and the reference copy defaults to nil. The
			// fallback rules and the ValueZero, ValueTwo and ValueFour expanders leave the
			// reference nil.
			env.defineVariable(SymbolCatalog.ShapeTypeScenario, SexpressionConstants.ValueZero).forceAllSolutions();
			
			env.defineVariable(SymbolCatalog.TheShapeInstanceReferenceTmp, Compound.nil).forceAllSolutions();
			
			// Replaces the property statements with the result of DispatchRules; only the first
			// rule whose pattern matches is applied.
			env.setVariable(SymbolCatalog.Propertiessettingsstatements, DispatchRules(env, globals)).forceAllSolutions();
			
			Compound tmpCompound2 = null;
			// CompoundHolder02 caches the one-element list holding RectangleTypeName on first use.
			// Later runs reuse that list instead of allocating it again; the other CompoundHolder
			// fields below follow the same pattern.
			if (SexpressionConstants.CompoundHolder02 == null)
				tmpCompound2 = SexpressionConstants.CompoundHolder02 = new Compound(SexpressionConstants.RectangleTypeName, Compound.nil);
			else
				tmpCompound2 = SexpressionConstants.CompoundHolder02;
			// RectangleTmp holds the constructor expression that DefineMatcherVariables uses as
			// the type in the New call of the bounds statement.
			env.defineVariable(SymbolCatalog.RectangleTmp, env.lookupVariable(SymbolCatalog.ConstructorKeyword).apply(tmpCompound2, (Flowable) null, globals)).forceAllSolutions();
			
			// Restores the IsDesignMode value saved at the start, so the TRUE setting stays
			// confined to DispatchRules and the constructor call.
			env.setVariable(SymbolCatalog.IsDesignMode, env.lookupVariable(SymbolCatalog.IsDesignModeTmp)).forceAllSolutions();
			
			Flowable tmpFlowable7 = (Flowable) null;
			// Applies NullQuery to the reference copy. A non-FALSE answer means it is still nil,
			// which maps to FALSE here, and the next test then skips DefineMatcherVariables. Only
			// the ValueOne, ValueThree and ValueFive expanders set the reference, so only those
			// scenarios reach the bounds code.
			if (env.lookupVariable(SymbolCatalog.NullQuery).apply((env.lookupVariable(SymbolCatalog.TheShapeInstanceReferenceTmp).crossCons(Compound.nil)), (Flowable) null, globals).getHead() != Globals.FALSE)
			{
				Flowable yyy4 = Globals.FALSE;
				tmpFlowable7 = yyy4;
			}
			else
				tmpFlowable7 = Globals.TRUE;
			Flowable tmpFlowable8;
			// FALSE here means no reference was recorded. Globals.TRUE stands in as a no-op result
			// so forceAllSolutions still has a stream to force.
			if (tmpFlowable7.getHead() == Globals.FALSE)
				tmpFlowable8 = Globals.TRUE;
			else
				tmpFlowable8 = DefineMatcherVariables(env, globals);
			tmpFlowable8.forceAllSolutions();
			
			// Rebuilds the object by applying WfcObjectKeyword to ten values in argument order.
			// ObjectType and Propertiessettingsstatements may have been rewritten above; the
			// resulting stream is the closure's result.
			return env.lookupVariable(SymbolCatalog.WfcObjectKeyword).apply(env.lookupVariable(SymbolCatalog.IsActivexQuery).crossCons(env.lookupVariable(SymbolCatalog.ObjectType).crossCons(env.lookupVariable(SymbolCatalog.Name).crossCons(env.lookupVariable(SymbolCatalog.DataBindings).crossCons(env.lookupVariable(SymbolCatalog.ObjectsList).crossCons(env.lookupVariable(SymbolCatalog.Propertiessettingsstatements).crossCons(env.lookupVariable(SymbolCatalog.Declarations).crossCons(env.lookupVariable(SymbolCatalog.Options).crossCons(env.lookupVariable(SymbolCatalog.OldType).crossCons(env.lookupVariable(SymbolCatalog.OldTypeCompleteName).crossCons(Compound.nil)))))))))), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Reads the width, height, left and top of the shape named by TheShapeInstanceReferenceTmp
		/// from the current statements through GetAssignPropNumericValue. For the ValueOne,
		/// ValueThree and ValueFive scenarios it builds a bounds assignment. The statement list is
		/// then passed through PowerpacksFixSpecialShape, and TheBoundsSetStatement is appended
		/// after it.
		/// </summary>
		public Flowable DefineMatcherVariables(Environment env, Globals globals)
		{
			
			// Each lookup passes the statement list, the reference and a property key. The four
			// values must exist before Delta is derived from them.
			env.defineVariable(SymbolCatalog.WidthValue, env.lookupVariable(SymbolCatalog.GetAssignPropNumericValue).apply(env.lookupVariable(SymbolCatalog.Propertiessettingsstatements).crossCons(env.lookupVariable(SymbolCatalog.TheShapeInstanceReferenceTmp).crossCons((SexpressionConstants.WidthKey).crossCons(Compound.nil))), (Flowable) null, globals)).forceAllSolutions();
			
			env.defineVariable(SymbolCatalog.HeightValue, env.lookupVariable(SymbolCatalog.GetAssignPropNumericValue).apply(env.lookupVariable(SymbolCatalog.Propertiessettingsstatements).crossCons(env.lookupVariable(SymbolCatalog.TheShapeInstanceReferenceTmp).crossCons((SexpressionConstants.HeightKey).crossCons(Compound.nil))), (Flowable) null, globals)).forceAllSolutions();
			
			env.defineVariable(SymbolCatalog.LeftValue, env.lookupVariable(SymbolCatalog.GetAssignPropNumericValue).apply(env.lookupVariable(SymbolCatalog.Propertiessettingsstatements).crossCons(env.lookupVariable(SymbolCatalog.TheShapeInstanceReferenceTmp).crossCons((SexpressionConstants.LeftKey).crossCons(Compound.nil))), (Flowable) null, globals)).forceAllSolutions();
			
			env.defineVariable(SymbolCatalog.TopValue, env.lookupVariable(SymbolCatalog.GetAssignPropNumericValue).apply(env.lookupVariable(SymbolCatalog.Propertiessettingsstatements).crossCons(env.lookupVariable(SymbolCatalog.TheShapeInstanceReferenceTmp).crossCons((SexpressionConstants.TopKey).crossCons(Compound.nil))), (Flowable) null, globals)).forceAllSolutions();
			
			// Delta is first Height − Width, then divided by ValueTwo in the next step. With Width
			// 80 and Height 80 it is zero whatever ValueTwo holds.
			env.defineVariable(SymbolCatalog.Delta, env.lookupVariable(SymbolCatalog.MinusSymbol).apply(env.lookupVariable(SymbolCatalog.HeightValue).crossCons(env.lookupVariable(SymbolCatalog.WidthValue).crossCons(Compound.nil)), (Flowable) null, globals)).forceAllSolutions();
			
			env.setVariable(SymbolCatalog.Delta, env.lookupVariable(SymbolCatalog.DivideSymbol).apply(env.lookupVariable(SymbolCatalog.Delta).crossCons((SexpressionConstants.ValueTwo).crossCons(Compound.nil)), (Flowable) null, globals)).forceAllSolutions();
			
			Flowable yyy5;
			// TryMatchInput tests ShapeTypeScenario against ValueOne, ValueThree and ValueFive.
			// For any other tag the bounds statement stays the empty segment set in
			// ExecuteProgram.
			if (TryMatchInput(env, globals).getHead() != Globals.FALSE)
			{
				Compound tmpCompound3 = null;
				// CompoundHolder01 caches the one-element list holding BoundsKey, which becomes
				// the Id member name of the bounds assignment.
				if (SexpressionConstants.CompoundHolder01 == null)
					tmpCompound3 = SexpressionConstants.CompoundHolder01 = new Compound(SexpressionConstants.BoundsKey, Compound.nil);
				else
					tmpCompound3 = SexpressionConstants.CompoundHolder01;
				Flowable tmpFlowable9;
				// When Width < Height, the width is kept, Top moves down by Delta, and the height
				// becomes Height − ValueTwo × Delta. With Width 60 and Height 100 and an exact
				// division, the new height is 100 − (100 − 60) = 60, so the box becomes square.
				// Otherwise AdvanceCursor adjusts the horizontal values instead.
				if (env.lookupVariable(SymbolCatalog.LessThanSymbol).apply(env.lookupVariable(SymbolCatalog.WidthValue).crossCons(env.lookupVariable(SymbolCatalog.HeightValue).crossCons(Compound.nil)), (Flowable) null, globals).getHead() == Globals.FALSE)
					tmpFlowable9 = AdvanceCursor(env, globals);
				else
					tmpFlowable9 = env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.LeftValue).crossCons(env.lookupVariable(SymbolCatalog.PlusSymbol).apply(env.lookupVariable(SymbolCatalog.TopValue).crossCons(env.lookupVariable(SymbolCatalog.Delta).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.WidthValue).crossCons(env.lookupVariable(SymbolCatalog.MinusSymbol).apply(env.lookupVariable(SymbolCatalog.HeightValue).crossCons(env.lookupVariable(SymbolCatalog.MultiplySymbol).apply((SexpressionConstants.ValueTwo).crossCons(env.lookupVariable(SymbolCatalog.Delta).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)))), (Flowable) null, globals);
				// Builds Assign(Dot(reference, Id(BoundsKey)), New(RectangleTmp, Param(...))). The
				// four computed values are spliced into Param by crossAppend rather than nested as
				// one list.
				yyy5 = env.setVariable(SymbolCatalog.TheBoundsSetStatement, env.lookupVariable(SymbolCatalog.AssignKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.TheShapeInstanceReferenceTmp).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(tmpCompound3, (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.NewKeyword).apply(env.lookupVariable(SymbolCatalog.RectangleTmp).crossCons(env.lookupVariable(SymbolCatalog.ParamKeyword).apply(tmpFlowable9.crossAppend(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals));
			}
			else
				yyy5 = Globals.TRUE;
			// In the non-matching case yyy5 is Globals.TRUE, so this force only has an effect when
			// the bounds assignment was actually stored.
			yyy5.forceAllSolutions();
			
			// PowerpacksFixSpecialShape receives the reference and the statement list, and its
			// result replaces the list before the bounds statement is appended.
			env.setVariable(SymbolCatalog.Propertiessettingsstatements, env.lookupVariable(SymbolCatalog.PowerpacksFixSpecialShape).apply(env.lookupVariable(SymbolCatalog.TheShapeInstanceReferenceTmp).crossCons(env.lookupVariable(SymbolCatalog.Propertiessettingsstatements).crossCons(Compound.nil)), (Flowable) null, globals)).forceAllSolutions();
			
			// The final list is the statements followed by TheBoundsSetStatement, wrapped in a
			// Segment. When no bounds were built, only the empty segment is appended.
			return env.setVariable(SymbolCatalog.Propertiessettingsstatements, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Propertiessettingsstatements).crossAppend(env.lookupVariable(SymbolCatalog.TheBoundsSetStatement).crossAppend(Compound.nil)), (Flowable) null, globals));
		}
		
		/// <summary>
		/// Returns Globals.TRUE when MatchInterleave yields anything other than the empty stream
		/// for the current ShapeTypeScenario, and Globals.FALSE otherwise. The frames produced are
		/// not used; only whether one exists.
		/// </summary>
		public Flowable TryMatchInput(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolCatalog.ShapeTypeScenario).getHead();
			Flowable expansion = null;
			Frame cframe = PairFrame.nil;
			
			if ((expansion = MatchInterleave(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				expansion = PairFrame.nil;
				return Globals.FALSE;
			}
			
			
			
		}
		
		/// <summary>
		/// Tries ValueOne directly. Label 22 then tries ValueThree and chains label 21 for
		/// ValueFive. Each later alternative is held in a GenericPromise and merged with
		/// interleave, all starting from the original frame tmpC.
		/// </summary>
		public Flowable MatchInterleave(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame tmpC = cframe;
			
			Flowable tmpSexp = null;
			
			
			tmpSexp = MatchPatternToken(exp, cframe, env, globals);
			
			
			;
			ShapeMigrationClosure tmpThis = this;
			return tmpSexp.interleave(new GenericPromise(tmpThis, 22, exp, tmpC, env, globals));
		}
		
		/// <summary>
		/// Scenario test for ValueFive; the frame passes through unchanged when equalp holds.
		/// </summary>
		public Flowable MatchNilToken(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (!exp.equalp(SexpressionConstants.ValueFive))
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
			
			
		}
		
		/// <summary>
		/// Scenario test for ValueThree, reached through label 22.
		/// </summary>
		public Flowable MatchSymbolToken(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (!exp.equalp(SexpressionConstants.ValueThree))
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
			
			
		}
		
		/// <summary>
		/// Scenario test for ValueOne, the first branch MatchInterleave tries.
		/// </summary>
		public Flowable MatchPatternToken(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (!exp.equalp(SexpressionConstants.ValueOne))
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
			
			
		}
		
		/// <summary>
		/// Used when Width is not less than Height. Delta is first multiplied by NoneIndex and
		/// stored back, then the segment is (Left + Delta, Top, Width − ValueTwo × Delta, Height).
		/// With Width 80, Height 80, Left 10 and Top 5, Delta is zero and the result is (10, 5, 80,
		/// 80). Because it overwrites Delta in env, a second call would scale Delta again.
		/// </summary>
		public Flowable AdvanceCursor(Environment env, Globals globals)
		{
			
			env.setVariable(SymbolCatalog.Delta, env.lookupVariable(SymbolCatalog.MultiplySymbol).apply(env.lookupVariable(SymbolCatalog.Delta).crossCons((SexpressionConstants.NoneIndex).crossCons(Compound.nil)), (Flowable) null, globals)).forceAllSolutions();
			
			return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.PlusSymbol).apply(env.lookupVariable(SymbolCatalog.LeftValue).crossCons(env.lookupVariable(SymbolCatalog.Delta).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.TopValue).crossCons(env.lookupVariable(SymbolCatalog.MinusSymbol).apply(env.lookupVariable(SymbolCatalog.WidthValue).crossCons(env.lookupVariable(SymbolCatalog.MultiplySymbol).apply((SexpressionConstants.ValueTwo).crossCons(env.lookupVariable(SymbolCatalog.Delta).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.HeightValue).crossCons(Compound.nil)))), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Rewrites the head of Propertiessettingsstatements by trying seven segment patterns in a
		/// fixed order and applying the expander of the first match, using only the first frame of
		/// its stream. Each pattern finds a statement Assign(Dot(ref, Id(ShapeKey)), value)
		/// anywhere in the list, binding S0 to the items before it, S1 to those after it, and
		/// TheShapeInstanceReference to ref. They differ in the value required: ValueZero through
		/// ValueFive, then any value.
		/// </summary>
		public Flowable DispatchRules(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolCatalog.Propertiessettingsstatements).getHead();
			Flowable expansion = null;
			Frame cframe = PairFrame.nil;
			
			if ((expansion = MatchShallowSegment(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				
				// Adjoining the first frame makes S0, S1 and TheShapeInstanceReference visible to
				// the expander through env lookups. Later frames from the stream are never read.
				env = env.adjoin((Frame) expansion.getHead());
				return ExpandShallowRule(env, globals);
			}
			else
			{
				
				// Tried only after the ValueZero pattern fails, so a list holding both kinds of
				// assignment is handled by whichever rule comes first in this chain.
				if ((expansion = MatchDeepSegment(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					
					env = env.adjoin((Frame) expansion.getHead());
					return ExpandDeepRule(env, globals);
				}
				else
				{
					
					if ((expansion = MatchNestedSegment(exp, cframe, env, globals)) != KStream.theEmptyStream)
					{
						
						env = env.adjoin((Frame) expansion.getHead());
						return ExpandNestedRule(env, globals);
					}
					else
					{
						
						if ((expansion = MatchCompoundSegment(exp, cframe, env, globals)) != KStream.theEmptyStream)
						{
							
							env = env.adjoin((Frame) expansion.getHead());
							return ExpandCompoundRule(env, globals);
						}
						else
						{
							
							if ((expansion = MatchTripleSegment(exp, cframe, env, globals)) != KStream.theEmptyStream)
							{
								
								env = env.adjoin((Frame) expansion.getHead());
								return ExpandTripleRule(env, globals);
							}
							else
							{
								
								if ((expansion = MatchSegmentAtom(exp, cframe, env, globals)) != KStream.theEmptyStream)
								{
									
									env = env.adjoin((Frame) expansion.getHead());
									return ExpandPairRule(env, globals);
								}
								else
								{
									
									if ((expansion = MatchSegmentItem(exp, cframe, env, globals)) != KStream.theEmptyStream)
									{
										
										env = env.adjoin((Frame) expansion.getHead());
										Compound tmpCompound4 = null;
										// CompoundHolder03 caches the one-element list holding
										// ShapeKey, used as the Id member of the replacement
										// statement.
										if (SexpressionConstants.CompoundHolder03 == null)
											tmpCompound4 = SexpressionConstants.CompoundHolder03 = new Compound(SexpressionConstants.ShapeKey, Compound.nil);
										else
											tmpCompound4 = SexpressionConstants.CompoundHolder03;
										// Any-value match. The matched statement is replaced by
										// one assigning ValueZero to the same reference's
										// ShapeKey, placed between S0 and S1. ShapeTypeScenario,
										// ObjectType and the reference copy keep the values
										// ExecuteProgram gave them.
										return env.setVariable(SymbolCatalog.Propertiessettingsstatements, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.S0).crossAppend(env.lookupVariable(SymbolCatalog.AssignKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.TheShapeInstanceReference).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(tmpCompound4, (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons((SexpressionConstants.ValueZero).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.S1).crossAppend(Compound.nil))), (Flowable) null, globals));
									}
									else
									{
										
										// Reached when no shape assignment was found. BindRestItem
										// starts from PairFrame.nil, independent of the earlier
										// attempts.
										if ((expansion = BindRestItem(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
										{
											
											env = env.adjoin((Frame) expansion.getHead());
											// X is the original head of the list, so the
											// statements are returned as they were.
											return env.lookupVariable(SymbolCatalog.X);
										}
										else
										{
											
											throw new OutOfTheLanguageException(SexpressionConstants.MatchCaseKey);
										}
										
									}
									
								}
								
							}
							
						}
						
					}
					
				}
				
			}
			
			
			
		}
		
		/// <summary>
		/// Binds X to the whole expression with no test, so this last rule accepts whatever the
		/// earlier ones rejected.
		/// </summary>
		public Flowable BindRestItem(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			
			cframe = cframe.addBinding(new Binding(SymbolCatalog.X, expr));
			return cframe;
		}
		
		/// <summary>
		/// Only a SegmentAtom qualifies. Its list is searched by MatchSegmentLoop for an assignment
		/// to ShapeKey with any value.
		/// </summary>
		public Flowable MatchSegmentItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp is SegmentAtom)
			{
				return MatchSegmentCompound(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Starts the search with the prefix start and the current position both at the head of the
		/// list.
		/// </summary>
		public Flowable MatchSegmentCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentLoop(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Walks the list to the first position where MatchSequence succeeds. S0 is bound to one
		/// SegmentAtom running from iseg to the current position, and setEnd moves it forward at
		/// each miss, so it covers the items skipped so far. On a hit, label 20 resumes the walk
		/// one item later from tmpC, building a new SegmentAtom instead of moving the one already
		/// held by returned frames. Example: for (a b c) with only b matching, S0 becomes (a) and
		/// S1 becomes (c).
		/// </summary>
		public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tmpC = cframe;
			
			Flowable tmpSexp = null;
			SegmentAtom segm = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S0, segm));
			while (exp != Compound.nil)
			{
				
				// The frame passed down already holds S0, so the step only has to add
				// TheShapeInstanceReference and S1.
				if ((tmpSexp = MatchSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					
					;
					ShapeMigrationClosure tmpThis = this;
					return tmpSexp.interleave(new GenericPromise(tmpThis, 20, exp, iseg, tmpC, env, globals));
				}
				else
				{
					exp = exp.cdr;
					// setEnd changes the SegmentAtom already bound in cframe, so the next attempt
					// sees S0 grown by one item without rebinding.
					segm.setEnd(exp);
				}
				
			}
			
			// Once the list is exhausted, MatchSequence receives nil and yields the empty stream,
			// so a list with no matching statement fails.
			return MatchSequence(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the item at the current position as the assignment. Label 19 then binds S1 to
		/// the items after it.
		/// </summary>
		public Flowable MatchSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				
				;
				ShapeMigrationClosure tmpThis = this;
				return MatchSegmentHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(tmpThis, 19, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			
		}
		
		/// <summary>
		/// Passes the rest of the list as both arguments; only the first one is used to build S1.
		/// </summary>
		public Flowable BindSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentValue(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// S1 is a SegmentAtom running from exp to the end of the list, so S0, the matched item and
		/// S1 together cover the whole list.
		/// </summary>
		public Flowable BindSegmentValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Requires an AssignKeyword form; its arguments go to MatchSegmentRest.
		/// </summary>
		public Flowable MatchSegmentHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AssignKeyword)) != null)
			{
				return MatchSegmentRest(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// The first assignment argument must be the Dot target. Label 18 then checks the remaining
		/// arguments with MatchEmptySegmentEnd.
		/// </summary>
		public Flowable MatchSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				
				;
				ShapeMigrationClosure tmpThis = this;
				return MatchSegmentFirst(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(tmpThis, 18, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			
		}
		
		/// <summary>
		/// Any single remaining argument passes, so this family accepts the assignment whatever
		/// value it sets. No value, or several values, fail.
		/// </summary>
		public Flowable MatchEmptySegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// The assignment target must be a DotKeyword form.
		/// </summary>
		public Flowable MatchSegmentFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotKeyword)) != null)
			{
				return MatchSegmentPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// The Dot form takes exactly two arguments. The first, whatever it is, is bound to
		/// TheShapeInstanceReference. The second must also be the last and is passed to
		/// MatchSegmentLast.
		/// </summary>
		public Flowable MatchSegmentPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool tmpB;
			
			tmpB = exp == Compound.nil;
			if (!tmpB)
			{
				
				cframe = cframe.addBinding(new Binding(SymbolCatalog.TheShapeInstanceReference, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			tmpB = exp == Compound.nil || exp.cdr != Compound.nil;
			if (!tmpB)
			{
				return MatchSegmentLast(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// The member part must be an IdKeyword form.
		/// </summary>
		public Flowable MatchSegmentLast(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdKeyword)) != null)
			{
				return MatchSegmentTerminal(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// The Id form must hold exactly one argument equal to ShapeKey; any other member name
		/// fails the whole pattern.
		/// </summary>
		public Flowable MatchSegmentTerminal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionConstants.ShapeKey)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// ValueFive case. Copies the matched reference into TheShapeInstanceReferenceTmp so
		/// ExecuteProgram later runs the bounds code, records ValueFive, and sets ObjectType to the
		/// RectangleShapeTypeName constructor. The matched statement is replaced by a
		/// CornerRadiusKey assignment whose value GenerateCornerradiusValue computes from Name and
		/// the list without that statement (S0 then S1).
		/// </summary>
		public Flowable ExpandPairRule(Environment env, Globals globals)
		{
			
			env.setVariable(SymbolCatalog.TheShapeInstanceReferenceTmp, env.lookupVariable(SymbolCatalog.TheShapeInstanceReference)).forceAllSolutions();
			
			env.setVariable(SymbolCatalog.ShapeTypeScenario, SexpressionConstants.ValueFive).forceAllSolutions();
			
			Compound tmpCompound5 = null;
			if (SexpressionConstants.CompoundHolder06 == null)
				tmpCompound5 = SexpressionConstants.CompoundHolder06 = new Compound(SexpressionConstants.RectangleShapeTypeName, Compound.nil);
			else
				tmpCompound5 = SexpressionConstants.CompoundHolder06;
			env.setVariable(SymbolCatalog.ObjectType, env.lookupVariable(SymbolCatalog.ConstructorKeyword).apply(tmpCompound5, (Flowable) null, globals)).forceAllSolutions();
			
			// The corner radius is computed before the list is rebuilt. It therefore sees S0 and
			// S1 joined without the matched ShapeKey statement.
			env.defineVariable(SymbolCatalog.TheCornerradiusValue, env.lookupVariable(SymbolCatalog.GenerateCornerradiusValue).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.S0).crossAppend(env.lookupVariable(SymbolCatalog.S1).crossAppend(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals)).forceAllSolutions();
			
			Compound tmpCompound6 = null;
			if (SexpressionConstants.CompoundHolder04 == null)
				tmpCompound6 = SexpressionConstants.CompoundHolder04 = new Compound(SexpressionConstants.CornerRadiusKey, Compound.nil);
			else
				tmpCompound6 = SexpressionConstants.CompoundHolder04;
			// The new statement is placed where the matched one was: S0, then the corner-radius
			// assignment, then S1.
			return env.setVariable(SymbolCatalog.Propertiessettingsstatements, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.S0).crossAppend(env.lookupVariable(SymbolCatalog.AssignKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.TheShapeInstanceReference).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(tmpCompound6, (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.TheCornerradiusValue).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.S1).crossAppend(Compound.nil))), (Flowable) null, globals));
		}
		
		/// <summary>
		/// Pattern for the ValueFive assignment. It runs the same search as MatchSegmentItem
		/// through MatchAtomLoop.
		/// </summary>
		public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp is SegmentAtom)
			{
				return MatchSegmentValue(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		public Flowable MatchSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Starts the search at the head of the list, with the prefix empty.
			return MatchAtomLoop(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same walk as MatchSegmentLoop, calling MatchAtomStep and resuming through label 17.
		/// </summary>
		public Flowable MatchAtomLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tmpC = cframe;
			
			Flowable tmpSexp = null;
			SegmentAtom segm = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S0, segm));
			while (exp != Compound.nil)
			{
				
				if ((tmpSexp = MatchAtomStep(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					
					;
					ShapeMigrationClosure tmpThis = this;
					return tmpSexp.interleave(new GenericPromise(tmpThis, 17, exp, iseg, tmpC, env, globals));
				}
				else
				{
					exp = exp.cdr;
					segm.setEnd(exp);
				}
				
			}
			
			return MatchAtomStep(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Label 16 binds S1 to the items after a matched assignment.
		/// </summary>
		public Flowable MatchAtomStep(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				
				;
				ShapeMigrationClosure tmpThis = this;
				return MatchAtomHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(tmpThis, 16, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			
		}
		
		public Flowable BindAtomTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindAtomValue(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// S1 runs from exp to the end of the list.
		/// </summary>
		public Flowable BindAtomValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Requires an AssignKeyword form, whose arguments go to MatchAtomRest.
		/// </summary>
		public Flowable MatchAtomHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AssignKeyword)) != null)
			{
				return MatchAtomRest(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// After the Dot target matches, label 15 requires the single remaining value to be
		/// ValueFive.
		/// </summary>
		public Flowable MatchAtomRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				
				;
				ShapeMigrationClosure tmpThis = this;
				return MatchAtomFirst(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(tmpThis, 15, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			
		}
		
		/// <summary>
		/// Exactly one value, equal to ValueFive; any other value leaves the statement for later
		/// rules.
		/// </summary>
		public Flowable MatchAtomTerminal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionConstants.ValueFive)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		public Flowable MatchAtomFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotKeyword)) != null)
			{
				return MatchAtomPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Binds TheShapeInstanceReference to the Dot form's first argument and requires exactly
		/// one more argument, an Id form.
		/// </summary>
		public Flowable MatchAtomPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool tmpB;
			
			tmpB = exp == Compound.nil;
			if (!tmpB)
			{
				
				cframe = cframe.addBinding(new Binding(SymbolCatalog.TheShapeInstanceReference, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			tmpB = exp == Compound.nil || exp.cdr != Compound.nil;
			if (!tmpB)
			{
				return MatchAtomLast(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		public Flowable MatchAtomLast(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdKeyword)) != null)
			{
				return MatchAtomEnd(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// The Id form must hold only ShapeKey.
		/// </summary>
		public Flowable MatchAtomEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionConstants.ShapeKey)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// ValueFour case. It works like ExpandPairRule but does not copy the reference, so
		/// TheShapeInstanceReferenceTmp stays nil and DefineMatcherVariables is skipped.
		/// </summary>
		public Flowable ExpandTripleRule(Environment env, Globals globals)
		{
			
			env.setVariable(SymbolCatalog.ShapeTypeScenario, SexpressionConstants.ValueFour).forceAllSolutions();
			
			Compound tmpCompound7 = null;
			if (SexpressionConstants.CompoundHolder06 == null)
				tmpCompound7 = SexpressionConstants.CompoundHolder06 = new Compound(SexpressionConstants.RectangleShapeTypeName, Compound.nil);
			else
				tmpCompound7 = SexpressionConstants.CompoundHolder06;
			env.setVariable(SymbolCatalog.ObjectType, env.lookupVariable(SymbolCatalog.ConstructorKeyword).apply(tmpCompound7, (Flowable) null, globals)).forceAllSolutions();
			
			// Same corner-radius computation as the ValueFive case, from Name and the list without
			// the matched statement.
			env.defineVariable(SymbolCatalog.TheCornerradiusValue, env.lookupVariable(SymbolCatalog.GenerateCornerradiusValue).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.S0).crossAppend(env.lookupVariable(SymbolCatalog.S1).crossAppend(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals)).forceAllSolutions();
			
			Compound tmpCompound8 = null;
			if (SexpressionConstants.CompoundHolder04 == null)
				tmpCompound8 = SexpressionConstants.CompoundHolder04 = new Compound(SexpressionConstants.CornerRadiusKey, Compound.nil);
			else
				tmpCompound8 = SexpressionConstants.CompoundHolder04;
			return env.setVariable(SymbolCatalog.Propertiessettingsstatements, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.S0).crossAppend(env.lookupVariable(SymbolCatalog.AssignKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.TheShapeInstanceReference).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(tmpCompound8, (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.TheCornerradiusValue).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.S1).crossAppend(Compound.nil))), (Flowable) null, globals));
		}
		
		/// <summary>
		/// Pattern for the ValueFour assignment, searched through MatchCompoundLoop.
		/// </summary>
		public Flowable MatchTripleSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp is SegmentAtom)
			{
				return MatchTripleValue(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		public Flowable MatchTripleValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchCompoundLoop(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same walk as MatchSegmentLoop, calling MatchCompoundStep and resuming through label 14.
		/// </summary>
		public Flowable MatchCompoundLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tmpC = cframe;
			
			Flowable tmpSexp = null;
			SegmentAtom segm = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S0, segm));
			while (exp != Compound.nil)
			{
				
				if ((tmpSexp = MatchCompoundStep(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					
					;
					ShapeMigrationClosure tmpThis = this;
					return tmpSexp.interleave(new GenericPromise(tmpThis, 14, exp, iseg, tmpC, env, globals));
				}
				else
				{
					exp = exp.cdr;
					segm.setEnd(exp);
				}
				
			}
			
			return MatchCompoundStep(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Label 13 binds S1 to the items after the matched assignment.
		/// </summary>
		public Flowable MatchCompoundStep(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				
				;
				ShapeMigrationClosure tmpThis = this;
				return MatchCompoundHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(tmpThis, 13, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			
		}
		
		public Flowable BindCompoundTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindCompoundValue(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindCompoundValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchCompoundHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AssignKeyword)) != null)
			{
				return MatchCompoundRest(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// After the Dot target, label 12 checks the value with MatchCompoundTerminal.
		/// </summary>
		public Flowable MatchCompoundRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				
				;
				ShapeMigrationClosure tmpThis = this;
				return MatchCompoundFirst(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(tmpThis, 12, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			
		}
		
		/// <summary>
		/// Exactly one value, equal to ValueFour.
		/// </summary>
		public Flowable MatchCompoundTerminal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionConstants.ValueFour)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		public Flowable MatchCompoundFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotKeyword)) != null)
			{
				return MatchCompoundPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Binds TheShapeInstanceReference to the first Dot argument. The Dot form must have
		/// exactly two arguments.
		/// </summary>
		public Flowable MatchCompoundPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool tmpB;
			
			tmpB = exp == Compound.nil;
			if (!tmpB)
			{
				
				cframe = cframe.addBinding(new Binding(SymbolCatalog.TheShapeInstanceReference, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			tmpB = exp == Compound.nil || exp.cdr != Compound.nil;
			if (!tmpB)
			{
				return MatchCompoundLast(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		public Flowable MatchCompoundLast(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdKeyword)) != null)
			{
				return MatchCompoundEnd(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		public Flowable MatchCompoundEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionConstants.ShapeKey)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// ValueThree case. Copies the reference, records ValueThree, sets ObjectType to the
		/// OvalShapeTypeName constructor, and drops the matched statement by joining S0 and S1.
		/// </summary>
		public Flowable ExpandCompoundRule(Environment env, Globals globals)
		{
			
			env.setVariable(SymbolCatalog.TheShapeInstanceReferenceTmp, env.lookupVariable(SymbolCatalog.TheShapeInstanceReference)).forceAllSolutions();
			
			env.setVariable(SymbolCatalog.ShapeTypeScenario, SexpressionConstants.ValueThree).forceAllSolutions();
			
			Compound tmpCompound9 = null;
			if (SexpressionConstants.CompoundHolder05 == null)
				tmpCompound9 = SexpressionConstants.CompoundHolder05 = new Compound(SexpressionConstants.OvalShapeTypeName, Compound.nil);
			else
				tmpCompound9 = SexpressionConstants.CompoundHolder05;
			env.setVariable(SymbolCatalog.ObjectType, env.lookupVariable(SymbolCatalog.ConstructorKeyword).apply(tmpCompound9, (Flowable) null, globals)).forceAllSolutions();
			
			return env.setVariable(SymbolCatalog.Propertiessettingsstatements, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.S0).crossAppend(env.lookupVariable(SymbolCatalog.S1).crossAppend(Compound.nil)), (Flowable) null, globals));
		}
		
		/// <summary>
		/// Pattern for the ValueThree assignment, searched through MatchNestedLoop.
		/// </summary>
		public Flowable MatchCompoundSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp is SegmentAtom)
			{
				return MatchCompoundValue(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		public Flowable MatchCompoundValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchNestedLoop(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same walk as MatchSegmentLoop, calling MatchNestedStep and resuming through label 11.
		/// </summary>
		public Flowable MatchNestedLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tmpC = cframe;
			
			Flowable tmpSexp = null;
			SegmentAtom segm = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S0, segm));
			while (exp != Compound.nil)
			{
				
				if ((tmpSexp = MatchNestedStep(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					
					;
					ShapeMigrationClosure tmpThis = this;
					return tmpSexp.interleave(new GenericPromise(tmpThis, 11, exp, iseg, tmpC, env, globals));
				}
				else
				{
					exp = exp.cdr;
					segm.setEnd(exp);
				}
				
			}
			
			return MatchNestedStep(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Label 10 binds S1 to the items after the matched assignment.
		/// </summary>
		public Flowable MatchNestedStep(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				
				;
				ShapeMigrationClosure tmpThis = this;
				return MatchNestedHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(tmpThis, 10, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			
		}
		
		public Flowable BindNestedTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindNestedValue(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindNestedValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchNestedHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AssignKeyword)) != null)
			{
				return MatchNestedRest(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// After the Dot target, label 9 checks the value with MatchNestedTerminal.
		/// </summary>
		public Flowable MatchNestedRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				
				;
				ShapeMigrationClosure tmpThis = this;
				return MatchNestedFirst(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(tmpThis, 9, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			
		}
		
		/// <summary>
		/// Exactly one value, equal to ValueThree.
		/// </summary>
		public Flowable MatchNestedTerminal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionConstants.ValueThree)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		public Flowable MatchNestedFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotKeyword)) != null)
			{
				return MatchNestedPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Binds TheShapeInstanceReference to the first Dot argument. The Dot form must have
		/// exactly two arguments.
		/// </summary>
		public Flowable MatchNestedPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool tmpB;
			
			tmpB = exp == Compound.nil;
			if (!tmpB)
			{
				
				cframe = cframe.addBinding(new Binding(SymbolCatalog.TheShapeInstanceReference, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			tmpB = exp == Compound.nil || exp.cdr != Compound.nil;
			if (!tmpB)
			{
				return MatchNestedLast(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		public Flowable MatchNestedLast(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdKeyword)) != null)
			{
				return MatchNestedEnd(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		public Flowable MatchNestedEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionConstants.ShapeKey)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// ValueTwo case. Sets the oval type and drops the matched statement, but does not copy the
		/// reference, so no bounds rewrite follows.
		/// </summary>
		public Flowable ExpandNestedRule(Environment env, Globals globals)
		{
			
			env.setVariable(SymbolCatalog.ShapeTypeScenario, SexpressionConstants.ValueTwo).forceAllSolutions();
			
			Compound tmpCompound10 = null;
			if (SexpressionConstants.CompoundHolder05 == null)
				tmpCompound10 = SexpressionConstants.CompoundHolder05 = new Compound(SexpressionConstants.OvalShapeTypeName, Compound.nil);
			else
				tmpCompound10 = SexpressionConstants.CompoundHolder05;
			env.setVariable(SymbolCatalog.ObjectType, env.lookupVariable(SymbolCatalog.ConstructorKeyword).apply(tmpCompound10, (Flowable) null, globals)).forceAllSolutions();
			
			return env.setVariable(SymbolCatalog.Propertiessettingsstatements, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.S0).crossAppend(env.lookupVariable(SymbolCatalog.S1).crossAppend(Compound.nil)), (Flowable) null, globals));
		}
		
		/// <summary>
		/// Pattern for the ValueTwo assignment, searched through MatchDeepLoop.
		/// </summary>
		public Flowable MatchNestedSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp is SegmentAtom)
			{
				return MatchNestedValue(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		public Flowable MatchNestedValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchDeepLoop(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same walk as MatchSegmentLoop, calling MatchDeepStep and resuming through label 8.
		/// </summary>
		public Flowable MatchDeepLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tmpC = cframe;
			
			Flowable tmpSexp = null;
			SegmentAtom segm = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S0, segm));
			while (exp != Compound.nil)
			{
				
				if ((tmpSexp = MatchDeepStep(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					
					;
					ShapeMigrationClosure tmpThis = this;
					return tmpSexp.interleave(new GenericPromise(tmpThis, 8, exp, iseg, tmpC, env, globals));
				}
				else
				{
					exp = exp.cdr;
					segm.setEnd(exp);
				}
				
			}
			
			return MatchDeepStep(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Label 7 binds S1 to the items after the matched assignment.
		/// </summary>
		public Flowable MatchDeepStep(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				
				;
				ShapeMigrationClosure tmpThis = this;
				return MatchDeepHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(tmpThis, 7, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			
		}
		
		public Flowable BindDeepTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindDeepValue(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindDeepValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchDeepHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AssignKeyword)) != null)
			{
				return MatchDeepRest(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// After the Dot target, label 6 checks the value with MatchDeepEnd.
		/// </summary>
		public Flowable MatchDeepRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				
				;
				ShapeMigrationClosure tmpThis = this;
				return MatchDeepFirst(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(tmpThis, 6, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			
		}
		
		/// <summary>
		/// Exactly one value, equal to ValueTwo.
		/// </summary>
		public Flowable MatchDeepEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionConstants.ValueTwo)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		public Flowable MatchDeepFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotKeyword)) != null)
			{
				return MatchDeepPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Binds TheShapeInstanceReference to the first Dot argument. The Dot form must have
		/// exactly two arguments.
		/// </summary>
		public Flowable MatchDeepPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool tmpB;
			
			tmpB = exp == Compound.nil;
			if (!tmpB)
			{
				
				cframe = cframe.addBinding(new Binding(SymbolCatalog.TheShapeInstanceReference, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			tmpB = exp == Compound.nil || exp.cdr != Compound.nil;
			if (!tmpB)
			{
				return MatchDeepLast(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		public Flowable MatchDeepLast(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdKeyword)) != null)
			{
				return MatchDeepTerminal(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		public Flowable MatchDeepTerminal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionConstants.ShapeKey)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// ValueOne case. Copies the reference, records ValueOne, sets the RectangleShapeTypeName
		/// constructor as ObjectType, and drops the matched statement.
		/// </summary>
		public Flowable ExpandDeepRule(Environment env, Globals globals)
		{
			
			env.setVariable(SymbolCatalog.TheShapeInstanceReferenceTmp, env.lookupVariable(SymbolCatalog.TheShapeInstanceReference)).forceAllSolutions();
			
			env.setVariable(SymbolCatalog.ShapeTypeScenario, SexpressionConstants.ValueOne).forceAllSolutions();
			
			Compound tmpCompound11 = null;
			if (SexpressionConstants.CompoundHolder06 == null)
				tmpCompound11 = SexpressionConstants.CompoundHolder06 = new Compound(SexpressionConstants.RectangleShapeTypeName, Compound.nil);
			else
				tmpCompound11 = SexpressionConstants.CompoundHolder06;
			env.setVariable(SymbolCatalog.ObjectType, env.lookupVariable(SymbolCatalog.ConstructorKeyword).apply(tmpCompound11, (Flowable) null, globals)).forceAllSolutions();
			
			return env.setVariable(SymbolCatalog.Propertiessettingsstatements, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.S0).crossAppend(env.lookupVariable(SymbolCatalog.S1).crossAppend(Compound.nil)), (Flowable) null, globals));
		}
		
		/// <summary>
		/// Pattern for the ValueOne assignment, searched through MatchShallowLoop.
		/// </summary>
		public Flowable MatchDeepSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp is SegmentAtom)
			{
				return MatchDeepValue(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		public Flowable MatchDeepValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchShallowLoop(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same walk as MatchSegmentLoop, calling MatchShallowStep and resuming through label 5.
		/// </summary>
		public Flowable MatchShallowLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tmpC = cframe;
			
			Flowable tmpSexp = null;
			SegmentAtom segm = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S0, segm));
			while (exp != Compound.nil)
			{
				
				if ((tmpSexp = MatchShallowStep(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					
					;
					ShapeMigrationClosure tmpThis = this;
					return tmpSexp.interleave(new GenericPromise(tmpThis, 5, exp, iseg, tmpC, env, globals));
				}
				else
				{
					exp = exp.cdr;
					segm.setEnd(exp);
				}
				
			}
			
			return MatchShallowStep(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Label 4 binds S1 to the items after the matched assignment.
		/// </summary>
		public Flowable MatchShallowStep(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				
				;
				ShapeMigrationClosure tmpThis = this;
				return MatchShallowHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(tmpThis, 4, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			
		}
		
		public Flowable BindShallowTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindShallowValue(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindShallowValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchShallowHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AssignKeyword)) != null)
			{
				return MatchShallowRest(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// After the Dot target, label 3 checks the value with MatchShallowEnd.
		/// </summary>
		public Flowable MatchShallowRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				
				;
				ShapeMigrationClosure tmpThis = this;
				return MatchShallowFirst(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(tmpThis, 3, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			
		}
		
		/// <summary>
		/// Exactly one value, equal to ValueOne.
		/// </summary>
		public Flowable MatchShallowEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionConstants.ValueOne)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		public Flowable MatchShallowFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotKeyword)) != null)
			{
				return MatchShallowPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Binds TheShapeInstanceReference to the first Dot argument. The Dot form must have
		/// exactly two arguments.
		/// </summary>
		public Flowable MatchShallowPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool tmpB;
			
			tmpB = exp == Compound.nil;
			if (!tmpB)
			{
				
				cframe = cframe.addBinding(new Binding(SymbolCatalog.TheShapeInstanceReference, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			tmpB = exp == Compound.nil || exp.cdr != Compound.nil;
			if (!tmpB)
			{
				return MatchShallowLast(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		public Flowable MatchShallowLast(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdKeyword)) != null)
			{
				return MatchShallowTerminal(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		public Flowable MatchShallowTerminal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionConstants.ShapeKey)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// ValueZero case, tried first by DispatchRules. Sets the rectangle shape type and drops
		/// the matched statement; the reference is not copied, so no bounds rewrite follows.
		/// </summary>
		public Flowable ExpandShallowRule(Environment env, Globals globals)
		{
			
			env.setVariable(SymbolCatalog.ShapeTypeScenario, SexpressionConstants.ValueZero).forceAllSolutions();
			
			Compound tmpCompound13 = null;
			if (SexpressionConstants.CompoundHolder06 == null)
				tmpCompound13 = SexpressionConstants.CompoundHolder06 = new Compound(SexpressionConstants.RectangleShapeTypeName, Compound.nil);
			else
				tmpCompound13 = SexpressionConstants.CompoundHolder06;
			env.setVariable(SymbolCatalog.ObjectType, env.lookupVariable(SymbolCatalog.ConstructorKeyword).apply(tmpCompound13, (Flowable) null, globals)).forceAllSolutions();
			
			return env.setVariable(SymbolCatalog.Propertiessettingsstatements, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.S0).crossAppend(env.lookupVariable(SymbolCatalog.S1).crossAppend(Compound.nil)), (Flowable) null, globals));
		}
		
		/// <summary>
		/// Pattern for the ValueZero assignment, searched through MatchTopLoop.
		/// </summary>
		public Flowable MatchShallowSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp is SegmentAtom)
			{
				return MatchShallowValue(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		public Flowable MatchShallowValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchTopLoop(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same walk as MatchSegmentLoop, calling MatchTopStep and resuming through label 2.
		/// </summary>
		public Flowable MatchTopLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tmpC = cframe;
			
			Flowable tmpSexp = null;
			SegmentAtom segm = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S0, segm));
			while (exp != Compound.nil)
			{
				
				if ((tmpSexp = MatchTopStep(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					
					;
					ShapeMigrationClosure tmpThis = this;
					return tmpSexp.interleave(new GenericPromise(tmpThis, 2, exp, iseg, tmpC, env, globals));
				}
				else
				{
					exp = exp.cdr;
					segm.setEnd(exp);
				}
				
			}
			
			return MatchTopStep(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Label 1 binds S1 to the items after the matched assignment.
		/// </summary>
		public Flowable MatchTopStep(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				
				;
				ShapeMigrationClosure tmpThis = this;
				return MatchTopHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(tmpThis, 1, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			
		}
		
		public Flowable BindTopTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindTopValue(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindTopValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Requires an AssignKeyword form and passes its arguments to MatchTopFirst.
		/// </summary>
		public Flowable MatchTopHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AssignKeyword)) != null)
			{
				return MatchTopFirst(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// WfeCheckTopHead matches the Dot target. Label 0 then checks the value with
		/// MatchTopTerminal.
		/// </summary>
		public Flowable MatchTopFirst(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				
				;
				ShapeMigrationClosure tmpThis = this;
				return WfeCheckTopHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(tmpThis, 0, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			
		}
		
		/// <summary>
		/// Exactly one value, equal to ValueZero.
		/// </summary>
		public Flowable MatchTopTerminal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionConstants.ValueZero)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		public Flowable WfeCheckTopHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotKeyword)) != null)
			{
				return MatchTopRest(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Binds TheShapeInstanceReference to the first Dot argument. The Dot form must have
		/// exactly two arguments, the second going to MatchTopSecond.
		/// </summary>
		public Flowable MatchTopRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool tmpB;
			
			tmpB = exp == Compound.nil;
			if (!tmpB)
			{
				
				cframe = cframe.addBinding(new Binding(SymbolCatalog.TheShapeInstanceReference, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			tmpB = exp == Compound.nil || exp.cdr != Compound.nil;
			if (!tmpB)
			{
				return MatchTopSecond(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		public Flowable MatchTopSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdKeyword)) != null)
			{
				return MatchTopEnd(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// The Id form must hold only ShapeKey.
		/// </summary>
		public Flowable MatchTopEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionConstants.ShapeKey)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		/// <summary>
		/// Re-entry point for the callbacks created above. GenericInternalFunction labels receive
		/// the next frame in arg and their captured values in state. GenericPromise labels (2, 5,
		/// 8, 11, 14, 17, 20, 21, 22) ignore arg and take exp, frame, env and globals from state,
		/// plus iseg for the loops. Labels must match the numbers used where the callbacks were
		/// created; an unknown label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				
				case 25: 
					// Label 25 comes from apply with only globals captured. It adjoins each frame
					// to this closure's env and runs ExecuteProgram, passing the environment
					// through the static InternalFunction.addjoinresult.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = ExecuteProgram(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 24: 
					// Label 24 continues BuildBindingFrame. state[0] is the list after the second
					// argument, and arg is the frame holding IsActivexQuery and ObjectType.
					result = BuildEightFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 23: 
					result = BindSingleItem((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 22: 
					ShapeMigrationClosure tmpThis = this;
					// Label 22 is the second interleave branch of MatchInterleave. It tests
					// ValueThree and defers ValueFive to label 21 with the same four state values.
					result = MatchSymbolToken((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(tmpThis, 21, state[0], state[1], state[2], state[3]));
					break;
				
				case 21: 
					result = MatchNilToken((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				
				case 20: 
					// Loop resumptions restart one item past the recorded hit while iseg stays at
					// the list's start, so S0 for a later hit still begins at the first item.
					result = MatchSegmentLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 19: 
					result = BindSegmentTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 18: 
					result = MatchEmptySegmentEnd((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 17: 
					result = MatchAtomLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 16: 
					result = BindAtomTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 15: 
					result = MatchAtomTerminal((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 14: 
					result = MatchCompoundLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 13: 
					result = BindCompoundTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 12: 
					result = MatchCompoundTerminal((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 11: 
					result = MatchNestedLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 10: 
					result = BindNestedTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 9: 
					result = MatchNestedTerminal((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 8: 
					result = MatchDeepLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 7: 
					result = BindDeepTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 6: 
					result = MatchDeepEnd((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 5: 
					result = MatchShallowLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 4: 
					result = BindShallowTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 3: 
					result = MatchShallowEnd((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 2: 
					result = MatchTopLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 1: 
					result = BindTopTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 0: 
					result = MatchTopTerminal((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
			}
			return result;
		}
		/// <summary>
		/// Selects the body that apply runs: 0 for the shape rewrite, 1 for the one-argument
		/// lookup. It is set by the constructor, and getcopy passes it on.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only env is passed to the base ClosureAtom; the globals argument is not stored.
		/// </summary>
		public ShapeMigrationClosure(int cid, Environment env, Globals globals):base(env)
		{
			
			closureid = cid;
		}
		/// <summary>
		/// Binds args for the chosen closure id, then evaluates the body. When exp is
		/// Callxoperator, the id 0 body runs once per binding frame through label 25; otherwise
		/// only the first frame is used. When binding fails, the result is the empty stream for
		/// Callxoperator, exp itself when it is a SymbolAtom, and an OutOfTheLanguageException for
		/// anything else.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			
			Flowable expansion = null;
			Flowable t = null;
			switch (closureid)
			{
				
				case 1: 
					t = BuildSingleFrame(args, env, globals);
					if (t != KStream.theEmptyStream)
					{
						expansion = LookupSingleVariable(env.adjoin((Frame) t.getHead()), globals);
					}
					
					break;
				
				
				case 0: 
					t = BuildBindingFrame(args, env, globals);
					if (t != KStream.theEmptyStream)
					{
						// Any exp other than Callxoperator takes the direct path, running
						// ExecuteProgram on the first binding frame only.
						if (exp != SymbolCatalog.Callxoperator)
						{
							expansion = ExecuteProgram(env.adjoin((Frame) t.getHead()), globals);
						}
						else
						{
							
							;
							ShapeMigrationClosure tmpThis = this;
							expansion = t.flatmap(new GenericInternalFunction(tmpThis, 25, globals));
						}
						
					}
					
					break;
				
			}
			// t is the empty stream only when the selected binder rejected args; this check then
			// decides how failure is reported to the caller.
			if (t == KStream.theEmptyStream)
			{
				
				if (exp == SymbolCatalog.Callxoperator)
				{
					expansion = KStream.theEmptyStream;
				}
				else
				{
					
					if (exp is SymbolAtom)
					{
						expansion = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
					
				}
				
			}
			
			return expansion;
			
		}
		/// <summary>
		/// Copies keep closureid but bind to the given env. globals is passed as null, which the
		/// constructor does not use.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			
			return new ShapeMigrationClosure(closureid, env, null);
		}
	}
}
