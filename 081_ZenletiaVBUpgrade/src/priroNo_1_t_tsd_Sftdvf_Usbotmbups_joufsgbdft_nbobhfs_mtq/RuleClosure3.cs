/*
 * Implements four rewrite rules as one closure type, with closureid choosing which rule apply
 * runs. Each rule first binds its arguments by exact count into a fresh frame, then matches the
 * value of one bound variable against nested functor patterns, and on a match builds a new
 * expression by calling functions looked up in the environment. A matcher returns either a Frame
 * (success) or KStream.theEmptyStream (failure). When a match has several parts, it continues
 * through flatmap or interleave with a numbered label that call dispatches back to a method here.
 * Segment patterns try every split point and resume lazily through GenericPromise, so later splits
 * are found only when the stream is forced.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using System.Resources;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq
{
	/// <summary>
	/// A serializable closure whose behaviour is set only by closureid and its captured
	/// environment; getcopy rebuilds one from just those two values.
	/// </summary>
	[Serializable]
	public  class RuleClosure3 : ClosureAtom
	{
		/// <summary>
		/// Rule 3 argument binder: accepts exactly two arguments and binds them in order to
		/// ClassName and PropertyName in a new frame; any other count yields the empty stream,
		/// which makes apply fall back.
		/// </summary>
		public Flowable BindSelectorPair (Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((exp.Length() == 2))
			{
				frame = frame.addBinding(new Binding(MigrationSymbols.ClassName, (Flowable)(exp.car)));
				exp = ((Compound)(exp.cdr));
				frame = frame.addBinding(new Binding(MigrationSymbols.PropertyName, (Flowable)(exp.car)));
				exp = ((Compound)(exp.cdr));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry point for the rule 3 body; apply calls it with the argument frame already adjoined
		/// to the environment.
		/// </summary>
		public Flowable EvaluateSelectorBody (Environment env, Globals globals)
		{
			return ExpandSelectorPattern(env, globals);
		}
		/// <summary>
		/// Answers Globals.TRUE or Globals.FALSE according to whether the EPair value built below
		/// holds, in its segment, an element that names the bound property. Only emptiness of the
		/// match stream is tested, so later matches are never forced.
		/// </summary>
		public Flowable ExpandSelectorPattern (Environment env, Globals globals)
		{
			// Calls GetHash with (ClassName, the InterfaceInfo of InterfacesManagerGlobal), wraps
			// that result with PropertyName via EPair, and keeps the head of the returned stream
			// as the expression to match.
			Sexp head = env.lookupVariable(MigrationSymbols.EPair).apply(env.lookupVariable(MigrationSymbols.PropertyName).crossCons(env.lookupVariable(MigrationSymbols.GetHash).apply(env.lookupVariable(MigrationSymbols.ClassName).crossCons(MUtils.the_sexecuting(MigrationSymbols.InterfaceInfo, env.lookupVariable(MigrationSymbols.InterfacesManagerGlobal)).crossCons(((Compound)(Compound.nil)))), null, globals).crossCons(((Compound)(Compound.nil)))), null, globals).getHead();
			Flowable result = null;
			Frame frame = PairFrame.nil;
			if ((((object)(result = MatchSelectorFunctor(head, frame, env, globals))) != ((object)(KStream.theEmptyStream))))
			{
				return Globals.TRUE;
			}
			else
			{
				result = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Succeeds only when exp has EPair as its functor; the non-null value from the check is
		/// then treated as a Compound whose cdr is the argument list.
		/// </summary>
		public Flowable MatchSelectorFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.EPair))) != null))
			{
				return MatchSelectorArgs(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly two arguments: the first is bound to PropertyNameToBind, which
		/// MatchRestArgs later compares against, and the second goes on to the segment match.
		/// </summary>
		public Flowable MatchSelectorArgs (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool failed = (((object)(exp)) == ((object)(Compound.nil)));
			if ((failed == (false)))
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.PropertyNameToBind, (Flowable)(exp.car)));
				exp = ((Compound)(exp.cdr));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// After the first argument is consumed, exactly one element must remain. For example,
			// (n s) passes, while (n) or (n s t) fail.
			failed = ((((object)(exp)) == ((object)(Compound.nil))) || (((object)(exp.cdr)) != ((object)(Compound.nil))));
			if ((failed == (false)))
			{
				return MatchSelectorSegment(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The second EPair argument must be a SegmentAtom; its list of elements is what the
		/// segment scan walks.
		/// </summary>
		public Flowable MatchSelectorSegment (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp is SegmentAtom))
			{
				return MatchSegmentHead(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Starts the scan with the segment start and the current position both at the list head,
		/// so S0 first covers no elements.
		/// </summary>
		public Flowable MatchSegmentHead (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Finds each position in the list where MatchRestClause succeeds, with S0 bound to the
		/// elements before that position. For (a b c) it tries the rest at (a b c) with S0 empty,
		/// then at (b c) with S0 = (a), and so on. The first success is returned at once, and later
		/// splits come only through the label 8 promise.
		/// </summary>
		public Flowable MatchSegmentLoop (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Keeps the frame as it was before S0 was bound, so a resumed scan can bind a fresh S0
			// instead of reusing this one.
			Frame tmpFrame_0 = cframe;
			Flowable ret = null;
			// The same SegmentAtom object is bound into the frame and later has its end moved by
			// setEnd. The binding therefore always spans from the start up to the current
			// position.
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(MigrationSymbols.S0Marker, (Flowable)(segment)));
			while (((object)(exp)) != ((object)(Compound.nil)))
			{
				// Each candidate position is tried with the frame that already holds S0; a
				// non-empty result ends the loop.
				if ((((object)(ret = MatchRestClause(exp, cframe, env, globals))) != ((object)(KStream.theEmptyStream))))
				{
					Flowable tmpVarObj_0 = ret;
					RuleClosure3 tmpObject_0 = this;
					int tmpInt_0 = (8);
					object[] tmpObjArray_0 = new object[(5)];
					tmpObjArray_0[(0)] = exp;
					tmpObjArray_0[(1)] = iseg;
					tmpObjArray_0[(2)] = tmpFrame_0;
					tmpObjArray_0[(3)] = env;
					tmpObjArray_0[(4)] = globals;
					// Yields the found matches, interleaved with a promise. When forced, label 8
					// restarts the scan one element past this position, using the saved start and
					// the frame from before S0 was bound.
					return ((Flowable)(tmpVarObj_0.interleave((Forzable)(new GenericPromise(tmpObject_0, tmpInt_0, tmpObjArray_0)))));
				}
				// Advancing the position and moving the segment end together keeps S0 equal to
				// exactly the elements skipped so far.
				exp = ((Compound)(exp.cdr));
				segment.setEnd(exp);
			}
			// Reached with exp equal to nil, which MatchRestClause always answers with the empty
			// stream.
			return MatchRestClause(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the element at the current position against the VbInterfaceProp pattern. For
		/// each frame that succeeds, label 7 binds S1 to everything after that element.
		/// </summary>
		public Flowable MatchRestClause (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool notEmpty = (((object)(exp)) != ((object)(Compound.nil)));
			if ((notEmpty == (true)))
			{
				// The element at the current position must pass MatchRestFunctor; the list after
				// it is kept in the state for label 7.
				Flowable tmpVarObj_2 = MatchRestFunctor(exp.car, cframe, env, globals);
				RuleClosure3 tmpObject_2 = this;
				int tmpInt_2 = (7);
				object[] tmpObjArray_2 = new object[(3)];
				tmpObjArray_2[(0)] = exp.cdr;
				tmpObjArray_2[(1)] = env;
				tmpObjArray_2[(2)] = globals;
				return ((Flowable)(tmpVarObj_2.flatmap((InternalFunction)(new GenericInternalFunction(tmpObject_2, tmpInt_2, tmpObjArray_2)))));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 7 target: gives the remaining list to BindSegmentRest as both segment start and
		/// current position.
		/// </summary>
		public Flowable CollectSegmentMatches (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentRest(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentRest (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds S1Marker to a segment from exp to the end of the list, so the rest is taken
			// whole without a further scan. Returns the extended frame as the single match.
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.S1Marker, (Flowable)(new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// The element must be a VbInterfacePropMarker form; its argument list goes on to
		/// MatchRestArgs.
		/// </summary>
		public Flowable MatchRestFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbInterfacePropMarker))) != null))
			{
				return MatchRestArgs(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly four arguments, and the third must equal (by equalp) the value bound to
		/// PropertyNameToBind in MatchSelectorArgs. That binding must already be in cframe.
		/// </summary>
		public Flowable MatchRestArgs (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool check = ((exp.Length() == 4) == (false));
			if ((check == (false)))
			{
				// Two cdr steps move from (a1 a2 a3 a4) to (a3 a4), so the comparison below reads
				// a3.
				exp = ((Compound)(exp.cdr));
				exp = ((Compound)(exp.cdr));
				check = (cframe.getBinding(MigrationSymbols.PropertyNameToBind).firstValue().equalp(exp.car));
				if ((check == (false)))
				{
					return KStream.theEmptyStream;
				}
				else
				{
					exp = ((Compound)(exp.cdr));
					exp = ((Compound)(exp.cdr));
					// Success adds no binding; the frame passed in is returned as the match.
					return cframe;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rule 2 argument binder: exactly two arguments, bound in order to MigrationResult and
		/// InterfaceName; any other count returns the empty stream.
		/// </summary>
		public Flowable BindLabelPair (Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((exp.Length() == 2))
			{
				frame = frame.addBinding(new Binding(MigrationSymbols.MigrationResult, (Flowable)(exp.car)));
				exp = ((Compound)(exp.cdr));
				frame = frame.addBinding(new Binding(MigrationSymbols.InterfaceName, (Flowable)(exp.car)));
				exp = ((Compound)(exp.cdr));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry point for the rule 2 body, run with the argument frame adjoined.
		/// </summary>
		public Flowable EvaluateLabelBody (Environment env, Globals globals)
		{
			return ExpandLabelPattern(env, globals);
		}
		/// <summary>
		/// Rewrites the MigrationResult expression using two patterns in a fixed order. The first
		/// is the nested Dot shape checked by MatchLabelHead; the second is any two-argument Dot.
		/// The specific one must come first because the general one would also accept its shape. If
		/// neither matches, nil is returned.
		/// </summary>
		public Flowable ExpandLabelPattern (Environment env, Globals globals)
		{
			Sexp head = env.lookupVariable(MigrationSymbols.MigrationResult).getHead();
			Flowable result = null;
			Frame frame = PairFrame.nil;
			// The first pattern is (Dot (Dot (Paren (Cast X (Ctor C))) X) P), in which the inner
			// Dot's second argument must equal the cast operand X.
			bool matched = (((object)(result = MatchLabelHead(head, frame, env, globals))) != ((object)(KStream.theEmptyStream)));
			if ((matched == (true)))
			{
				env = env.adjoin(((Frame)((Sexp)(result.getHead()))));
				// Drops the inner Dot and the repeated operand, building (Dot (Paren (Cast X (Ctor
				// C))) P) from ObjectOperand, Constructor and PmeMarker. Only the first match
				// frame is adjoined.
				return env.lookupVariable(MigrationSymbols.DotExpression).apply(env.lookupVariable(MigrationSymbols.ParenExpression).apply(env.lookupVariable(MigrationSymbols.CastExpression).apply(env.lookupVariable(MigrationSymbols.ObjectOperand).crossCons(env.lookupVariable(MigrationSymbols.ConstructorExpression).apply(env.lookupVariable(MigrationSymbols.Constructor).crossCons(((Compound)(Compound.nil))), null, globals).crossCons(((Compound)(Compound.nil)))), null, globals).crossCons(((Compound)(Compound.nil))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.PmeMarker).crossCons(((Compound)(Compound.nil)))), null, globals);
			}
			else
			{
				// The second pattern is a Dot with exactly two arguments, bound to XMarker and
				// YMarker.
				matched = (((object)(result = MatchFunctorWithRest(head, frame, env, globals))) != ((object)(KStream.theEmptyStream)));
				if ((matched == (true)))
				{
					env = env.adjoin(((Frame)((Sexp)(result.getHead()))));
					// Builds (Dot (Cast X (Ctor InterfaceName)) Y), casting the left operand to a
					// constructor form made from the rule's InterfaceName argument.
					return env.lookupVariable(MigrationSymbols.DotExpression).apply(env.lookupVariable(MigrationSymbols.CastExpression).apply(env.lookupVariable(MigrationSymbols.XMarker).crossCons(env.lookupVariable(MigrationSymbols.ConstructorExpression).apply(env.lookupVariable(MigrationSymbols.InterfaceName).crossCons(((Compound)(Compound.nil))), null, globals).crossCons(((Compound)(Compound.nil)))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.YMarker).crossCons(((Compound)(Compound.nil)))), null, globals);
				}
				else
				{
					result = PairFrame.nil;
					return ((Sexp)(Compound.nil));
				}
			}
		}
		/// <summary>
		/// Matcher for the general second pattern: the functor must be DotExpression, and then
		/// BindTwoLabels checks the arguments.
		/// </summary>
		public Flowable MatchFunctorWithRest (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.DotExpression))) != null))
			{
				return BindTwoLabels(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the two arguments in order to XMarker and YMarker. Any count other than two fails.
		/// </summary>
		public Flowable BindTwoLabels (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool lengthMatches = (exp.Length() == 2);
			if ((lengthMatches == (true)))
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.XMarker, (Flowable)(exp.car)));
				exp = ((Compound)(exp.cdr));
				cframe = cframe.addBinding(new Binding(MigrationSymbols.YMarker, (Flowable)(exp.car)));
				exp = ((Compound)(exp.cdr));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Outer matcher for the specific first pattern: the functor must be DotExpression before
		/// its arguments are examined.
		/// </summary>
		public Flowable MatchLabelHead (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.DotExpression))) != null))
			{
				return ChainLabelMatches(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument of the outer Dot must match the inner Dot pattern. For each frame
		/// that produces, label 6 checks the remaining arguments.
		/// </summary>
		public Flowable ChainLabelMatches (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool notEmpty = (((object)(exp)) != ((object)(Compound.nil)));
			if ((notEmpty == (true)))
			{
				Flowable tmpVarObj_8 = MatchTailHead(exp.car, cframe, env, globals);
				RuleClosure3 tmpObject_8 = this;
				int tmpInt_8 = (6);
				object[] tmpObjArray_8 = new object[(3)];
				tmpObjArray_8[(0)] = exp.cdr;
				tmpObjArray_8[(1)] = env;
				tmpObjArray_8[(2)] = globals;
				return ((Flowable)(tmpVarObj_8.flatmap((InternalFunction)(new GenericInternalFunction(tmpObject_8, tmpInt_8, tmpObjArray_8)))));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 6 target: exactly one outer Dot argument may remain after the inner Dot, and it is
		/// bound to PmeMarker.
		/// </summary>
		public Flowable BindPmeMarker (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool failed = ((((object)(exp)) == ((object)(Compound.nil))) || (((object)(exp.cdr)) != ((object)(Compound.nil))));
			if ((failed == (false)))
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.PmeMarker, (Flowable)(exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument of the outer Dot must itself be a DotExpression form.
		/// </summary>
		public Flowable MatchTailHead (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.DotExpression))) != null))
			{
				return ChainTailMatches(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument of the inner Dot must be the Paren/Cast form. Label 5 then checks the
		/// inner Dot's remaining arguments with the frame that match produced.
		/// </summary>
		public Flowable ChainTailMatches (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool notEmpty = (((object)(exp)) != ((object)(Compound.nil)));
			if ((notEmpty == (true)))
			{
				Flowable tmpVarObj_10 = MatchTailFunctor(exp.car, cframe, env, globals);
				RuleClosure3 tmpObject_10 = this;
				int tmpInt_10 = (5);
				object[] tmpObjArray_10 = new object[(3)];
				tmpObjArray_10[(0)] = exp.cdr;
				tmpObjArray_10[(1)] = env;
				tmpObjArray_10[(2)] = globals;
				return ((Flowable)(tmpVarObj_10.flatmap((InternalFunction)(new GenericInternalFunction(tmpObject_10, tmpInt_10, tmpObjArray_10)))));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 5 target: exactly one argument must remain in the inner Dot, and it must equal (by
		/// equalp) the ObjectOperand bound earlier by BindTailItems. This ties both occurrences of
		/// X to the same expression.
		/// </summary>
		public Flowable MatchTailEnd (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool failed = ((((object)(exp)) == ((object)(Compound.nil))) || ((((object)(exp.cdr)) != ((object)(Compound.nil))) || (cframe.getBinding(MigrationSymbols.ObjectOperand).firstValue().equalp(exp.car) == (false))));
			if ((failed == (false)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires a ParenExpression form holding exactly one argument.
		/// </summary>
		public Flowable MatchTailFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.ParenExpression))) != null))
			{
				return MatchTailArgs(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTailArgs (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool failed = ((((object)(exp)) == ((object)(Compound.nil))) || (((object)(exp.cdr)) != ((object)(Compound.nil))));
			if ((failed == (false)))
			{
				return MatchTailSingle(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The single Paren argument must be a CastExpression form.
		/// </summary>
		public Flowable MatchTailSingle (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.CastExpression))) != null))
			{
				return BindTailItems(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The Cast needs exactly two arguments: the operand, bound to ObjectOperand, and a
		/// Constructor form.
		/// </summary>
		public Flowable BindTailItems (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool failed = (((object)(exp)) == ((object)(Compound.nil)));
			if ((failed == (false)))
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.ObjectOperand, (Flowable)(exp.car)));
				exp = ((Compound)(exp.cdr));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			failed = ((((object)(exp)) == ((object)(Compound.nil))) || (((object)(exp.cdr)) != ((object)(Compound.nil))));
			if ((failed == (false)))
			{
				return MatchTailKeyFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The second Cast argument must be a ConstructorExpression form.
		/// </summary>
		public Flowable MatchTailKeyFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.ConstructorExpression))) != null))
			{
				return BindTailValue(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly one constructor argument and binds it to Constructor. This is the last
		/// binding the first pattern needs.
		/// </summary>
		public Flowable BindTailValue (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool failed = ((((object)(exp)) == ((object)(Compound.nil))) || (((object)(exp.cdr)) != ((object)(Compound.nil))));
			if ((failed == (false)))
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Constructor, (Flowable)(exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rule 1 argument binder: exactly two arguments, bound in order to FunctionRef and
		/// MigrationResult.
		/// </summary>
		public Flowable BindPairLabels (Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((exp.Length() == 2))
			{
				frame = frame.addBinding(new Binding(MigrationSymbols.FunctionRef, (Flowable)(exp.car)));
				exp = ((Compound)(exp.cdr));
				frame = frame.addBinding(new Binding(MigrationSymbols.MigrationResult, (Flowable)(exp.car)));
				exp = ((Compound)(exp.cdr));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry point for the rule 1 body, run with the argument frame adjoined.
		/// </summary>
		public Flowable EvaluateFrameBody (Environment env, Globals globals)
		{
			return ExpandFrameBody(env, globals);
		}
		/// <summary>
		/// Takes the FunctionRef value apart and keeps only the splits that the interfaces manager
		/// reports through the label 2 filter. If one survives, MigrationResult is rewritten by
		/// ExpandDefineBody; otherwise the value of MigrationResult is returned as it is.
		/// </summary>
		public Flowable ExpandFrameBody (Environment env, Globals globals)
		{
			Sexp head = env.lookupVariable(MigrationSymbols.FunctionRef).getHead();
			Flowable result = null;
			Frame frame = PairFrame.nil;
			// ExpandFrameHead yields one frame for each way of splitting the name string at the
			// separator character. The flatmap with label 2 drops each frame whose conflict check
			// answers FALSE.
			if ((((object)(result = ExpandFrameHead(head, frame, env, globals).flatmap((InternalFunction)(new GenericInternalFunction(this, (2), new object[] {env, globals}))))) != ((object)(KStream.theEmptyStream))))
			{
				// Only the first surviving frame is adjoined, so TheInterface and TheName come
				// from the earliest accepted split.
				env = env.adjoin(((Frame)((Sexp)(result.getHead()))));
				return ExpandDefineBody(env, globals);
			}
			else
			{
				// On no match the empty frame is adjoined, and the unchanged MigrationResult is
				// the result.
				result = PairFrame.nil;
				env = env.adjoin(((Frame)((Sexp)(result.getHead()))));
				return env.lookupVariable(MigrationSymbols.MigrationResult);
			}
		}
		/// <summary>
		/// Rewrites the MigrationResult expression when it is a FunctionCall or a CallExpression
		/// whose first argument is a two-argument Dot. FunctionCall is tried first. The rewritten
		/// form keeps the same outer functor and the rest of the arguments. Any other shape is
		/// returned unchanged.
		/// </summary>
		public Flowable ExpandDefineBody (Environment env, Globals globals)
		{
			Sexp head = env.lookupVariable(MigrationSymbols.MigrationResult).getHead();
			Flowable result = null;
			Frame frame = PairFrame.nil;
			// The first pattern is (FunctionCall (Dot X Y) rest...), where Rest may be empty.
			bool matched = (((object)(result = MatchDefineFunctor(head, frame, env, globals))) != ((object)(KStream.theEmptyStream)));
			if ((matched == (true)))
			{
				env = env.adjoin(((Frame)((Sexp)(result.getHead()))));
				// Builds (FunctionCall (Dot (Cast X (Ctor (StringKeyword TheInterface))) Y)
				// rest...). TheInterface comes from the split in ExpandFrameBody. Rest is added
				// with crossAppend rather than crossCons.
				return env.lookupVariable(MigrationSymbols.FunctionCall).apply(env.lookupVariable(MigrationSymbols.DotExpression).apply(env.lookupVariable(MigrationSymbols.CastExpression).apply(env.lookupVariable(MigrationSymbols.XMarker).crossCons(env.lookupVariable(MigrationSymbols.ConstructorExpression).apply(env.lookupVariable(MigrationSymbols.StringKeyword).apply(env.lookupVariable(MigrationSymbols.TheInterface).crossAppend(((Compound)(Compound.nil))), null, globals).crossCons(((Compound)(Compound.nil))), null, globals).crossCons(((Compound)(Compound.nil)))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.YMarker).crossCons(((Compound)(Compound.nil)))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.Rest).crossAppend(((Compound)(Compound.nil)))), null, globals);
			}
			else
			{
				// The fallback pattern has the same shape, but the functor is CallExpression.
				matched = (((object)(result = MatchCallFunctor(head, frame, env, globals))) != ((object)(KStream.theEmptyStream)));
				if ((matched == (true)))
				{
					env = env.adjoin(((Frame)((Sexp)(result.getHead()))));
					// Builds the same rewrite as above, with CallExpression kept as the outer
					// functor.
					return env.lookupVariable(MigrationSymbols.CallExpression).apply(env.lookupVariable(MigrationSymbols.DotExpression).apply(env.lookupVariable(MigrationSymbols.CastExpression).apply(env.lookupVariable(MigrationSymbols.XMarker).crossCons(env.lookupVariable(MigrationSymbols.ConstructorExpression).apply(env.lookupVariable(MigrationSymbols.StringKeyword).apply(env.lookupVariable(MigrationSymbols.TheInterface).crossAppend(((Compound)(Compound.nil))), null, globals).crossCons(((Compound)(Compound.nil))), null, globals).crossCons(((Compound)(Compound.nil)))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.YMarker).crossCons(((Compound)(Compound.nil)))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.Rest).crossAppend(((Compound)(Compound.nil)))), null, globals);
				}
				else
				{
					// Neither call form matched, so MigrationResult is returned after adjoining
					// the empty frame.
					result = PairFrame.nil;
					env = env.adjoin(((Frame)((Sexp)(result.getHead()))));
					return env.lookupVariable(MigrationSymbols.MigrationResult);
				}
			}
		}
		/// <summary>
		/// Requires the CallExpression functor before examining the call arguments.
		/// </summary>
		public Flowable MatchCallFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.CallExpression))) != null))
			{
				return MatchCallArgs(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first call argument must be a two-argument Dot. Label 4 then collects whatever
		/// arguments follow it.
		/// </summary>
		public Flowable MatchCallArgs (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool notEmpty = (((object)(exp)) != ((object)(Compound.nil)));
			if ((notEmpty == (true)))
			{
				Flowable tmpVarObj_18 = MatchCallHead(exp.car, cframe, env, globals);
				RuleClosure3 tmpObject_18 = this;
				int tmpInt_18 = (4);
				object[] tmpObjArray_18 = new object[(3)];
				tmpObjArray_18[(0)] = exp.cdr;
				tmpObjArray_18[(1)] = env;
				tmpObjArray_18[(2)] = globals;
				return ((Flowable)(tmpVarObj_18.flatmap((InternalFunction)(new GenericInternalFunction(tmpObject_18, tmpInt_18, tmpObjArray_18)))));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 4 target: binds all remaining call arguments as one segment.
		/// </summary>
		public Flowable CollectCallRest (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindCallRest(exp, exp, cframe, env, globals);
		}
		public Flowable BindCallRest (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Rest is bound to a segment from exp to the end, so (Dot x y) followed by a and b
			// gives Rest = (a b), and no trailing arguments give an empty Rest.
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, (Flowable)(new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// The first call argument must have DotExpression as its functor.
		/// </summary>
		public Flowable MatchCallHead (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.DotExpression))) != null))
			{
				return BindCallLabels(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the two Dot arguments to XMarker and YMarker; any count other than two fails the
		/// whole call pattern.
		/// </summary>
		public Flowable BindCallLabels (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool lengthMatches = (exp.Length() == 2);
			if ((lengthMatches == (true)))
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.XMarker, (Flowable)(exp.car)));
				exp = ((Compound)(exp.cdr));
				cframe = cframe.addBinding(new Binding(MigrationSymbols.YMarker, (Flowable)(exp.car)));
				exp = ((Compound)(exp.cdr));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires the FunctionCall functor; this is the first pattern tried by ExpandDefineBody.
		/// </summary>
		public Flowable MatchDefineFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.FunctionCall))) != null))
			{
				return MatchDefineArgs(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first FunctionCall argument must be a two-argument Dot; label 3 binds the arguments
		/// that follow it.
		/// </summary>
		public Flowable MatchDefineArgs (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool notEmpty = (((object)(exp)) != ((object)(Compound.nil)));
			if ((notEmpty == (true)))
			{
				Flowable tmpVarObj_25 = MatchDefineHead(exp.car, cframe, env, globals);
				RuleClosure3 tmpObject_25 = this;
				int tmpInt_25 = (3);
				object[] tmpObjArray_25 = new object[(3)];
				tmpObjArray_25[(0)] = exp.cdr;
				tmpObjArray_25[(1)] = env;
				tmpObjArray_25[(2)] = globals;
				return ((Flowable)(tmpVarObj_25.flatmap((InternalFunction)(new GenericInternalFunction(tmpObject_25, tmpInt_25, tmpObjArray_25)))));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 3 target: binds the remaining FunctionCall arguments as the Rest segment.
		/// </summary>
		public Flowable BindDefineSegment (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindDefineRest(exp, exp, cframe, env, globals);
		}
		public Flowable BindDefineRest (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, (Flowable)(new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// The first FunctionCall argument must have DotExpression as its functor.
		/// </summary>
		public Flowable MatchDefineHead (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.DotExpression))) != null))
			{
				return BindDefineLabels(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds XMarker and YMarker from exactly two Dot arguments.
		/// </summary>
		public Flowable BindDefineLabels (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool lengthMatches = (exp.Length() == 2);
			if ((lengthMatches == (true)))
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.XMarker, (Flowable)(exp.car)));
				exp = ((Compound)(exp.cdr));
				cframe = cframe.addBinding(new Binding(MigrationSymbols.YMarker, (Flowable)(exp.car)));
				exp = ((Compound)(exp.cdr));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Runs for each candidate split frame (through label 2). It asks the interfaces manager,
		/// through IsConflictingInterfaceMemberInvocation, about FunctionRef together with
		/// TheInterface and TheName each passed through StringKeyword.
		/// </summary>
		public Flowable BuildDefaultExpansion (Environment env, Globals globals)
		{
			return MUtils.the_sexecuting(MigrationSymbols.IsConflictingInterfaceMemberInvocation, env.lookupVariable(MigrationSymbols.InterfacesManagerGlobal)).apply(env.lookupVariable(MigrationSymbols.FunctionRef).crossCons(env.lookupVariable(MigrationSymbols.StringKeyword).apply(env.lookupVariable(MigrationSymbols.TheInterface).crossAppend(((Compound)(Compound.nil))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.StringKeyword).apply(env.lookupVariable(MigrationSymbols.TheName).crossAppend(((Compound)(Compound.nil))), null, globals).crossCons(((Compound)(Compound.nil))))), null, globals);
		}
		/// <summary>
		/// Delegates unchanged to ExpandFrameMatch.
		/// </summary>
		public Flowable ExpandFrameHead (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandFrameMatch(exp, cframe, env, globals);
		}
		/// <summary>
		/// FunctionRef must be a DotMarker form. Its first argument is bound to XMarker, and its
		/// second must be an IdRef holding a string.
		/// </summary>
		public Flowable ExpandFrameMatch (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.DotMarker))) != null))
			{
				return BindFrameItems(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the first DotMarker argument to XMarker, then requires exactly one more argument.
		/// </summary>
		public Flowable BindFrameItems (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool failed = (((object)(exp)) == ((object)(Compound.nil)));
			if ((failed == (false)))
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.XMarker, (Flowable)(exp.car)));
				exp = ((Compound)(exp.cdr));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			failed = ((((object)(exp)) == ((object)(Compound.nil))) || (((object)(exp.cdr)) != ((object)(Compound.nil))));
			if ((failed == (false)))
			{
				return MatchFrameItem(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The second DotMarker argument must be an IdRefMarker form with exactly one argument.
		/// </summary>
		public Flowable MatchFrameItem (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.IdRefMarker))) != null))
			{
				return MatchFrameRest(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFrameRest (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool failed = ((((object)(exp)) == ((object)(Compound.nil))) || (((object)(exp.cdr)) != ((object)(Compound.nil))));
			if ((failed == (false)))
			{
				return MatchStringItem(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The IdRef argument must be a StringAtom. Its characters, as a list, are scanned for the
		/// separator.
		/// </summary>
		public Flowable MatchStringItem (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp is StringAtom))
			{
				return MatchStringChars(((StringAtom)(exp)).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Starts the character scan with an empty TheInterface segment at the head of the list.
		/// </summary>
		public Flowable MatchStringChars (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchStringSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Works like MatchSegmentLoop, but over characters. TheInterface covers the characters
		/// before a separator, and TheName the characters after it. For characters (p s q r), where
		/// s equalp MemberSeparatorChar, the first split gives TheInterface = (p) and TheName = (q
		/// r).
		/// </summary>
		public Flowable MatchStringSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tmpFrame_31 = cframe;
			Flowable ret = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			// TheInterface is bound to the segment object itself, and setEnd below grows it as the
			// scan advances.
			cframe = cframe.addBinding(new Binding(MigrationSymbols.TheInterface, (Flowable)(segment)));
			while (((object)(exp)) != ((object)(Compound.nil)))
			{
				// MatchStringTail succeeds only where the current character is the separator, so
				// every separator position is a candidate split.
				if ((((object)(ret = MatchStringTail(exp, cframe, env, globals))) != ((object)(KStream.theEmptyStream))))
				{
					Flowable tmpVarObj_33 = ret;
					RuleClosure3 tmpObject_33 = this;
					int tmpInt_33 = (0);
					object[] tmpObjArray_33 = new object[(5)];
					tmpObjArray_33[(0)] = exp;
					tmpObjArray_33[(1)] = iseg;
					tmpObjArray_33[(2)] = tmpFrame_31;
					tmpObjArray_33[(3)] = env;
					tmpObjArray_33[(4)] = globals;
					// Returns the first split and, through label 0, a promise that resumes the
					// scan just past this separator with a fresh TheInterface segment. A second
					// separator therefore gives a second split only when the stream is forced.
					return ((Flowable)(tmpVarObj_33.interleave((Forzable)(new GenericPromise(tmpObject_33, tmpInt_33, tmpObjArray_33)))));
				}
				exp = ((Compound)(exp.cdr));
				segment.setEnd(exp);
			}
			// Reached with exp equal to nil, which MatchStringTail answers with the empty stream.
			return MatchStringTail(exp, cframe, env, globals);
		}
		/// <summary>
		/// Requires a non-empty list whose first character equalp MemberSeparatorChar. That
		/// character belongs to neither TheInterface nor TheName.
		/// </summary>
		public Flowable MatchStringTail (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool failed = ((((object)(exp)) == ((object)(Compound.nil))) || (exp.car.equalp(ClassSymbols.MemberSeparatorChar) == (false)));
			if ((failed == (false)))
			{
				exp = ((Compound)(exp.cdr));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindStringTail(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds TheName to the characters after the separator, up to the end of the string; a
		/// trailing separator gives an empty TheName.
		/// </summary>
		public Flowable BindStringTail (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.TheName, (Flowable)(new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// Rule 0 argument binder: exactly three arguments, bound in order to ObjectOperand,
		/// InterfaceName and MemberName.
		/// </summary>
		public Flowable BindThreeLabels (Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((exp.Length() == 3))
			{
				frame = frame.addBinding(new Binding(MigrationSymbols.ObjectOperand, (Flowable)(exp.car)));
				exp = ((Compound)(exp.cdr));
				frame = frame.addBinding(new Binding(MigrationSymbols.InterfaceName, (Flowable)(exp.car)));
				exp = ((Compound)(exp.cdr));
				frame = frame.addBinding(new Binding(MigrationSymbols.MemberName, (Flowable)(exp.car)));
				exp = ((Compound)(exp.cdr));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry point for the rule 0 body, run with the argument frame adjoined.
		/// </summary>
		public Flowable EvaluateThreeBody (Environment env, Globals globals)
		{
			return ExpandThreeBody(env, globals);
		}
		/// <summary>
		/// Rewrites only when ObjectOperand is an IdRef form with exactly one argument; otherwise
		/// it returns nil. The IdRef's own argument is not used.
		/// </summary>
		public Flowable ExpandThreeBody (Environment env, Globals globals)
		{
			Sexp head = env.lookupVariable(MigrationSymbols.ObjectOperand).getHead();
			Flowable result = null;
			Frame frame = PairFrame.nil;
			if ((((object)(result = MatchThreeFunctor(head, frame, env, globals))) != ((object)(KStream.theEmptyStream))))
			{
				env = env.adjoin(((Frame)((Sexp)(result.getHead()))));
				// Builds (Dot (Cast (This) (ArrowRes (Type InterfaceName))) (Id name)). The name
				// is the result of calling GetRenamedName on RenamingTableGlobal with
				// InterfaceName, MemberSeparator and MemberName joined by StringAppend, plus
				// MemberName as a second argument.
				return env.lookupVariable(MigrationSymbols.DotExpression).apply(env.lookupVariable(MigrationSymbols.CastExpression).apply(env.lookupVariable(MigrationSymbols.ThisExpression).apply(((Compound)(Compound.nil)), null, globals).crossCons(env.lookupVariable(MigrationSymbols.ArrowRes).apply(env.lookupVariable(MigrationSymbols.TypeMarker).apply(env.lookupVariable(MigrationSymbols.InterfaceName).crossCons(((Compound)(Compound.nil))), null, globals).crossCons(((Compound)(Compound.nil))), null, globals).crossCons(((Compound)(Compound.nil)))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.IdExpression).apply(MUtils.the_sexecuting(MigrationSymbols.GetRenamedName, env.lookupVariable(MigrationSymbols.RenamingTableGlobal)).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.InterfaceName).crossCons(((Sexp)(ClassSymbols.MemberSeparator)).crossCons(env.lookupVariable(MigrationSymbols.MemberName).crossCons(((Compound)(Compound.nil))))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.MemberName).crossCons(((Compound)(Compound.nil)))), null, globals).crossCons(((Compound)(Compound.nil))), null, globals).crossCons(((Compound)(Compound.nil)))), null, globals);
			}
			else
			{
				result = PairFrame.nil;
				return ((Sexp)(Compound.nil));
			}
		}
		/// <summary>
		/// Requires the IdRefMarker functor on the ObjectOperand value.
		/// </summary>
		public Flowable MatchThreeFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.IdRefMarker))) != null))
			{
				return MatchThreeEnd(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Checks only that exactly one argument is present, and returns the frame without binding
		/// it.
		/// </summary>
		public Flowable MatchThreeEnd (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool failed = ((((object)(exp)) == ((object)(Compound.nil))) || (((object)(exp.cdr)) != ((object)(Compound.nil))));
			if ((failed == (false)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Dispatches continuations by label. For flatmap labels (7, 6, 5, 4, 3), state holds the
		/// remaining arguments, env and globals, and arg is the frame from the previous match. For
		/// the promise labels 8 and 0, state holds the position, the segment start, the frame
		/// before binding, env and globals. Label 2 gets env and globals, and label 1 gets the
		/// saved frame.
		/// </summary>
		public override Flowable call (int label, object[] state, Sexp arg)
		{
			Flowable ret = null;
			switch (label)
			{
				// Resumes the selector segment scan one element past the position that last
				// matched.
				case (8):
					ret = MatchSegmentLoop(((Compound)(state[(0)])).cdr, (Compound)(state[(1)]), (Frame)(state[(2)]), (Environment)(state[(3)]), (Globals)(state[(4)]));
					break;
				// Binds S1 to the elements after the matched VbInterfaceProp element.
				case (7):
					ret = CollectSegmentMatches(((Compound)(state[(0)])), ((Frame)(arg)), (Environment)(state[(1)]), (Globals)(state[(2)]));
					break;
				// Checks and binds the final outer Dot argument for the first rule 2 pattern.
				case (6):
					ret = BindPmeMarker(((Compound)(state[(0)])), ((Frame)(arg)), (Environment)(state[(1)]), (Globals)(state[(2)]));
					break;
				// Checks that the inner Dot repeats the cast operand.
				case (5):
					ret = MatchTailEnd(((Compound)(state[(0)])), ((Frame)(arg)), (Environment)(state[(1)]), (Globals)(state[(2)]));
					break;
				// Binds the trailing CallExpression arguments as Rest.
				case (4):
					ret = CollectCallRest(((Compound)(state[(0)])), ((Frame)(arg)), (Environment)(state[(1)]), (Globals)(state[(2)]));
					break;
				// Binds the trailing FunctionCall arguments as Rest.
				case (3):
					ret = BindDefineSegment(((Compound)(state[(0)])), ((Frame)(arg)), (Environment)(state[(1)]), (Globals)(state[(2)]));
					break;
				// Filters one candidate split frame (arg) with the conflict check in
				// BuildDefaultExpansion, evaluated with that frame adjoined.
				case (2):
					Flowable tmpRet_39 = null;
					tmpRet_39 = BuildDefaultExpansion(((Environment)(state[(0)])).adjoin(((Frame)(arg))), (Globals)(state[(1)]));
					// An empty check result rejects the frame outright.
					bool matched = (((object)(tmpRet_39)) != ((object)(KStream.theEmptyStream)));
					if ((matched == (false)))
					{
						ret = KStream.theEmptyStream;
					}
					else
					{
						// A single answer is tested directly: anything other than Globals.FALSE
						// passes the frame through as the match.
						matched = (tmpRet_39.isSingletonStream());
						if ((matched == (true)))
						{
							matched = (((object)(tmpRet_39)) != ((object)(Globals.FALSE)));
							if ((matched == (true)))
							{
								return ((Sexp)(arg));
							}
							ret = KStream.theEmptyStream;
						}
						else
						{
							// More than one result means a stream of answers. Each answer is
							// filtered by label 1, which passes the matched frame (arg) on only
							// when that answer is not FALSE.
							Flowable tmpVarObj_41 = tmpRet_39;
							RuleClosure3 tmpObject_41 = this;
							int tmpInt_41 = (1);
							object[] tmpObjArray_41 = new object[(1)];
							tmpObjArray_41[(0)] = arg;
							return ((Flowable)(tmpVarObj_41.flatmap((InternalFunction)(new GenericInternalFunction(tmpObject_41, tmpInt_41, tmpObjArray_41)))));
						}
					}
					break;
				case (1):
					// Label 1 is the filter step for label 2. It yields the stored frame for a
					// true answer and nothing for FALSE.
					bool accepted = (((object)(arg)) != ((object)(Globals.FALSE)));
					if ((accepted == (true)))
					{
						ret = ((Flowable)(state[(0)]));
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				// Resumes the string scan one character past the separator that last matched,
				// looking for a later split.
				case (0):
					ret = MatchStringSegment(((Compound)(state[(0)])).cdr, (Compound)(state[(1)]), (Frame)(state[(2)]), (Environment)(state[(3)]), (Globals)(state[(4)]));
					break;
			}
			return ret;
		}
		/// <summary>
		/// Selects which rule apply runs: 3 for the selector, 2 for the label, 1 for the frame and
		/// 0 for the three-argument rule.
		/// </summary>
		public int closureid = (0);
		/// <summary>
		/// Stores the rule id and passes env to the base ClosureAtom, from which apply later reads
		/// env.
		/// </summary>
		public RuleClosure3 (int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Binds args with the rule chosen by closureid. On success, the rule body runs in env
		/// extended with the argument frame. If binding fails (wrong argument count), the result
		/// depends on exp: the CallXOperator object itself gives the empty stream, any other
		/// SymbolAtom is returned as it is, and anything else throws.
		/// </summary>
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Flowable exExp = null;
			Flowable tmpRet = null;
			bool matched;
			switch (closureid)
			{
				// Each case tests the binder's result against the empty stream by reference and
				// adjoins the head of that result, which is the argument frame.
				case 3:
					tmpRet = BindSelectorPair(args, env, globals);
					matched = (((object)(tmpRet)) != ((object)(KStream.theEmptyStream)));
					if ((matched == (true)))
					{
						exExp = EvaluateSelectorBody(env.adjoin(((Frame)((Sexp)(tmpRet.getHead())))), globals);
					}
					break;
				case 2:
					tmpRet = BindLabelPair(args, env, globals);
					matched = (((object)(tmpRet)) != ((object)(KStream.theEmptyStream)));
					if ((matched == (true)))
					{
						exExp = EvaluateLabelBody(env.adjoin(((Frame)((Sexp)(tmpRet.getHead())))), globals);
					}
					break;
				case 1:
					tmpRet = BindPairLabels(args, env, globals);
					matched = (((object)(tmpRet)) != ((object)(KStream.theEmptyStream)));
					if ((matched == (true)))
					{
						exExp = EvaluateFrameBody(env.adjoin(((Frame)((Sexp)(tmpRet.getHead())))), globals);
					}
					break;
				case 0:
					tmpRet = BindThreeLabels(args, env, globals);
					matched = (((object)(tmpRet)) != ((object)(KStream.theEmptyStream)));
					if ((matched == (true)))
					{
						exExp = EvaluateThreeBody(env.adjoin(((Frame)((Sexp)(tmpRet.getHead())))), globals);
					}
					break;
			}
			// Rechecked after the switch, so the fallback below runs only when binding failed. A
			// body that returns nil or FALSE does not trigger it.
			matched = (((object)(tmpRet)) != ((object)(KStream.theEmptyStream)));
			if ((matched == (false)))
			{
				// Identity comparison: only the CallXOperator object itself counts as a match
				// here.
				matched = (((object)(exp)) != ((object)(MigrationSymbols.CallXOperator)));
				if ((matched == (false)))
				{
					exExp = KStream.theEmptyStream;
				}
				else
				{
					matched = (exp is SymbolAtom);
					if ((matched == (true)))
					{
						exExp = exp;
					}
					else
					{
						// Any non-symbol exp that reaches this point is rejected with
						// OutOfTheLanguageException.
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return exExp;
		}
		/// <summary>
		/// Copies the rule id into a new closure over the given env; globals is passed as null.
		/// </summary>
		public override ClosureAtom getcopy (Environment env)
		{
			return new RuleClosure3(closureid, env, null);
		}
	}
}
