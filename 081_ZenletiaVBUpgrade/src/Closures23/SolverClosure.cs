/*
 * Runs one of four pattern-and-body behaviours chosen by the integer id given at construction, all
 * within a rule-language closure. Id 0 looks for an argument that is a SegmentAtom, binds the
 * elements before it, its value and the elements after it, then passes them joined to
 * VbModuleMarker. Id 2 binds the whole argument list as Elements, starts Decls, Attrs and Opts,
 * and runs an id 3 closure once per element through IterN; id 3 sorts the indexed element into one
 * of those groups. Id 1 passes three reversed lists to Segment. Under CallXOperator, matches stay
 * lazy streams, and call routes their continuations back into this class by label.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.symbols;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Closures23 
{	[System.Serializable]
	public class SolverClosure: ClosureAtom
	{
		/// <summary>
		/// Selects the branch run by apply; getcopy carries it into the copy, and EvaluateMainBody
		/// creates id 3 closures itself.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not kept; only the id and the environment (through the base constructor) are
		/// stored, which is why getcopy can pass null.
		/// </summary>
		public SolverClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			 : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Matches args against the pattern for closureid and, on success, evaluates the body in
		/// env extended by the first match frame. When no match exists, the result is the empty
		/// stream under CallXOperator, exp itself when it is a symbol, and an
		/// OutOfTheLanguageException otherwise.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// result keeps the match stream so the check after the switch can tell a failed match
			// from a body result.
			Flowable mllction = null;
			Flowable result = null;

			switch (closureid)
			{
				// Needs exactly one argument, the index of the element to sort; the body returns
				// Compound.nil and acts only by updating Decls, Attrs or Opts in the enclosing
				// environment.
				case 3:
					result = BindSingleOperand(args, env, globals);
					if (result != KStream.theEmptyStream)
					{
						mllction = ProcessHeadClause(env.adjoin((Frame) result.getHead()), globals);
					}
					break;
				// ExecuteSegment never returns the empty stream, so this case always reaches a
				// body.
				case 2:
					result = ExecuteSegment(args, env, globals);
					if (result != KStream.theEmptyStream)
					{
						if (exp != KeywordSymbols.CallXOperator){
							mllction = EvaluateMainBody(env.adjoin((Frame) result.getHead()), globals);
						} else {
							// Label 3 of call adjoins each match frame and runs EvaluateMainBody.
							mllction = result.flatmap(
										new GenericInternalFunction(this, 3, 
													globals)); //Anonymous function
						} 
					}
					break;
				// Needs exactly three arguments; any other count leaves result empty and falls to
				// the handling after the switch.
				case 1:
					result = BindThreeArguments(args, env, globals);
					if (result != KStream.theEmptyStream)
					{
						mllction = CombineThreeResults(env.adjoin((Frame) result.getHead()), globals);
					}
					break;
				// Succeeds only when some argument is a SegmentAtom; e.g. args (a, seg(x y), b)
				// bind S0 to (a), S1 to (x y) and S2 to (b).
				case 0:
					result = EvaluateSegments(args, env, globals);
					if (result != KStream.theEmptyStream)
					{
						if (exp != KeywordSymbols.CallXOperator){
							mllction = CombineSegments(env.adjoin((Frame) result.getHead()), globals);
						} else {
							// Label 2 of call runs CombineSegments on each match, so every split
							// position is used, not only the first.
							mllction = result.flatmap(
										new GenericInternalFunction(this, 2, 
													globals)); //Anonymous function
						} 
					}
					break;
			}

			if (result == KStream.theEmptyStream)
			{
				if (exp == KeywordSymbols.CallXOperator)
				{
					mllction = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						mllction = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}

			return mllction;
		}

		/// <summary>
		/// Keeps the branch id and rebinds to the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new SolverClosure(closureid, env, null);
		}

		/// <summary>
		/// Binds Elements to a SegmentAtom spanning the whole argument list; the iseg parameter of
		/// ExecuteSegmentInFrame is not read.
		/// </summary>
		public Flowable ExecuteSegment(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;

			return ExecuteSegmentInFrame(exp, exp, cframe, env, globals);
		}

		public Flowable ExecuteSegmentInFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(KeywordSymbols.Elements, new 
						SegmentAtom(exp, Compound.nil) ));

			return cframe;

		}

		/// <summary>
		/// Decls, Attrs and Opts each start as a fresh result of Segment called with no arguments.
		/// The conditional skips the loop when IsEmptySegment reports Elements empty; otherwise
		/// IterN gets SegmentLength of Elements and a new id 3 closure over this env, so each index
		/// is sorted and the groups filled. forceAllSolutions makes every step run now rather than
		/// remain a lazy stream.
		/// </summary>
		public Flowable EvaluateMainBody(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(KeywordSymbols.Decls, env.lookupVariable(KeywordSymbols.Segment).apply(Compound.nil, null, globals))).forceAllSolutions();

			((Sexp) env.defineVariable(KeywordSymbols.Attrs, env.lookupVariable(KeywordSymbols.Segment).apply(Compound.nil, null, globals))).forceAllSolutions();

			((Sexp) env.defineVariable(KeywordSymbols.Opts, env.lookupVariable(KeywordSymbols.Segment).apply(Compound.nil, null, globals))).forceAllSolutions();

		((env.lookupVariable(KeywordSymbols.IsEmptySegment).apply(env.lookupVariable(KeywordSymbols.Elements).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? 
			(Flowable) Globals.FALSE : Globals.TRUE).getHead() == Globals.FALSE ? (Flowable) Globals.TRUE : env.lookupVariable(KeywordSymbols.IterN).apply(env.lookupVariable(KeywordSymbols.SegmentLength).apply(env.lookupVariable(KeywordSymbols.Elements).crossCons(Compound.nil), null, globals).crossCons(new SolverClosure(3, env, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions(); 
		
			// The three groups, as filled by the loop, go to DivideModuleElements2.
			return env.lookupVariable(KeywordSymbols.DivideModuleElements2).apply(env.lookupVariable(KeywordSymbols.Decls).crossCons(env.lookupVariable(KeywordSymbols.Attrs).crossCons(env.lookupVariable(KeywordSymbols.Opts).crossCons(Compound.nil))), null, globals); 
		}
		
		/// <summary>
		/// Matches a one-element argument list only; nil or two or more arguments give the empty
		/// stream.
		/// </summary>
		public Flowable BindSingleOperand(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;

			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.IndexSymbol, exp.car));
				return cframe;
			}

			return KStream.theEmptyStream;
		}

		public Flowable ProcessHeadClause(Environment env, Globals globals)
		{
			return ProcessClause(env, globals);
		}

		/// <summary>
		/// Fetches the element at IndexSymbol in Elements with SegmentRef, stores it as Elem, sorts
		/// it, and returns nil.
		/// </summary>
		public Flowable ProcessClause(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(KeywordSymbols.Elem, env.lookupVariable(KeywordSymbols.SegmentRef).apply(env.lookupVariable(KeywordSymbols.IndexSymbol).crossCons(env.lookupVariable(KeywordSymbols.Elements).crossCons(Compound.nil)), null, globals)))
				.forceAllSolutions();
			ResolveGoal(env, globals).forceAllSolutions();
			return Compound.nil;
		}
		
		/// <summary>
		/// Tests Elem against four types in a fixed order (declaration, compilation error, option,
		/// attribute) and takes the first hit, so an element matching several lands in one group
		/// only. Each check returns the empty frame it was given, so the adjoined env adds no
		/// bindings and setVariable reaches the group defined by EvaluateMainBody. An element
		/// matching none raises OutOfTheLanguageException.
		/// </summary>
		public Flowable ResolveGoal(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(KeywordSymbols.Elem).getHead();

			Flowable mllseq = null;
			Frame cframe = PairFrame.nil;
			if ((mllseq = CheckDeclaredType(expr, cframe, env, globals)) !=
				KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) mllseq.getHead());
				// Stores ConsSegment of Elem and the current Decls back into Decls.
				return env.setVariable(KeywordSymbols.Decls, env.lookupVariable(KeywordSymbols.ConsSegment).apply(env.lookupVariable(KeywordSymbols.Elem).crossCons(env.lookupVariable(KeywordSymbols.Decls).crossCons(Compound.nil)), null, globals));
			}
			else
			{
				if ((mllseq = CheckBindingType(expr, cframe, env, globals)) !=
					KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) mllseq.getHead());
					// Compilation-error elements also go into Decls, but as the marker statement
					// built by ApplyRuleBody.
					return ApplyRuleBody(env, globals);
				}
				else
				{
					if ((mllseq = CheckTargetType(expr, cframe, env, globals)) !=
						KStream.theEmptyStream)
					{
						env = env.adjoin((Frame) mllseq.getHead());
						return env.setVariable(KeywordSymbols.Opts, env.lookupVariable(KeywordSymbols.ConsSegment).apply(env.lookupVariable(KeywordSymbols.Elem).crossCons(env.lookupVariable(KeywordSymbols.Opts).crossCons(Compound.nil)), null, globals));
					}
					else
					{
						if ((mllseq = CheckOperandType(expr, cframe, env, globals)) !=
							KStream.theEmptyStream)
						{
							env = env.adjoin((Frame) mllseq.getHead());
							return env.setVariable(KeywordSymbols.Attrs, env.lookupVariable(KeywordSymbols.ConsSegment).apply(env.lookupVariable(KeywordSymbols.Elem).crossCons(env.lookupVariable(KeywordSymbols.Attrs).crossCons(Compound.nil)), null, globals));
						}
						else
						{
							throw new OutOfTheLanguageException(VbTokens.MatchCaseKeyword);
						}
					}
				}
			}
		}
		
		public Flowable CheckOperandType(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(KeywordSymbols.VbAttribute, expr, env, globals)) { return KStream.theEmptyStream; }

			return cframe;
		}
		
		public Flowable CheckTargetType(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(KeywordSymbols.VbOption, expr, env, globals)) { return KStream.theEmptyStream; }

			return cframe;
		}
		
		/// <summary>
		/// Logs LogmSyntaxParseError through DisplayLog and takes an error number from
		/// ResolveTarget. CompErrorStat is SeqMarker over an UpgradeTodoMarker of that number and a
		/// RemMarker of the element text from FormatExpression's GetExpr; it is then added to
		/// Decls.
		/// </summary>
		public Flowable ApplyRuleBody(Environment env, Globals globals)
		{
			env.lookupVariable(KeywordSymbols.DisplayLog).apply(env.lookupVariable(KeywordSymbols.LogmSyntaxParseError).crossCons(Compound.nil), null, globals).forceAllSolutions();
			((Sexp) env.defineVariable(KeywordSymbols.ErrorNum, ResolveTarget(env, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(KeywordSymbols.CompErrorStat, env.lookupVariable(KeywordSymbols.SeqMarker).apply(env.lookupVariable(KeywordSymbols.UpgradeTodoMarker).apply(env.lookupVariable(KeywordSymbols.ErrorNum).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(KeywordSymbols.RemMarker).apply(MUtils.the_sexecuting(KeywordSymbols.GetExpr, env.lookupVariable(KeywordSymbols.FormatExpression)).apply(env.lookupVariable(KeywordSymbols.Elem).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			return env.setVariable(KeywordSymbols.Decls, env.lookupVariable(KeywordSymbols.ConsSegment).apply(env.lookupVariable(KeywordSymbols.CompErrorStat).crossCons(env.lookupVariable(KeywordSymbols.Decls).crossCons(Compound.nil)), null, globals));
		}
		
		/// <summary>
		/// Reads the current value of LogmSyntaxParseError; an EPair form with two arguments yields
		/// its first argument, bound as Num, and any other shape yields VbTokens.VersionAtom1010.
		/// </summary>
		public Flowable ResolveTarget(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(KeywordSymbols.LogmSyntaxParseError).getHead();

			Flowable temp = null;
			Frame cframe = PairFrame.nil;
			if ((temp = MatchFunctorExpression(expr, cframe, env, globals)) !=
				KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) temp.getHead());
				return env.lookupVariable(KeywordSymbols.Num);
			}
			else
			{
				return VbTokens.VersionAtom1010;
			}
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression yields null unless exp has the EPair functor; the argument
		/// list after the functor is then bound.
		/// </summary>
		public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.EPair)) != null) { return BindPairOfArguments(((Compound) exp).cdr, cframe, env, globals); }

			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs exactly two arguments, binding them in order to Num and Other; the cdr steps do
		/// not change the frame returned.
		/// </summary>
		public Flowable BindPairOfArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Num, exp.car));
				exp = exp.cdr;

				cframe = cframe.addBinding(new Binding(KeywordSymbols.Other, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable CheckBindingType(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(KeywordSymbols.VbCompilationErrorComp, expr, env, globals)) { return KStream.theEmptyStream; }

			return cframe;
		}
		
		public Flowable CheckDeclaredType(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(KeywordSymbols.VbDeclaration, expr, env, globals)) { return KStream.theEmptyStream; }

			return cframe;
		}
		
		/// <summary>
		/// Binds the three arguments in order to Decls, Attribs and Opts; any other length is a
		/// failed match.
		/// </summary>
		public Flowable BindThreeArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;

			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Decls, exp.car));
				exp = exp.cdr;

				cframe = cframe.addBinding(new Binding(KeywordSymbols.Attribs, exp.car));
				exp = exp.cdr;

				cframe = cframe.addBinding(new Binding(KeywordSymbols.Opts, exp.car));
				exp = exp.cdr;

				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Reverses each list with SegmentReverse and passes the three results, in the same order,
		/// to Segment.
		/// </summary>
		public Flowable CombineThreeResults(Environment env, Globals globals)
		{
			return env.lookupVariable(KeywordSymbols.Segment).apply(env.lookupVariable(KeywordSymbols.SegmentReverse).apply(env.lookupVariable(KeywordSymbols.Decls).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(KeywordSymbols.SegmentReverse).apply(env.lookupVariable(KeywordSymbols.Attribs).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(KeywordSymbols.SegmentReverse).apply(env.lookupVariable(KeywordSymbols.Opts).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
		}

		public Flowable EvaluateSegments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;

			return EvaluateSegmentList(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Walks exp along the list while S0 is a SegmentAtom from iseg up to exp. sa is one object
		/// whose end setEnd moves, so the S0 binding in cframe follows the walk. At the first
		/// position whose element matches, the result is interleaved with a promise for the next
		/// position, so later split points come lazily. For (a, seg, b) the try at a fails, S0
		/// becomes (a), and the try at seg succeeds.
		/// </summary>
		public Flowable EvaluateSegmentList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tempcframe = cframe;
			Flowable result = null;
			SegmentAtom sa = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(KeywordSymbols.S0Atom, sa));
			while (exp != Compound.nil)
			{
				if ((result = EvaluateFirstSegment(exp, cframe, env, globals)) !=
					KStream.theEmptyStream)
				{
					// The promise keeps tempcframe, the frame before S0 was added, so label 1 of
					// call can bind a fresh S0.
					return result.interleave(new GenericPromise(this, 1, 
						exp, iseg, tempcframe, env, globals));
				}
				exp = exp.cdr;
				
				sa.setEnd(exp);
				
			}

			// Reached only once exp is nil, where EvaluateFirstSegment returns the empty stream.
			return EvaluateFirstSegment(exp, cframe, env, globals);
		}

		/// <summary>
		/// Tries the element at exp as the spliced segment; on success label 0 of call binds S2 to
		/// the elements after it.
		/// </summary>
		public Flowable EvaluateFirstSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return EvaluateAtom(exp.car, cframe, env, globals).flatmap(
					new GenericInternalFunction(this, 0, 
						exp.cdr, env, globals)); //Anonymous function
			}
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindTailSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(KeywordSymbols.S2Atom, new 
						SegmentAtom(exp, Compound.nil) ));
			return cframe;
		}

		/// <summary>
		/// Only a SegmentAtom element matches; its value becomes S1.
		/// </summary>
		public Flowable EvaluateAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return EvaluateSegmentValue(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindValueSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindValueSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(KeywordSymbols.S1Atom, new 
						SegmentAtom(exp, Compound.nil) ));
			return cframe;
		}

		/// <summary>
		/// Joins S0, S1 and S2 with crossAppend and applies VbModuleMarker to the result.
		/// </summary>
		public Flowable CombineSegments(Environment env, Globals globals)
		{
			return env.lookupVariable(KeywordSymbols.VbModuleMarker).apply(env.lookupVariable(KeywordSymbols.S0Atom).crossAppend(env.lookupVariable(KeywordSymbols.S1Atom).crossAppend(env.lookupVariable(KeywordSymbols.S2Atom).crossAppend(Compound.nil))), null, globals);
		}

		/// <summary>
		/// Resumes work deferred by flatmap or interleave; state holds the values captured when
		/// that function or promise was made, in the same order, and arg is the frame from the
		/// stream.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable mllresult = null;
			switch (label)
			{
				// state is (elements after the match, env, globals); arg already holds S0 and S1.
				case 0:
					mllresult = EvaluateRemainder((Compound) state[0], 
					(Frame) arg, (Environment) state[1], 
					(Globals) state[2]);
					break;
				// Moves one position past the element just matched, keeping iseg as the start of
				// S0.
				case 1:
					mllresult = EvaluateSegmentList(((Compound) state[0]).cdr, 
					(Compound) state[1], (Frame) state[2], 
					(Environment) state[3], (Globals) state[4]);
					break;
				// Extends this closure's own env with the match frame; addjoinresult is a static
				// field, so it holds only the latest such env.
				case 2:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead()); //To merge with the old env
					mllresult = CombineSegments(InternalFunction.addjoinresult, 
					(Globals) state[0]);
					break;
				case 3:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead()); //To merge with the old env
					mllresult = EvaluateMainBody(InternalFunction.addjoinresult, 
					(Globals) state[0]);
					break;
			}
						
			return mllresult;
		}
	}
}
