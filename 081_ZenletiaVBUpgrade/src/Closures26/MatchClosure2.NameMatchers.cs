/*
 * Matches s-expression trees against fixed patterns. Each method takes an expression, a frame of
 * bindings, an environment and globals, and returns a Flowable: either a frame, meaning a
 * successful match that may carry new bindings, or KStream.theEmptyStream, meaning no match.
 * Constructor matchers check for the Constructor functor with WfeHelper and pass the argument list
 * to a TypeNameArgs matcher, which accepts exactly one argument equal to a fixed name atom. The
 * segment matchers bind a SegmentAtom over part of a list and move its end forward with setEnd as
 * they walk. Further candidates are deferred through numbered GenericPromise or
 * GenericInternalFunction objects. The WfcObject path chains MatchAttributesRepetition,
 * MatchActiveXFlagAndRest and MatchRestItem, and each step hands its frame to the next.
 */
namespace Zenletia.VBUpgrade.Closures26
{
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	
	
	public partial class MatchClosure2 : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Succeeds only when the argument list has one element and that element is equalp to
		/// VbUpgradeNameAtoms.TabPageTypeName; the frame comes back unchanged because nothing is
		/// bound. For example (TabPageTypeName) matches, () fails the nil test, and
		/// (TabPageTypeName x) fails because cdr is not nil.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTabPageTypeNameArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The nil test comes first and && short-circuits, so car and cdr are read only from a
			// non-empty list.
			if ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(global::Zenletia.VBUpgrade.Closures26.VbUpgradeNameAtoms.TabPageTypeName))
			{
				// Returning the incoming frame itself is the success value; callers tell failure
				// from success by comparing against theEmptyStream.
				return cframe;
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts an expression whose functor is ConstructorSymbol, then requires its arguments to
		/// be exactly the TabPageCollection type name. Any other functor gives the empty stream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConstructorTabPageCollection(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// exp is reassigned to the checked result, and the cast to Compound on the next line
			// relies on that result being non-null; its cdr is the argument list after the
			// functor.
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, global::Zenletia.VBUpgrade.Closures26.WellKnownSymbols.ConstructorSymbol)) != null) {
				return MatchTabPageCollectionTypeNameArgs(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Uses the same one-argument rule as the TabPage check, here against
		/// TabPageCollectionTypeName.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTabPageCollectionTypeNameArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(global::Zenletia.VBUpgrade.Closures26.VbUpgradeNameAtoms.TabPageCollectionTypeName))
			{
				return cframe;
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches a Constructor expression for ImageList: a functor check, then a one-argument
		/// name test. Another functor, or a missing or extra argument, gives the empty stream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConstructorImageList(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, global::Zenletia.VBUpgrade.Closures26.WellKnownSymbols.ConstructorSymbol)) != null) {
				return MatchImageListTypeNameArgs(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires the argument list to be exactly (ImageListTypeName).
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchImageListTypeNameArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(global::Zenletia.VBUpgrade.Closures26.VbUpgradeNameAtoms.ImageListTypeName))
			{
				return cframe;
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches a Constructor expression for ToolStripSeparator, built the same way as the other
		/// constructor matchers.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConstructorToolStripSeparator(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, global::Zenletia.VBUpgrade.Closures26.WellKnownSymbols.ConstructorSymbol)) != null) {
				return MatchToolStripSeparatorTypeNameArgs(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Checks for exactly one argument, equalp to ToolStripSeparatorTypeName.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchToolStripSeparatorTypeNameArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(global::Zenletia.VBUpgrade.Closures26.VbUpgradeNameAtoms.ToolStripSeparatorTypeName))
			{
				return cframe;
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches a Constructor expression for MainMenu; only the functor and the single type-name
		/// argument are tested, and no binding is added.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConstructorMainMenu(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, global::Zenletia.VBUpgrade.Closures26.WellKnownSymbols.ConstructorSymbol)) != null) {
				return MatchMainMenuTypeNameArgs(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Checks for exactly one argument, equalp to MainMenuTypeName.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMainMenuTypeNameArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(global::Zenletia.VBUpgrade.Closures26.VbUpgradeNameAtoms.MainMenuTypeName))
			{
				return cframe;
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches a Constructor expression for MenuItem, with no bindings added on success.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConstructorMenuItem(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, global::Zenletia.VBUpgrade.Closures26.WellKnownSymbols.ConstructorSymbol)) != null) {
				return MatchMenuItemTypeNameArgs(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Checks for exactly one argument, equalp to MenuItemTypeName.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMenuItemTypeNameArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(global::Zenletia.VBUpgrade.Closures26.VbUpgradeNameAtoms.MenuItemTypeName))
			{
				return cframe;
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches a Constructor expression for Timer.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConstructorTimer(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, global::Zenletia.VBUpgrade.Closures26.WellKnownSymbols.ConstructorSymbol)) != null) {
				return MatchTimerTypeNameArgs(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Checks for exactly one argument, equalp to TimerTypeName. For example (TimerTypeName)
		/// returns cframe, while (MenuItemTypeName) returns the empty stream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTimerTypeNameArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(global::Zenletia.VBUpgrade.Closures26.VbUpgradeNameAtoms.TimerTypeName))
			{
				return cframe;
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches an expression whose functor is AttributeListSymbol and matches its whole
		/// argument list against the segment bound to XSymbol.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAttributeList(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, global::Zenletia.VBUpgrade.Closures26.WellKnownSymbols.AttributeListSymbol)) != null) {
				return MatchAttributeListArgs(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// If the frame already has a value for XSymbol, the arguments must repeat that segment
		/// exactly; otherwise a new segment binding is made. A null from getValue is the only test
		/// for an unbound X.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAttributeListArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((cframe.getValue(global::Zenletia.VBUpgrade.Closures26.WellKnownSymbols.XSymbol)) != null) {
				return MatchBoundAttributeListSegment(exp, cframe, env, globals);
			} else {
				// The same list is passed as both the current position and the segment start, so
				// the new segment begins empty at the first argument.
				return BindAttributeListSegment(exp, exp, cframe, env, globals);
			}
			
		}
		/// <summary>
		/// Binds X to a SegmentAtom from iseg to the current position and tests the end condition
		/// after each prefix length, shortest first. MatchEndAfterSegment succeeds only on nil, so
		/// inside the loop every test fails and the segment grows by one element per pass. Once exp
		/// reaches nil, the final call succeeds with X spanning the whole list. For example,
		/// arguments (a b) give segments (), then (a), then (a b) on return.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAttributeListSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// cache keeps the frame reference that came in, without the X binding, as the starting
			// frame for the deferred promise.
			Frame cache = cframe;
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable choice = null;
			global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom embed = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// The new binding holds the same embed object that setEnd moves forward below.
			cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.Closures26.WellKnownSymbols.XSymbol, embed));
			while (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((choice = MatchEndAfterSegment(exp, cframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// On a hit, choice is combined through interleave with the promise tagged 64.
					// That promise holds the position, the segment start and the frame from before
					// the binding, and supplies later results lazily.
					return choice.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 64, new object[] {exp, iseg, cache, env, globals}));
				}
				exp = exp.cdr;
				// Moves the segment end to the new position, so the segment now covers one more
				// element.
				embed.setEnd(exp);
			}
			return MatchEndAfterSegment(exp, cframe, env, globals);
		}
		/// <summary>
		/// Compares the arguments element by element with the segment already bound to X, walking
		/// from its start by cdr until it reaches its end by reference. A mismatch under equalp, or
		/// running out of arguments first, gives the empty stream, and after the walk no arguments
		/// may remain. For example, with X bound to (a b): (a b) matches, (a) fails on nil, (a c)
		/// fails on c, and (a b c) fails in MatchEndAfterBoundSegment.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundAttributeListSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compend = null;
			global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound segment = null;
			// The binding's first value must be a SegmentAtom; any other kind of value throws
			// below.
			global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp val_ = cframe.getBinding(global::Zenletia.VBUpgrade.Closures26.WellKnownSymbols.XSymbol).firstValue();
			if (val_ is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom envval = (global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) val_;
				compend = envval.getEnd();
				segment = envval.getStart();
			} else {
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			while (segment != compend)
			{
				if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					if (!exp.car.equalp(segment.car))
					{
						return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				} else {
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				segment = segment.cdr;
				exp = exp.cdr;
			}
			return MatchEndAfterBoundSegment(exp, cframe, env, globals);
		}
		/// <summary>
		/// Returns the frame unchanged only when nothing is left after the bound segment.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndAfterBoundSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			} else
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Serves as the end test for BindAttributeListSegment: the segment must reach the end of
		/// the argument list.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndAfterSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			} else
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches an expression whose functor is WfcObjectSymbol and passes its arguments to the
		/// attribute repetition, with the segment starting at the first argument.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWfcObject(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, global::Zenletia.VBUpgrade.Closures26.WellKnownSymbols.WfcObjectSymbol)) != null) {
				return MatchWfcObjectArgs(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWfcObjectArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchAttributesRepetition(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Greedily binds Attributes to the longest run of leading items that MatchAttributeItem
		/// accepts, then hands the remainder to MatchActiveXFlagAndRest. Each item is matched
		/// against cache, which is the frame from before the Attributes binding or from the last
		/// item, and the Attributes binding is added again on top of each new frame. For example,
		/// in (a1 a2 f r), if a1 and a2 match but f does not, Attributes spans (a1 a2), f becomes
		/// the ActiveX flag, and r goes to MatchRestItem.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAttributesRepetition(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable choice = null;
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cache = cframe;
			global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom embed = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.Closures26.WellKnownSymbols.AttributesSymbol, embed));
			while (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// A non-empty result means the item matched; the first item that fails ends the
				// run.
				if ((choice = MatchAttributeItem(exp.car, cache, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// With exactly one result, the loop can carry that frame forward directly;
					// with several results, each alternative frame must continue on its own.
					if (choice.isSingletonStream())
					{
						cache = (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) choice.getHead();
						cframe = cache.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.Closures26.WellKnownSymbols.AttributesSymbol, embed));
					} else {
						// exp has already moved past the matched item, so the function tagged 63
						// carries the position after that item, plus the segment start, into each
						// frame of choice.
						return choice.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 63, new object[] {exp, iseg, env, globals}));
					}
				} else {
					// A failing item is not an error: it ends the run, and the remaining list,
					// starting with that item, goes to the flag-and-rest step.
					return MatchActiveXFlagAndRest(exp, cframe, env, globals);
				}
				// Extends the segment to include the item just matched; this runs only after a
				// singleton match, because the other branches return.
				embed.setEnd(exp);
			}
			// When the loop has consumed every argument, exp is nil here and
			// MatchActiveXFlagAndRest returns the empty stream, since it needs at least two
			// elements.
			return MatchActiveXFlagAndRest(exp, cframe, env, globals);
		}
		/// <summary>
		/// Returns whatever m112512 yields for a single item; MatchAttributesRepetition treats any
		/// non-empty stream as an accepted item.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAttributeItem(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return m112512(exp, cframe, env, globals);
		}
		/// <summary>
		/// Needs at least two elements. It binds ActiveXFlagSymbol to the first, matches the second
		/// with MatchRestItem, and passes everything after the second to the function tagged 62. A
		/// list of zero or one element gives the empty stream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchActiveXFlagAndRest(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.Closures26.WellKnownSymbols.ActiveXFlagSymbol, exp.car));
				exp = exp.cdr;
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// flatmap applies the tag-62 function to each frame MatchRestItem yields, passing
				// exp.cdr, which holds the elements after the one just checked.
				return MatchRestItem(exp.car, cframe, env, globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 62, new object[] {exp.cdr, env, globals}));
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds NameSymbol to the first element and the remaining elements to the Rest segment; an
		/// empty list fails.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNameAndRest(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.Closures26.WellKnownSymbols.NameSymbol, exp.car));
				exp = exp.cdr;
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Rest to the elements before a final SsToolTypeName atom. The segment starts empty
		/// at iseg and grows by one element per pass until the remaining list is exactly
		/// (SsToolTypeName). For example, (a b SsToolTypeName) fails the tail test twice, then
		/// succeeds with Rest spanning (a b). If the atom never stands alone at the end, the loop
		/// runs to nil and the final call fails, because the tail test needs a non-empty list.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cache = cframe;
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable choice = null;
			global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom embed = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.VBUpgrade.Closures26.WellKnownSymbols.RestSymbol, embed));
			while (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((choice = MatchSsToolTypeNameTail(exp, cframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// The first split found is combined through interleave with the promise tagged
					// 61, which holds the current position, the segment start and the frame from
					// before the Rest binding.
					return choice.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 61, new object[] {exp, iseg, cache, env, globals}));
				}
				exp = exp.cdr;
				embed.setEnd(exp);
			}
			return MatchSsToolTypeNameTail(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds only when exactly one element remains and it is equalp to SsToolTypeName; the
		/// frame is returned unchanged.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSsToolTypeNameTail(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(global::Zenletia.VBUpgrade.Closures26.VbUpgradeNameAtoms.SsToolTypeName))
			{
				return cframe;
			} else
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Combines the results of z1112517 for this item with those of the promise tagged 60,
		/// which carries the same item and the incoming frame; interleave merges the two streams.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestItem(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// cache refers to the same frame as cframe here, since nothing is bound before the
			// promise is built.
			Frame cache = cframe;
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable choice = null;
			choice = z1112517(exp, cframe, env, globals);
			return choice.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 60, new object[] {exp, cache, env, globals}));
		}
		/// <summary>
		/// Each of the four MatchPatternSpecifier methods passes its four arguments unchanged to a
		/// different z method and returns that method's stream as it is.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternSpecifier1(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return z1112533(exp, cframe, env, globals);
		}
		/// <summary>
		/// Forwards to z1112529 with no added check or binding.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternSpecifier2(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return z1112529(exp, cframe, env, globals);
		}
		/// <summary>
		/// Forwards to z1112525 with no added check or binding.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternSpecifier3(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return z1112525(exp, cframe, env, globals);
		}
		/// <summary>
		/// Forwards to z1112521 with no added check or binding.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternSpecifier4(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return z1112521(exp, cframe, env, globals);
		}

    }
}
