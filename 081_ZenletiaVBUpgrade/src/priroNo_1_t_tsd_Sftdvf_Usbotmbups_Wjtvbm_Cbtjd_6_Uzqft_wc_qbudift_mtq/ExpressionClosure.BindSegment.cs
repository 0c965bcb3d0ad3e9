/*
 * Matches an S-expression tree against fixed call shapes and rewrites a match into a new
 * expression built from the pieces it captured. Methods check one level of the tree, often with
 * WfeHelper.wfeFunctorCheckExpression for a given functor symbol. Each returns either the frame
 * with its new bindings or KStream.theEmptyStream, which means no match. List walkers match the
 * head, then use flatmap to hand every resulting frame to a GenericInternalFunction continuation
 * chosen by index, carrying the tail, env and globals. ExpandTemplate, reached through Evaluate,
 * reads Expression, tries two call patterns in order, adjoins the winning frame and applies the
 * functions bound to Cast, Valinarray, ArrowRes and Constructor.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qbudift_mtq
{
	public partial class ExpressionClosure : ClosureAtom
	{
		/// <summary>
		/// Binds Params to a segment wrapping the whole of exp, so any list, nil included, matches.
		/// </summary>
		public  Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.Params, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Succeeds only for a DotRef form; the cdr after the functor, the argument list, goes on
		/// to MatchPairHead.
		/// </summary>
		public  Flowable MatchWithFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotRef)) != null)
			{
				return MatchPairHead(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs exactly two arguments. The first is bound to Worksheet and the second must pass
		/// MatchFunctorTail. For example, (w x) binds Worksheet to w, while (w) or (w x y) give the
		/// empty stream.
		/// </summary>
		public  Flowable MatchPairHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.Worksheet, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// True only when exactly one element remains: the list is non-empty and its cdr is
			// nil.
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return MatchFunctorTail(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public  Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdRef)) != null)
			{
				return MatchConstantTerm(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches only a one-element list whose element is equalp to OfficeSymbolTable.RowsName;
		/// the frame is returned with no binding added.
		/// </summary>
		public  Flowable MatchConstantTerm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (! (exp == Compound.nil || exp.cdr != Compound.nil || ! exp.car.equalp(OfficeSymbolTable.RowsName)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Starts a fresh frame from PairFrame.nil and binds Expression to the single element of
		/// exp; any other length gives the empty stream.
		/// </summary>
		public  Flowable BindSingleValue(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(Symbols.Expression, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public  Flowable Evaluate(Environment env, Globals globals)
		{
			return ExpandTemplate(env, globals);
		}
		public  Flowable ExpandTemplate(Environment env, Globals globals)
		{
			// The first value bound to Expression is the tree matched below.
			Sexp exp = env.lookupVariable(Symbols.Expression).getHead();
			Flowable compoundRes = null;
			Frame frame = PairFrame.nil;
			// The sequence pattern is tried first, so a form matching both patterns takes this
			// branch. Only the head frame of the match stream is used.
			if (((compoundRes = MatchSequenceHead(exp, frame, env, globals)) != KStream.theEmptyStream))
			{
				// Adjoining the match frame makes the pattern's bindings visible to the lookups
				// below.
				env = env.adjoin( (Frame) compoundRes.getHead());
				
				Flowable iter3 = env.lookupVariable(Symbols.Cast);
				// Valinarray is applied to the list (ArrowRes(Functor) ArrowRes(Idx)); crossCons
				// onto Compound.nil builds each one-element argument list. Within this file
				// Functor is bound only by BindValue.
				Flowable iter4 = env.lookupVariable(Symbols.Valinarray).apply(env.lookupVariable(Symbols.ArrowRes).apply(env.lookupVariable(Symbols.Functor).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.ArrowRes).apply(env.lookupVariable(Symbols.Idx).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
				Flowable iter5 = env.lookupVariable(Symbols.Constructor);
				// The result applies Cast to that value and to Constructor applied to a list
				// holding InteropExcelWorksheetName. That list is built once into the static
				// CompoundCache33 and reused on later calls.
				return iter3.apply(iter4.crossCons(iter5.apply((OfficeSymbolTable.CompoundCache33 ?? (OfficeSymbolTable.CompoundCache33 = new Compound(OfficeSymbolTable.InteropExcelWorksheetName,Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else if (((compoundRes = MatchRepeatedTail(exp, frame, env, globals)) != KStream.theEmptyStream))
			{
				env = env.adjoin( (Frame) compoundRes.getHead());
				
				Flowable iter6 = env.lookupVariable(Symbols.Cast);
				// Same shape as the first branch, except that the first ArrowRes takes Worksheet,
				// which MatchBindingPair binds, instead of Functor.
				Flowable iter7 = env.lookupVariable(Symbols.Valinarray).apply(env.lookupVariable(Symbols.ArrowRes).apply(env.lookupVariable(Symbols.Worksheet).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.ArrowRes).apply(env.lookupVariable(Symbols.Idx).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
				Flowable iter8 = env.lookupVariable(Symbols.Constructor);
				return iter6.apply(iter7.crossCons(iter8.apply((OfficeSymbolTable.CompoundCache33 ?? (OfficeSymbolTable.CompoundCache33 = new Compound(OfficeSymbolTable.InteropExcelWorksheetName,Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				// Neither pattern matched: the caller gets Compound.nil, not the empty stream.
				return Compound.nil;
			}
		}
		public  Flowable MatchRepeatedTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CallRef)) != null)
			{
				return ExpandRepeated(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first argument with MatchTwoElementPair, then runs continuation 4 on the
		/// remaining arguments for each frame it yields. An empty argument list fails.
		/// </summary>
		public  Flowable ExpandRepeated(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchTwoElementPair(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first element as a one-argument ParamListRef form that binds Idx, then runs
		/// continuation 3 on the rest.
		/// </summary>
		public  Flowable ExpandSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchFunctorBody(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes exp as both the list and the segment start, so Stat ends up bound to all of exp.
		/// </summary>
		public  Flowable MatchSegmentEntry(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindNestedSegment(exp, exp, cframe, env, globals);
		}
		public  Flowable BindNestedSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.Stat, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public  Flowable MatchFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ParamListRef)) != null)
			{
				return BindSingleAtom(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Idx to the only argument; zero or several arguments fail.
		/// </summary>
		public  Flowable BindSingleAtom(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(Symbols.Idx, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public  Flowable MatchTwoElementPair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotRef)) != null)
			{
				return MatchBindingPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Length() checks for exactly two arguments up front. Worksheet takes the first and Item
		/// the second, so a later car never reads past the list.
		/// </summary>
		public  Flowable MatchBindingPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.Worksheet, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.Item, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public  Flowable MatchSequenceHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CallRef)) != null)
			{
				return MatchSequenceRest(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public  Flowable MatchSequenceRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The first call argument runs through ExpandFirst, and continuation 2 receives
				// the rest of the list with each frame.
				return ExpandFirst(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public  Flowable ExpandSequenceRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Matches the first element as a ParamListRef form, then runs continuation 1 on
				// the remaining elements.
				return MatchEntireFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public  Flowable BindSegmentAtom(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindEntireSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Stat to a segment covering the whole list, exactly as BindNestedSegment does.
		/// </summary>
		public  Flowable BindEntireSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.Stat, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public  Flowable MatchEntireFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ParamListRef)) != null)
			{
				return BindSingleElement(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Idx to the sole element; other lengths give the empty stream.
		/// </summary>
		public  Flowable BindSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(Symbols.Idx, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// MatchValueFunctor reassigns only its own parameter, so continuation 0 receives the
		/// original, whole exp rather than its arguments.
		/// </summary>
		public  Flowable ExpandFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable stream = null;
			stream = MatchValueFunctor(exp, cframe, env, globals);
			return stream.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
		}
		/// <summary>
		/// Binds Functor to the entire expression, functor included, not just its arguments.
		/// </summary>
		public  Flowable BindValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.Functor, exp));
			return cframe;
		}
		public  Flowable MatchValueFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdRef)) != null)
			{
				return BindLastValue(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Worksheets, a different symbol from the Worksheet bound by MatchPairHead and
		/// MatchBindingPair; exactly one argument is required.
		/// </summary>
		public  Flowable BindLastValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(Symbols.Worksheets, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	} // class
} // namespace
