/*
 * Part of a closure class whose methods evaluate rule bodies as lazy streams: conditions,
 * sequences, pattern matches and variable definitions. Most methods either return a frame with new
 * bindings, or return the shared empty stream when the input does not have the expected shape.
 * Steps that need more work are chained with flatmap onto a GenericInternalFunction built from
 * this closure, an integer code and an array of captured values. Results are checked against
 * Globals.FALSE and KStream.theEmptyStream by reference, so only those exact instances count as
 * false or as no result.
 */
using System;

namespace TyperCorrector
{

	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;

	public partial class RuleClosure : ClosureAtom
	{
		/// <summary>
		/// A symbolic argument throws. Any value other than Globals.FALSE is returned unchanged.
		/// For FALSE, s1 is computed as "IsType is false and NewType is not IsEqual to
		/// AmpVariant()", and that stream goes on to continuation 19 with env and globals.
		/// </summary>
		public Flowable EvaluateConditional(Sexp arg, Environment env, Globals globals)
		{
			bool B0 = !arg.symbolicP();
			if (!B0)
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			B0 = !(((object)arg) == ((object)Globals.FALSE));
			if (!B0)
			{
				Flowable s0;
				// Inverts IsType: s0 is TRUE only when the head of IsType is the FALSE instance.
				if (((object)(env.lookupVariable(SymbolCatalog.IsType)).getHead()) != ((object)(Globals.FALSE)))
				{
					Flowable B25 = Globals.FALSE;
					s0 = B25;
				}
				else
				{
					s0 = Globals.TRUE;
				}
				Flowable s1;
				// Short-circuit AND: the IsEqual call runs only when s0 is not FALSE; otherwise s1
				// is FALSE.
				if (((object)(s0).getHead()) != ((object)(Globals.FALSE)))
				{
					if (((object)(env.lookupVariable(SymbolCatalog.IsEqual).apply((env.lookupVariable(SymbolCatalog.NewType)).crossCons((env.lookupVariable(SymbolCatalog.AmpVariant).apply((Compound.nil), null, globals)).crossCons(Compound.nil)), null, globals)).getHead()) != ((object)(Globals.FALSE)))
					{
						Flowable B27 = Globals.FALSE;
						s1 = B27;
					}
					else
					{
						s1 = Globals.TRUE;
					}
				}
				else
				{
					s1 = Globals.FALSE;
				}
				RuleClosure B29 = this;
				int B30 = 19;
				object[] tms = { env, globals };
				return (s1).flatmap(new GenericInternalFunction(B29, B30, tms));
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Same checks as EvaluateConditional, but FALSE is returned directly and no continuation
		/// is chained.
		/// </summary>
		public Flowable ReduceConstantCondition(Sexp arg, Environment env, Globals globals)
		{
			bool B11 = !arg.symbolicP();
			if (!B11)
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			B11 = !(((object)arg) == ((object)Globals.FALSE));
			if (!B11)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// An empty list gives the empty stream. Otherwise the head is evaluated against an empty
		/// frame, each result goes through continuation 15, and then through continuation 17, which
		/// captures the remaining expressions in exp.cdr.
		/// </summary>
		public Flowable EvaluateSequence(Compound exp, Environment env, Globals globals)
		{
			Frame B1 = PairFrame.nil;
			if (!(((object)exp) == ((object)Compound.nil)))
			{
				Flowable B2 = EvaluateExpression(exp.car, B1, env, globals);
				RuleClosure B3 = this;
				int B4 = 15;
				object[] tms = { env, globals };
				Flowable B5 = B2.flatmap(new GenericInternalFunction(B3, B4, tms));
				RuleClosure B7 = this;
				int B8 = 17;
				tms = new object[3];
				tms[0] = exp.cdr;
				tms[1] = env;
				tms[2] = globals;
				return B5.flatmap(new GenericInternalFunction(B7, B8, tms));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches only a list of exactly one element; nil and longer lists give the empty stream.
		/// </summary>
		public Flowable EvaluateSingleExpression(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((((object)exp) == ((object)Compound.nil)) || (((object)exp.cdr) != ((object)Compound.nil))))
			{
				return MatchAndDispatch(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchAndDispatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable s2 = null;
			// Two separate SchMatcherFuncList instances are built around
			// SegmentPatternMatcher(env): one for the argument match and one for the Srch search
			// step that is flatmapped over its frames.
			s2 = new MatchSchArgs().apply(new SchMatcherFuncList(new SegmentPatternMatcher(env), null), exp, cframe, env, globals).flatmap(new SchMatcherInternalFunction(SymbolCatalog.Srch, new SchMatcherFuncList(new SegmentPatternMatcher(env), null), exp, env));
			Flowable B17 = s2;
			RuleClosure B18 = this;
			int B19 = 16;
			object[] tms = { exp, env, globals };
			// Each frame from the search is passed to continuation 16, which captures exp, env and
			// globals.
			return B17.flatmap(new GenericInternalFunction(B18, B19, tms));
		}

		/// <summary>
		/// Returns a new frame with Block bound to exp; the caller's frame object is not changed.
		/// </summary>
		public Flowable AddExpressionBinding2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Block, exp));
			return cframe;
		}

		public Flowable LookupResultValue(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CorrectingSub);
		}

		public Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateWellFormedExpression(exp, cframe, env, globals);
		}

		/// <summary>
		/// wfeFunctorCheckExpression returns null unless exp has the functor Epair; on a match its
		/// argument list goes to BindTwoArguments2.
		/// </summary>
		public Flowable EvaluateWellFormedExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null)
			{
				return BindTwoArguments2(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Exactly two arguments are required. For example, the argument list (a b) yields a frame
		/// with V = a and T = b; one or three arguments give the empty stream.
		/// </summary>
		public Flowable BindTwoArguments2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.Length()) == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.V, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.T, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The definitions run in a fixed order because later ones read earlier ones. NewType is
		/// built from SymbolWord, DotSeparator and V, together with T. Result is set by
		/// DefineBuiltinClosures. RestDims depends on PrevDim and RestDim. Each defineVariable
		/// result is forced with forceAllSolutions.
		/// </summary>
		public Flowable InitializeDefinitions(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolCatalog.NewType, (env.lookupVariable(SymbolCatalog.GetTypeCollection).apply((env.lookupVariable(SymbolCatalog.StringAppend).apply((env.lookupVariable(SymbolCatalog.SymbolWord)).crossCons((ComAtomTable.DotSeparator).crossCons((env.lookupVariable(SymbolCatalog.V)).crossCons(Compound.nil))), null, globals)).crossCons((env.lookupVariable(SymbolCatalog.T)).crossCons(Compound.nil)), null, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.IsType, Globals.TRUE)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.Result, DefineBuiltinClosures(env, globals))).forceAllSolutions();
			Environment B30 = env;
			SymbolAtom B31 = SymbolCatalog.RestDims;
			Flowable s3;
			// s3 is TRUE when PrevDim is not an empty segment.
			if (((object)(env.lookupVariable(SymbolCatalog.IsEmptySegment).apply((env.lookupVariable(SymbolCatalog.PrevDim)).crossCons(Compound.nil), null, globals)).getHead()) != ((object)(Globals.FALSE)))
			{
				Flowable B33 = Globals.FALSE;
				s3 = B33;
			}
			else
			{
				s3 = Globals.TRUE;
			}
			Flowable s4;
			// s4 is TRUE only if both PrevDim and RestDim are non-empty segments. RestDims then
			// becomes AmpDimList over the spliced Modifiers, PrevDim and RestDim; otherwise it is
			// an empty Segment().
			if (((object)(s3).getHead()) != ((object)(Globals.FALSE)))
			{
				if (((object)(env.lookupVariable(SymbolCatalog.IsEmptySegment).apply((env.lookupVariable(SymbolCatalog.RestDim)).crossCons(Compound.nil), null, globals)).getHead()) != ((object)(Globals.FALSE)))
				{
					Flowable B36 = Globals.FALSE;
					s4 = B36;
				}
				else
				{
					s4 = Globals.TRUE;
				}
			}
			else
			{
				s4 = Globals.FALSE;
			}
			((Sexp)B30.defineVariable(B31, (((object)(s4).getHead()) == ((object)(Globals.FALSE)) ? env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals) : env.lookupVariable(SymbolCatalog.AmpDimList).apply((env.lookupVariable(SymbolCatalog.Modifiers)).crossAppend((env.lookupVariable(SymbolCatalog.PrevDim)).crossAppend((env.lookupVariable(SymbolCatalog.RestDim)).crossAppend(Compound.nil))), null, globals)))).forceAllSolutions();
			// Records a type entry under a key joined from CurrentModuleNameLower, CurrentPmeName
			// and V with DotSeparator between them, passing NewType and OrigType.
			env.lookupVariable(SymbolCatalog.PpinfoPutType).apply((env.lookupVariable(SymbolCatalog.StringAppend).apply((env.lookupVariable(SymbolCatalog.CurrentModuleNameLower)).crossCons((ComAtomTable.DotSeparator).crossCons((env.lookupVariable(SymbolCatalog.CurrentPmeName)).crossCons((ComAtomTable.DotSeparator).crossCons((env.lookupVariable(SymbolCatalog.V)).crossCons(Compound.nil))))), null, globals)).crossCons((env.lookupVariable(SymbolCatalog.NewType)).crossCons((env.lookupVariable(SymbolCatalog.OrigType)).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			return ExpandAndBindResult(env, globals);
		}

		/// <summary>
		/// Tries to match the head of Result as an AmpSeq form. If it matches, the frame binding S
		/// is adjoined and a new AmpSeq is built: an AmpDimList of Modifiers plus
		/// Functor(IsRenames…, NewType, V), followed by RestDims and S spliced in. Otherwise Result
		/// is returned after adjoining an empty frame.
		/// </summary>
		public Flowable ExpandAndBindResult(Environment env, Globals globals)
		{
			Sexp s5 = (env.lookupVariable(SymbolCatalog.Result)).getHead();
			Flowable s6 = null;
			Frame s7 = PairFrame.nil;
			if (!((((object)(s6 = MatchFunctorBody(s5, s7, env, globals))) == ((object)(KStream.theEmptyStream)))))
			{
				env = env.adjoin((Frame)((object)s6.getHead()));
				// crossAppend splices the list values of Modifiers, IsRenames, RestDims and S into
				// the argument list, while crossCons adds NewType and V as single elements.
				return env.lookupVariable(SymbolCatalog.AmpSeq).apply(env.lookupVariable(SymbolCatalog.AmpDimList).apply((env.lookupVariable(SymbolCatalog.Modifiers)).crossAppend((env.lookupVariable(SymbolCatalog.Functor).apply((env.lookupVariable(SymbolCatalog.IsRenames)).crossAppend((env.lookupVariable(SymbolCatalog.NewType)).crossCons((env.lookupVariable(SymbolCatalog.V)).crossCons(Compound.nil))), null, globals)).crossCons(Compound.nil)), null, globals).crossCons((env.lookupVariable(SymbolCatalog.RestDims)).crossAppend((env.lookupVariable(SymbolCatalog.S)).crossAppend(Compound.nil))), null, globals);
			}
			else
			{
				s6 = PairFrame.nil;
				env = env.adjoin((Frame)((object)s6.getHead()));
				return env.lookupVariable(SymbolCatalog.Result);
			}
		}

		/// <summary>
		/// Only an expression with the AmpSeq functor reaches MatchSegmentBody; anything else gives
		/// the empty stream.
		/// </summary>
		public Flowable MatchFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpSeq)) != null)
			{
				return MatchSegmentBody(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentVariable(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds S to a SegmentAtom that covers the whole argument list exp; iseg is not read here.
		/// </summary>
		public Flowable BindSegmentVariable(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.S, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Several definitions are made under SchReplaceTempFunction in sequence, and the last one
		/// defined is looked up and applied to Block. The result becomes the value of Result in
		/// InitializeDefinitions.
		/// </summary>
		public Flowable DefineBuiltinClosures(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolCatalog.EvalNewStruct, new RuleClosure(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.SchReplaceTempFunction, SymbolCatalog.SchReplaceTempFunction)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.SchReplaceTempFunction, new RuleClosure(4, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.SchReplaceTempFunction, new RuleClosure(5, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.SchReplaceTempFunction, new RuleClosure(7, env, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.SchReplaceTempFunction).apply((env.lookupVariable(SymbolCatalog.Block)).crossCons(Compound.nil), null, globals);
		}

		/// <summary>
		/// For a one-element list, binds X to that element in a fresh frame and tests the match;
		/// other shapes give the empty stream.
		/// </summary>
		public Flowable ApplyMatchToExpression(Compound exp, Environment env, Globals globals)
		{
			Frame s8 = PairFrame.nil;
			if (!((((object)exp) == ((object)Compound.nil)) || (((object)exp.cdr) != ((object)Compound.nil))))
			{
				return HandleMatchResult(AddMatchFrame(exp.car, s8, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// An empty match gives the empty stream. Otherwise IsEqual(X, DimList) is tested with the
		/// match frame adjoined to env. A single result keeps the match frame unless it is FALSE. A
		/// multi-valued result is sent, with the match frame, through continuation 12.
		/// </summary>
		public Flowable HandleMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable s9;
			bool B54 = !(((object)matchresult) == ((object)KStream.theEmptyStream));
			if (!B54)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				s9 = null;
				s9 = TestMatchResult(env.adjoin((Frame)((object)matchresult)), globals);
				B54 = !(((object)s9) == ((object)KStream.theEmptyStream));
				if (!B54)
				{
					s9 = KStream.theEmptyStream;
				}
				else
				{
					// isSingletonStream picks between treating the test as one value and mapping
					// over all of its results.
					B54 = !(s9).isSingletonStream();
					if (!B54)
					{
						B54 = (((object)s9) == ((object)Globals.FALSE));
						if (!B54)
						{
							s9 = matchresult;
						}
						else
						{
							s9 = KStream.theEmptyStream;
						}
					}
					else
					{
						Flowable B65 = s9;
						RuleClosure B66 = this;
						int B67 = 12;
						object[] tms = { matchresult };
						s9 = B65.flatmap(new GenericInternalFunction(B66, B67, tms));
					}
				}
				return s9;
			}
		}

		/// <summary>
		/// Reads X from the frame that HandleMatchResult adjoined, so it must run in that extended
		/// environment.
		/// </summary>
		public Flowable TestMatchResult(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.IsEqual).apply((env.lookupVariable(SymbolCatalog.X)).crossCons((env.lookupVariable(SymbolCatalog.DimList)).crossCons(Compound.nil)), null, globals);
		}

		public Flowable AddMatchFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.X, exp));
			return cframe;
		}

		public Flowable InvokeEmptyContinuation(Environment env, Globals globals)
		{
			// Calls AmpSeq with no arguments.
			return env.lookupVariable(SymbolCatalog.AmpSeq).apply(Compound.nil, null, globals);
		}

		/// <summary>
		/// Accepts only a one-element list and evaluates its element against an empty frame.
		/// </summary>
		public Flowable EvaluateCompoundHead(Compound exp, Environment env, Globals globals)
		{
			Frame s11 = PairFrame.nil;
			if (!((((object)exp) == ((object)Compound.nil)) || (((object)exp.cdr) != ((object)Compound.nil))))
			{
				return EvaluateAndContinue(exp.car, s11, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Frames from CheckAndEvaluate go to continuation 10, which captures the original exp, env
		/// and globals.
		/// </summary>
		public Flowable EvaluateAndContinue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable s12 = null;
			s12 = CheckAndEvaluate(exp, cframe, env, globals);
			Flowable B87 = s12;
			RuleClosure B88 = this;
			int B89 = 10;
			object[] tms = { exp, env, globals };
			return B87.flatmap(new GenericInternalFunction(B88, B89, tms));
		}

		/// <summary>
		/// Binds OriginalStructure to exp in a new frame returned to the caller.
		/// </summary>
		public Flowable AddContinuationBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.OriginalStructure, exp));
			return cframe;
		}

		/// <summary>
		/// wfeCheckExpression returns null for an expression it rejects, which gives the empty
		/// stream; otherwise the checked compound goes to BindArguments.
		/// </summary>
		public Flowable CheckAndEvaluate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return BindArguments((Compound)exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}

}
