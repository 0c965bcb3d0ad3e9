/*
 * Pattern-matches s-expressions read from environment variables and turns successful matches into
 * frames of bindings. Each matcher returns KStream.theEmptyStream on failure; otherwise it returns
 * a frame, or a stream of frames, built by going down one level of SegmentAtom or functor check
 * per method. ClassifyOperation, ExtractClauseValue and IsStringExpression each inspect only the
 * head of one looked-up variable and start matching from the empty PairFrame.nil. The first two
 * adjoin the winning frame to the environment before producing their answer. Many chains require a
 * list of exactly one element, tested as not (nil or cdr non-nil).
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq
{
	public partial class ConditionalAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Flowable MatchOperandSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindOperandSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindOperandSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The segment runs from exp to nil, so it covers every element: for (a b) the bound
			// segment is a b, and an empty list still matches.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.m82866, new SegmentAtom(exp, Compound.nil))); //setting the binding for defined procedure's args
		}
		/// <summary>
		/// Entry to the operation chain: expects a SegmentAtom whose segment is a one-element list;
		/// any other expression yields the empty stream.
		/// </summary>
		public Flowable MatchSegmentOperation(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchSingleOperation(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchSingleOperation(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// True only for a list of exactly one element: (x) passes, while () and (x y) both
			// fail.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return MatchOperationFunctor(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchOperationFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when the functor test for z183275 fails; a
			// non-null result is cast to Compound, and its cdr is taken as the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z183275)) != null)
			{
				return MatchOperationArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchOperationArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty argument list fails. Otherwise the first argument must satisfy
			// MatchOperationHead, and each frame it yields is passed to internal function 8 along
			// with the remaining arguments, env and globals.
			if (!(exp == Compound.nil))
			{
				return MatchOperationHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, new object[] {exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindOperandsSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindOperandsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Same shape as BindOperandSegment, but the whole list is bound under z182245 instead
			// of m82866.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.z182245, new SegmentAtom(exp, Compound.nil))); //setting the binding for defined procedure's args
		}
		public Flowable MatchOperationHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The head argument must carry functor m83848 and exactly one argument, which
			// BindOperationValue binds to m82866.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m83848)) != null)
			{
				return BindOperationValue(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindOperationValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For (v), m82866 is bound to v; () or (v w) fails.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m82866, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable ClassifyOperation(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(SymbolCatalog.m83834).getHead();

			Flowable output = null;

			// Matching starts from an empty frame, so the adjoined frame holds only the bindings
			// made by the successful branch.
			Frame cframe = PairFrame.nil;

			// A one-element segment whose element has functor m83158 binds that element's
			// arguments to z182245 and sets the flag m83748 to TRUE.
			if ((output = MatchConsSegment(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// The matcher returns a frame typed as Flowable; its head is cast back to Frame so
				// it can be adjoined.
				env = env.adjoin((Frame)(object)output.getHead()); // adjoining the frame created in '..setting the binding for defined procedure's args'
				return env.setVariable(SymbolCatalog.m83748, Globals.TRUE);
			}
			else if ((output = BindWholeExpression(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)output.getHead()); // adjoining the frame created in '..setting the binding for defined procedure's args'
				// Fallback branch: the whole expression is bound to m83570 and the flag m83748 is
				// set to FALSE.
				return env.setVariable(SymbolCatalog.m83748, Globals.FALSE);
			}
		
			//error checking
			throw new OutOfTheLanguageException(KnownSymbols.MatchCaseFlag);
		}

		/// <summary>
		/// Performs no check on expr, so it accepts any expression, including one the first branch
		/// rejected.
		/// </summary>
		public Flowable BindWholeExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.m83570, expr));
			return cframe;
		}


		public Flowable MatchConsSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchSingleCons(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchSingleCons(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return MatchConsFunctor(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchConsFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m83158)) != null)
			{
				return MatchConsArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchConsArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Any argument list matches, even an empty one; the whole list becomes the z182245
			// segment.
			return BindConsArguments(exp, exp, cframe, env, globals);
		}
		public Flowable BindConsArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.z182245, new SegmentAtom(exp, Compound.nil))); //setting the binding for defined procedure's args
		}




		public Flowable ExtractClauseValue(Environment env, Globals globals)
		{
			// Expects a doubly wrapped segment: an outer one-element segment whose only element is
			// itself a one-element segment holding a form with functor z182923.
			Sexp expr = env.lookupVariable(SymbolCatalog.m83810).getHead();

			Flowable output = null;

			Frame cframe = PairFrame.nil;

			//flattening the car of the expression
			if ((output = MatchOuterSegment(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)output.getHead()); // adjoining the frame created in '..setting the binding for defined procedure's args'
				// Returns the value that BindClauseValue bound to m82866, which is the single
				// argument of the matched last clause.
				return env.lookupVariable(SymbolCatalog.m82866);
			}
		
			// A structural mismatch yields FALSE here, whereas ClassifyOperation throws instead.
			return Globals.FALSE;
		}
		public Flowable MatchOuterSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchOuterSingle(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchOuterSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return MatchInnerSegment(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchInnerSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchInnerSingle(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchInnerSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return MatchClauseFunctor(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchClauseFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z182923)) != null)
			{
				return MatchClauses(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchClauses(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ProcessRestClauses(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Scans the suffixes of the clause list until exactly one element remains and that element
		/// satisfies MatchClauseHead. Because MatchSingleClause needs a one-element list, only the
		/// last clause can match. For (a b (h v)) with h being z183817, the first two suffixes
		/// fail, ((h v)) matches, m82866 is bound to v, and z183827 covers a b.
		/// </summary>
		public Flowable ProcessRestClauses(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The frame from before the z183827 binding is kept and handed to the promise, instead
			// of the extended frame.
			Frame cframe_backup = cframe;
			Flowable output;
			// This SegmentAtom object is stored in the binding and later moved forward by setEnd,
			// so the bound segment always spans from iseg to the current suffix.
			SegmentAtom what = new SegmentAtom(iseg, exp);
		
			cframe = cframe.addBinding(new Binding(SymbolCatalog.z183827, what)); //setting the binding for defined procedure's args
		
			while (exp != Compound.nil)
			{
				if ((output = MatchSingleClause(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// On success, the frame is interleaved with lazy promise 7, which is built
					// from the current suffix, iseg and the backup frame.
					return output.interleave(new GenericPromise(this, 7, new object[] {exp, iseg, cframe_backup, env, globals}));
				}
				exp = exp.cdr;
				what.setEnd(exp); // iterate through all the arguments of the array stored in exp
						
			}
			// At this point exp is nil, so the call returns the empty stream; an initially empty
			// clause list also ends here.
			return MatchSingleClause(exp, cframe, env, globals);
		}
		public Flowable MatchSingleClause(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return MatchClauseHead(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchClauseHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A clause must carry functor z183817 and exactly one argument.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z183817)) != null)
			{
				return BindClauseValue(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindClauseValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m82866, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}


		public Flowable IsStringExpression(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(SymbolCatalog.z183781).getHead();

			Flowable output = null;

			Frame cframe = PairFrame.nil;

			// The result of m83808 is not used beyond being non-empty, which alone decides between
			// TRUE and FALSE.
			if ((output = MatchStringAtom(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			return Globals.FALSE;
		}
		public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A StringAtom is passed to m83808 as its character list; any other expression fails
			// immediately.
			if (exp is StringAtom)
			{
				return m83808(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
	}
}
