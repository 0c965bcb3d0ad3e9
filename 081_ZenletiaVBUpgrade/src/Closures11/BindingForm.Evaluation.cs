/*
 * Matches an expression against nested s-expression patterns and, on a match, builds a replacement
 * expression from the bindings found. Evaluate takes the head of the Expression variable and tries
 * three matchers in order: InterleaveWithPromise, then TryBindFrame, then YieldFrame. The first
 * two adjoin the first matching frame to the environment and build a call form. Each matcher is a
 * chain of small methods that peel one level of the pattern: a functor check, then an
 * argument-count check, then the next level. Each level returns KStream.theEmptyStream on failure,
 * and a bare Frame serves as the result stream on success.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.Closures11
{

	public partial class BindingForm : ClosureAtom
	{


		#region Methods
		

		public Flowable Evaluate(Environment env, Globals globals)
		{
			// The head of the bound Expression value is the form matched by every branch below,
			// and all matchers start from the empty PairFrame.nil.
			Sexp contraint = env.lookupVariable(KeywordSymbols.Expression).getHead();
			Flowable vframe = null;
			Frame cframe = PairFrame.nil;
			// An assignment inside each condition keeps the matched stream in vframe for its
			// branch, and the branches are tried in order so the first non-empty stream wins.
			if ((vframe = this.InterleaveWithPromise(contraint, cframe, env, globals)) != KStream.theEmptyStream)
			{
				 // Only the first frame of the stream is used; adjoining it makes P1 and any other
				 // bindings visible to the lookupVariable calls on the next line.
				 env = env.adjoin((Frame) vframe.getHead());
				// This builds a nested application: CallKeyword applied to one DotKeyword result
				// whose two operands are ForceType over (StringType of nil, P1) and IdKeyword over
				// a one-element compound holding TrimName. That compound is created on first use
				// and cached in MidCompound.
				return env.lookupVariable(KeywordSymbols.CallKeyword).apply(env.lookupVariable(KeywordSymbols.DotKeyword).apply(env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.StringType).apply((Compound) Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.P1).crossCons((Flowable) Compound.nil)), null, globals).crossCons(env.lookupVariable(KeywordSymbols.IdKeyword).apply(VisualBasicAliasTable.MidCompound ?? (VisualBasicAliasTable.MidCompound = new Compound((Sexp) VisualBasicAliasTable.TrimName, (Compound) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals);
			}
			else if ((vframe = this.TryBindFrame(contraint, cframe, env, globals)) != KStream.theEmptyStream)
			{
				 env = env.adjoin((Frame) vframe.getHead());
				// This branch differs from the first only in the cached compound, MidBCompound
				// holding TrimStartName, and in P1 coming from BindSingleArgument2.
				return env.lookupVariable(KeywordSymbols.CallKeyword).apply(env.lookupVariable(KeywordSymbols.DotKeyword).apply(env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.StringType).apply((Compound) Compound.nil, null, globals).crossCons(env.lookupVariable(KeywordSymbols.P1).crossCons((Flowable) Compound.nil)), null, globals).crossCons(env.lookupVariable(KeywordSymbols.IdKeyword).apply(VisualBasicAliasTable.MidBCompound ?? (VisualBasicAliasTable.MidBCompound = new Compound((Sexp) VisualBasicAliasTable.TrimStartName, (Compound) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals);
			}
			else if ((vframe = this.YieldFrame(contraint, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// A match here produces no rewrite and returns nil, the same result as the
				// fallback.
				return Compound.nil;
			}
			else
			{
				vframe = PairFrame.nil;
				return Compound.nil;
			}
		}


		public Flowable YieldFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}


		/// <summary>
		/// Matches a ParamListType form with exactly one argument and binds that argument to P1.
		/// </summary>
		public Flowable TryBindFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.ParamListType)) != null)
			{
				return this.BindSingleArgument2(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


		public Flowable BindSingleArgument2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The check passes only for a list of exactly one element: (x) passes, while () and (x
			// y) both give the empty stream. The same test is used by every single-argument step
			// below.
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			// The extended frame is returned as the result stream itself, which is why Evaluate
			// can cast getHead() back to Frame.
			cframe = cframe.addBinding(new Binding(KeywordSymbols.P1, (Flowable) exp.car));;
			return cframe;
		}


		public Flowable InterleaveWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The untouched starting frame is kept so the deferred promise starts from the same
			// frame as ScanHead.
			Frame cframe0 = cframe;
			Flowable l = null;
			l 		= this.ScanHead(exp, cframe, env, globals);
			// The second stream is passed as a promise rather than evaluated here, and interleave
			// merges its frames with those from ScanHead.
			return l.interleave(((Forzable) new GenericPromise(this, 21, (object) exp, (object) cframe0, (object) env, (object) globals)));
		}


		public Flowable ScanAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.ScanForms(exp, cframe, env, globals);
		}


		public Flowable ScanForms(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when the functor is not CallType, and its cdr
			// holds the arguments after the functor.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.CallType)) != null)
			{
				return this.FlatMapRest(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


		public Flowable FlatMapRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				// The first argument is skipped; for arguments (a b c) the code scans b and hands
				// (c) to the continuation.
				exp = exp.cdr;
			}
			if (exp != Compound.nil)
			{
				return this.ScanFirstOperand(exp.car, cframe, env, globals).flatmap(((InternalFunction) new GenericInternalFunction(this, 20, (object) exp.cdr, (object) env, (object) globals)));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


		public Flowable ConjoinAll(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.ConjoinFrom(exp, exp, cframe, env, globals);
		}


		/// <summary>
		/// The walk keeps going while each element yields a single frame, threading that frame
		/// forward in cframe0. Once a step yields several frames, the rest of the list goes to a
		/// flatmap continuation. An empty step stops the walk early.
		/// </summary>
		public Flowable ConjoinFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable vframe = null;
			Frame cframe0 = cframe;
			while (exp != Compound.nil)
			{
				if ((vframe = this.KeepFrame(exp.car, cframe0, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// A singleton stream allows a plain loop step; more than one frame needs
					// flatmap so that each frame runs through the remaining elements.
					if (vframe.isSingletonStream())
					{
						cframe0 = (Frame) vframe.getHead();
					}
					else
					{
						return vframe.flatmap(((InternalFunction) new GenericInternalFunction(this, 19, (object) exp, (object) iseg, (object) env, (object) globals)));
					}
				}
				else
				{
					// The walk stopped early, so exp is non-nil here and FinishConjunction returns
					// the empty stream.
					return this.FinishConjunction(exp, cframe, env, globals);
				}
			}
			// When the list is exhausted, exp is nil and FinishConjunction returns the starting
			// cframe passed in.
			return this.FinishConjunction(exp, cframe, env, globals);
		}


		public Flowable KeepFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}


		public Flowable FinishConjunction(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Accepts only a ParamListType form with one argument, which must itself be a CallType
		/// form; ChainOperands then handles that call's arguments.
		/// </summary>
		public Flowable ScanFirstOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.ParamListType)) != null)
			{
				return this.ScanOperandRest(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


		public Flowable ScanOperandRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return this.ScanOperand(exp.car, cframe, env, globals);
			}
		}


		public Flowable ScanOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.CallType)) != null)
			{
				return this.ChainOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


		public Flowable ChainOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The first operand is bound and expanded by ExtendAndFlatMap, and each frame it
				// yields continues with the remaining operands. An operand list with no elements
				// yields no frames at all.
				return this.ExtendAndFlatMap(exp.car, cframe, env, globals).flatmap(((InternalFunction) new GenericInternalFunction(this, 18, (object) exp.cdr, (object) env, (object) globals)));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


		public Flowable ScanLastOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return this.ScanLastForm(exp.car, cframe, env, globals);
			}
		}


		public Flowable ScanLastForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.ParamListType)) != null)
			{
				return this.BindLastArgument(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Applies the same one-argument rule as BindSingleArgument2 and binds the sole argument to
		/// P1.
		/// </summary>
		public Flowable BindLastArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(KeywordSymbols.P1, (Flowable) exp.car));;
			return cframe;
		}


		public Flowable ExtendAndFlatMap(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable vframe = null;
			// TheId is bound to the operand before the continuation runs, so later steps such as
			// RunExecutingQuery can look it up.
			cframe = cframe.addBinding(new Binding(KeywordSymbols.TheId, (Flowable) exp));;
			vframe = cframe;
			return vframe.flatmap(((InternalFunction) new GenericInternalFunction(this, 17, (object) exp, (object) env, (object) globals)));
		}


		public Flowable InterleaveEnvironment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Each frame accepted by DispatchSimple goes into a continuation that carries the
			// environment but not the expression.
			return this.DispatchSimple(exp, cframe, env, globals).flatmap(((InternalFunction) new GenericInternalFunction(this, 16, (object) env, (object) globals)));
		}


		public Flowable RunExecutingQuery(Environment env, Globals globals)
		{
			// Compares, with EqualQuery, the result of the_sexecuting GetCompleteName over the
			// symbol table applied to the TheId value against VbaRTrimFunctionName.
			return env.lookupVariable(KeywordSymbols.EqualQuery).apply(MUtils.the_sexecuting(KeywordSymbols.GetCompleteName, env.lookupVariable(KeywordSymbols.SymbolTable)).apply(env.lookupVariable(KeywordSymbols.TheId).crossCons((Flowable) Compound.nil), null, globals).crossCons(((Sexp) VisualBasicAliasTable.VbaRTrimFunctionName).crossCons((Flowable) Compound.nil)), null, globals);
		}


		public Flowable DispatchSimple(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.ScanPairs(exp, cframe, env, globals);
		}


		public Flowable ScanPairs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches an IdType form, and EmitFrameIfSingle accepts it only with exactly one
			// argument, passing the frame through without new bindings.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.IdType)) != null)
			{
				return this.EmitFrameIfSingle(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


		public Flowable EmitFrameIfSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}


		/// <summary>
		/// Starts the InterleaveWithPromise path by requiring a ParamListType form with one
		/// argument. That argument must be a CallType form whose arguments go to ScanHeadCall.
		/// </summary>
		public Flowable ScanHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.ParamListType)) != null)
			{
				return this.ScanHeadRest(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


		public Flowable ScanHeadRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return this.ScanHeadForm(exp.car, cframe, env, globals);
			}
		}


		public Flowable ScanHeadForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.CallType)) != null)
			{
				return this.ScanHeadCall(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		#endregion


	}
}
