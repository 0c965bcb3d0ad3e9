/*
 * Rewrites an argument list by finding an element that is a compound headed by the Or or OrElse
 * operator, wrapping that element in the parenthesis operator, and placing the result inside a
 * call to one of four operators chosen by closureid: 3 for modulo, 2 for divide, 1 for multiply
 * and 0 for subtract. Each operator has its own identical chain of matchers. A segment scan walks
 * the list, an operand matcher tests one element, and compound, head and operator matchers check
 * that element's shape, each one adding S1, S2, S3 or Func2 bindings to a frame. Matching is lazy:
 * alternatives are deferred through GenericPromise and continued through GenericInternalFunction,
 * and both re-enter call with a numeric label and a state array, so each label must agree with the
 * case that unpacks its state in the same order. apply runs the matcher for closureid and then
 * either builds one result from the first frame or maps every frame through the build step.
 */
#pragma warning disable 109
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq
{
	/// <summary>
	/// Closure whose behaviour is chosen by closureid in apply and by a numeric label in call. The
	/// env used throughout comes from the ClosureAtom base and is set by the constructor.
	/// </summary>
	[System.Serializable]
	public class OrOperandParenthesisRule : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry point of the modulo matcher. It starts from the empty frame PairFrame.nil and
		/// passes args twice, so the scan start iseg and the current position both begin at the
		/// first cell of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModulo (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tailCframe;
			tailCframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return MatchModuloSegment(exp, exp, tailCframe, env, globals);
		}
		
		/// <summary>
		/// Scans from exp for the first element that matches as an operand, binding S1 to the
		/// elements between iseg and that position. On a match it returns that element's frames
		/// interleaved with a label 22 promise, which resumes the scan one element further on, so
		/// later positions are tried only when the stream is forced. Example: for args (a (Or b c)
		/// d), the scan fails at a, moves on, and matches at (Or b c) with S1 covering just a.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchModuloSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// tframe keeps the frame from before S1 is bound, so the scan resumed under label 22
			// binds its own S1 for its longer prefix instead of building on this one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = null;
			// The segment runs from iseg up to exp, and exp holds the candidate, not part of the
			// prefix. On the first call both are the same cell, so S1 starts empty.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sa = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// The S1 binding is made once, before the loop; later prefix growth goes through sa
			// rather than through new bindings.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(sa))));
			// The loop ends at the end of the list, so an empty args list never enters it.
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The operand result is compared against the shared theEmptyStream instance, and
				// any other value is taken as a match at this position.
				if ((stream = MatchModuloOperand(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// The state is laid out as exp, iseg, tframe, env, globals, which is the order
					// case 22 reads it in. Case 22 restarts from exp.cdr, so the element just
					// matched is not tried again and instead becomes the last element of the next
					// prefix.
					return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,22,new object[]{exp,iseg,tframe,env,globals}));
				}
				else
				{
					// On failure the element joins the prefix: the scan moves to the next cell.
					exp = exp.cdr;
					// sa is the object bound to S1 above, and its end is moved so it stays in step
					// with the scan position.
					sa.setEnd(exp);
				}
			}
			// This is reached only when exp is nil, where MatchModuloOperand returns
			// theEmptyStream, so a scan that passes every element yields no frames.
			return MatchModuloOperand(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Tests the element at exp.car as an Or-headed compound. For each frame that test yields,
		/// label 21 receives the rest of the list (exp.cdr, carried in state) and binds it as S2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModuloOperand (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A nil position means there is no element left to test.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The state for label 21 is exp.cdr, env, globals, and case 21 reads exp.cdr as
				// the tail and the incoming frame as cframe.
				return MatchModuloCompound(exp.car, cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,21,new object[]{exp.cdr,env,globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Continuation target of label 21: cframe is a frame produced by the compound match, and
		/// exp is the part of the list after the matched element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModuloTail (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindModuloTail(exp, exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Binds S2 to the segment from exp to the end of the list, and iseg is not read. Example:
		/// matching (Or b c) in (a (Or b c) d) binds S2 to the segment holding d; when the Or
		/// element is last, exp is nil and S2 is empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindModuloTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
		}
		
		/// <summary>
		/// Runs the element through WfeHelper.wfeCheckExpression. A null result rejects the
		/// element; otherwise the returned value replaces exp for the head check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModuloCompound (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp =  Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression (exp)) != null)
			{
				// The cast assumes that whatever the check returns is a Compound.
				return MatchModuloCompoundHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the compound's head, exp.car, against Or or OrElse, and through label 20 binds
		/// S3 to the arguments that follow the head. An empty compound yields no frames.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchModuloCompoundHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Label 20 state is the argument list exp.cdr, env and globals; the head itself is
				// handled inside MatchModuloFunction.
				return MatchModuloFunction(exp.car, cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,20,new object[]{exp.cdr,env,globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Target of label 20, which forwards to the binder with exp as both the segment start and
		/// iseg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModuloCompoundArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindModuloCompoundArgs(exp, exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Binds S3 to the compound's arguments from exp to its end, so for (Or b c) S3 covers b
		/// and c, and for a bare (Or) it is empty. iseg is not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindModuloCompoundArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
		}
		
		/// <summary>
		/// Checks the head for Or or OrElse and, for every frame that passes, binds Func2 through
		/// label 19 to the head exactly as it was given. A typed head is therefore bound with its
		/// wrapper, not its inner symbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModuloFunction (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable keystream = null;
			keystream = MatchModuloOrOperator(exp, cframe, env, globals);
			// The head is carried in state so that case 19 binds the original value and not
			// anything derived during the operator check.
			return keystream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,19,new object[]{exp,env,globals}));
		}
		
		/// <summary>
		/// Target of label 19: adds the Func2 binding and returns the extended frame as the result
		/// for this head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindModuloFunction(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
			return cframe;
		}
		
		/// <summary>
		/// Tries OrOperator at once and defers the OrElseOperator test to a label 18 promise,
		/// interleaving the frames of both. tframe keeps the incoming frame so the deferred test
		/// starts from the same bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModuloOrOperator (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable folStream = null;
			folStream = MatchModuloOr(exp, cframe, env, globals);
			return folStream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,18,new object[]{exp,tframe,env,globals}));
		}
		
		/// <summary>
		/// Accepts exp if it equals OrElseOperator, or if it is a typed expression whose inner
		/// expression equals it. On success the unchanged frame is returned as the result;
		/// otherwise the result is theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModuloOrElse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The typed check comes second and is short-circuited, so getExpression is only called
			// once typedExpressionp has returned true.
			if (!(exp.equalp(Symbols.OrElseOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrElseOperator))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else return cframe;
		}
		
		/// <summary>
		/// Same test as the OrElse matcher, made against OrOperator; this is the alternative tried
		/// first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchModuloOr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp.equalp(Symbols.OrOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrOperator))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else return cframe;
		}
		
		/// <summary>
		/// Reads the bindings from env and builds the rewritten call. The modulo operator is
		/// applied to a list made of the S1 elements, then the parenthesis operator applied to a
		/// one-element list holding Func2 applied to the S3 elements, then the S2 elements.
		/// Example: with S1 = a, Func2 = Or, S3 = b c and S2 = d, as the nesting reads, the result
		/// is the modulo operator applied to a, the parenthesised Or b c, and d.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildModuloResult (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Compound.nil, cast to Flowable, ends each appended or consed list; every nested
			// apply gets null as its second argument.
			return env.lookupVariable(Symbols.ModuloOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals);
		}
		
		/// <summary>
		/// Divide entry point, with the same shape as MatchModulo but its own labels: 16 resumes
		/// the scan, 15 binds S2, 14 binds S3, 13 binds Func2, 12 tries OrElse and 17 builds the
		/// result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDivide (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tailCframe;
			tailCframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return MatchDivideSegment(exp, exp, tailCframe, env, globals);
		}
		
		/// <summary>
		/// Divide segment scan. Example with an empty list: exp is nil, the loop is skipped, and
		/// MatchDivideOperand(nil) returns theEmptyStream, so apply finds no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchDivideSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Frame from before the S1 binding, kept for the label 16 resumption.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = null;
			// Prefix from iseg up to the candidate at exp, empty at first.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sa = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(sa))));
			// Walks the list one cell at a time, stopping at the first element that matches.
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((stream = MatchDivideOperand(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Label 16 state order is exp, iseg, tframe, env, globals, matching what case
					// 16 reads.
					return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,16,new object[]{exp,iseg,tframe,env,globals}));
				}
				else
				{
					// A failed element becomes part of the S1 prefix.
					exp = exp.cdr;
					// Extends the prefix held in sa, the object bound to S1, to the new position.
					sa.setEnd(exp);
				}
			}
			// At nil the operand matcher yields theEmptyStream, so the result is empty.
			return MatchDivideOperand(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Divide operand test: the element at exp.car must match as an Or-headed compound, and
		/// label 15 then binds S2 to exp.cdr.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDivideOperand (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The state for label 15 is the tail, env and globals, in the order case 15 reads
				// them.
				return MatchDivideCompound(exp.car, cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,15,new object[]{exp.cdr,env,globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Target of label 15, which forwards to BindDivideTail with the tail as both arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDivideTail (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindDivideTail(exp, exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Binds S2 to everything after the matched element; with the Or element last, the segment
		/// is empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindDivideTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
		}
		
		/// <summary>
		/// Divide compound check: a null from wfeCheckExpression rejects the element, and otherwise
		/// the returned value is treated as a Compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDivideCompound (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp =  Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression (exp)) != null)
			{
				return MatchDivideCompoundHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Divide head check: the head must be Or or OrElse, and label 14 then binds S3 to exp.cdr.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchDivideCompoundHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchDivideFunction(exp.car, cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,14,new object[]{exp.cdr,env,globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Target of label 14, forwarding the argument list to the S3 binder.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDivideCompoundArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindDivideCompoundArgs(exp, exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Binds S3 to the arguments after the head; iseg is not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDivideCompoundArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
		}
		
		/// <summary>
		/// Divide function match: each frame from the Or/OrElse check is passed through label 13 to
		/// bind Func2 to the head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDivideFunction (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable keystream = null;
			keystream = MatchDivideOrOperator(exp, cframe, env, globals);
			return keystream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,13,new object[]{exp,env,globals}));
		}
		
		/// <summary>
		/// Target of label 13: adds Func2 bound to the head as given and returns the frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindDivideFunction(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
			return cframe;
		}
		
		/// <summary>
		/// Or is tested at once and OrElse is deferred through label 12, both starting from tframe.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDivideOrOperator (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable folStream = null;
			folStream = MatchDivideOr(exp, cframe, env, globals);
			return folStream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,12,new object[]{exp,tframe,env,globals}));
		}
		
		/// <summary>
		/// OrElse test for the divide chain, accepting the bare symbol or a typed expression
		/// wrapping it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDivideOrElse (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp.equalp(Symbols.OrElseOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrElseOperator))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else return cframe;
		}
		
		/// <summary>
		/// Or test for the divide chain, the first alternative tried for every head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchDivideOr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp.equalp(Symbols.OrOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrOperator))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else return cframe;
		}
		
		/// <summary>
		/// Builds the divide operator applied to the S1 elements, the parenthesised Func2 call over
		/// S3, and the S2 elements, using the same nesting as BuildModuloResult.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildDivideResult (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.DivideOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals);
		}
		
		/// <summary>
		/// Multiply entry point. Its labels are 10 for resuming the scan, 9 for S2, 8 for S3, 7 for
		/// Func2, 6 for OrElse and 11 for building.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMultiply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tailCframe;
			tailCframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return MatchMultiplySegment(exp, exp, tailCframe, env, globals);
		}
		
		/// <summary>
		/// Multiply segment scan. Example with no match: for (a b), where neither element is an Or
		/// compound, a and b both fail, the scan reaches nil and returns theEmptyStream, and apply
		/// then falls back on exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchMultiplySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Frame from before S1 is bound, passed to label 10 so the resumed scan starts clean.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = null;
			// sa covers iseg up to the current candidate, empty on the first call.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sa = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(sa))));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// A result other than theEmptyStream ends the scan here, and later positions wait
				// behind the promise.
				if ((stream = MatchMultiplyOperand(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Case 10 takes state[0].cdr, so the resumed scan skips this element and
					// counts it as part of the prefix.
					return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,10,new object[]{exp,iseg,tframe,env,globals}));
				}
				else
				{
					// Failed element: advance and let the prefix grow over it.
					exp = exp.cdr;
					sa.setEnd(exp);
				}
			}
			// At nil this yields theEmptyStream.
			return MatchMultiplyOperand(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Multiply operand test on exp.car, with label 9 binding the tail exp.cdr as S2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMultiplyOperand (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchMultiplyCompound(exp.car, cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,9,new object[]{exp.cdr,env,globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Target of label 9, forwarding the tail to BindMultiplyTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMultiplyTail (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindMultiplyTail(exp, exp,cframe,env,globals);
		}
		
		/// <summary>
		/// S2 is the segment from exp to the end of the list; iseg is not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindMultiplyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
		}
		
		/// <summary>
		/// Multiply compound check through wfeCheckExpression, where null means no frames.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMultiplyCompound (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp =  Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression (exp)) != null)
			{
				return MatchMultiplyCompoundHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The multiply head must match Or or OrElse; the arguments after it reach label 8.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchMultiplyCompoundHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchMultiplyFunction(exp.car, cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,8,new object[]{exp.cdr,env,globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Target of label 8, forwarding the arguments to the S3 binder.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMultiplyCompoundArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindMultiplyCompoundArgs(exp, exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Binds S3 to the arguments following the head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMultiplyCompoundArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
		}
		
		/// <summary>
		/// Multiply function match: label 7 binds Func2 to the head for each frame the operator
		/// check yields.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMultiplyFunction (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable keystream = null;
			keystream = MatchMultiplyOrOperator(exp, cframe, env, globals);
			return keystream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,7,new object[]{exp,env,globals}));
		}
		
		/// <summary>
		/// Target of label 7: the Func2 binding holds the head as given, typed wrapper included.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindMultiplyFunction(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
			return cframe;
		}
		
		/// <summary>
		/// Or now, with OrElse deferred through label 6 from the same frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMultiplyOrOperator (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable folStream = null;
			folStream = MatchMultiplyOr(exp, cframe, env, globals);
			return folStream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,6,new object[]{exp,tframe,env,globals}));
		}
		
		/// <summary>
		/// OrElse test for the multiply chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMultiplyOrElse (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp.equalp(Symbols.OrElseOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrElseOperator))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else return cframe;
		}
		
		/// <summary>
		/// Or test for the multiply chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchMultiplyOr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp.equalp(Symbols.OrOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrOperator))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else return cframe;
		}
		
		/// <summary>
		/// Multiply result: the multiply operator applied to S1, the parenthesised Func2 call over
		/// S3, and S2, with the same nesting as the other build methods.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildMultiplyResult (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.MultiplyOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals);
		}
		
		/// <summary>
		/// Subtract entry point. Its labels are 4 for resuming the scan, 3 for S2, 2 for S3, 1 for
		/// Func2, 0 for OrElse and 5 for building.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubtract (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tailCframe;
			tailCframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return MatchSubtractSegment(exp, exp, tailCframe, env, globals);
		}
		
		/// <summary>
		/// Subtract segment scan. Example with two candidates: in (x (Or p q) (OrElse r s)) the
		/// first frames come from (Or p q) with S1 = x and S2 = (OrElse r s). The label 4 promise
		/// later resumes at the third element with S1 = x (Or p q) and an empty S2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchSubtractSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Frame from before S1 is bound, handed to label 4.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = null;
			// Prefix segment, which starts empty because iseg and exp are the same cell.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sa = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(sa))));
			// Walks forward until an element matches or the list ends.
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((stream = MatchSubtractOperand(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Label 4 state is exp, iseg, tframe, env, globals, in the order case 4 reads
					// them.
					return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,4,new object[]{exp,iseg,tframe,env,globals}));
				}
				else
				{
					// A failed element is absorbed into the prefix.
					exp = exp.cdr;
					// Moves the end of the prefix held in sa to the new position.
					sa.setEnd(exp);
				}
			}
			// Reached at nil, where the operand matcher yields theEmptyStream.
			return MatchSubtractOperand(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Subtract operand test on exp.car; label 3 binds exp.cdr as S2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubtractOperand (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchSubtractCompound(exp.car, cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,new object[]{exp.cdr,env,globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Target of label 3, forwarding the tail to BindSubtractTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubtractTail (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSubtractTail(exp, exp,cframe,env,globals);
		}
		
		/// <summary>
		/// S2 runs from exp to the end of the list; iseg is not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindSubtractTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
		}
		
		/// <summary>
		/// Subtract compound check: a null from wfeCheckExpression rejects the element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubtractCompound (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp =  Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression (exp)) != null)
			{
				return MatchSubtractCompoundHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The subtract head must be Or or OrElse, and label 2 carries the arguments after it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchSubtractCompoundHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchSubtractFunction(exp.car, cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,new object[]{exp.cdr,env,globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Target of label 2, forwarding the arguments to the S3 binder.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubtractCompoundArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSubtractCompoundArgs(exp, exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Binds S3 to the head's arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSubtractCompoundArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
		}
		
		/// <summary>
		/// Subtract function match: label 1 binds Func2 for every frame from the operator check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubtractFunction (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable keystream = null;
			keystream = MatchSubtractOrOperator(exp, cframe, env, globals);
			return keystream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new object[]{exp,env,globals}));
		}
		
		/// <summary>
		/// Target of label 1, returning the frame extended with Func2 bound to the head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindSubtractFunction(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
			return cframe;
		}
		
		/// <summary>
		/// Or is tested now, and OrElse is deferred through label 0 from tframe.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubtractOrOperator (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable folStream = null;
			folStream = MatchSubtractOr(exp, cframe, env, globals);
			return folStream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,0,new object[]{exp,tframe,env,globals}));
		}
		
		/// <summary>
		/// OrElse test for the subtract chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubtractOrElse (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp.equalp(Symbols.OrElseOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrElseOperator))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else return cframe;
		}
		
		/// <summary>
		/// Or test for the subtract chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchSubtractOr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp.equalp(Symbols.OrOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrOperator))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else return cframe;
		}
		
		/// <summary>
		/// Subtract result: the subtract operator applied to S1, the parenthesised Func2 call over
		/// S3, and S2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSubtractResult (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.SubtractOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals);
		}
		
		
		
		/// <summary>
		/// Resumes deferred work by label. 23, 17, 11 and 5 build results, 22, 16, 10 and 4 resume
		/// scans, 21, 15, 9 and 3 bind S2, 20, 14, 8 and 2 bind S3, 19, 13, 7 and 1 bind Func2, and
		/// 18, 12, 6 and 0 try OrElse. For flatmap continuations, arg is the incoming frame;
		/// promise cases ignore arg.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			// Stays null for a label with no case.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returningBack = null;
			switch (label)
			{
				
				case 23: 
				{
					// The frame comes from arg.getHead() and is adjoined to the closure's env. The
					// result is written to the static InternalFunction.addjoinresult, which every
					// instance shares, and is read back at once on the next statement.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg).getHead()));
					// state[0] is globals, the only entry apply put in the label 23 state.
					returningBack = BuildModuloResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				}
				
				case 22: 
				{
					// Resumes the modulo scan one cell past the element that matched, keeping iseg
					// so the prefix still starts at the beginning of the list.
					returningBack = MatchModuloSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				}
				
				case 21: 
				{
					// Here arg is cast straight to a Frame, being the frame produced by the
					// compound match.
					returningBack = MatchModuloTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case 20: 
				{
					// Passes the head's arguments and the frame from the operator and Func2 step
					// on to the S3 binder.
					returningBack = MatchModuloCompoundArgs((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case 19: 
				{
					// state[0] is the head to bind as Func2, and arg is a frame from the Or or
					// OrElse check.
					returningBack = BindModuloFunction((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case 18: 
				{
					// Deferred OrElse test, run on the head and the frame saved before the Or
					// test.
					returningBack = MatchModuloOrElse((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				
				case 17: 
				{
					// Same adjoin step as case 23, feeding the divide builder.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg).getHead()));
					returningBack = BuildDivideResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				}
				
				case 16: 
				{
					// Resumes the divide scan past the matched element.
					returningBack = MatchDivideSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				}
				
				case 15: 
				{
					// Divide S2 binding from the tail in state[0].
					returningBack = MatchDivideTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case 14: 
				{
					// Divide S3 binding from the arguments in state[0].
					returningBack = MatchDivideCompoundArgs((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case 13: 
				{
					// Divide Func2 binding for the head in state[0].
					returningBack = BindDivideFunction((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case 12: 
				{
					// Deferred OrElse test for a divide head.
					returningBack = MatchDivideOrElse((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				
				case 11: 
				{
					// Same adjoin step as case 23, feeding the multiply builder.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg).getHead()));
					returningBack = BuildMultiplyResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				}
				
				case 10: 
				{
					// Resumes the multiply scan past the matched element.
					returningBack = MatchMultiplySegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				}
				
				case 9: 
				{
					// Multiply S2 binding.
					returningBack = MatchMultiplyTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case 8: 
				{
					// Multiply S3 binding.
					returningBack = MatchMultiplyCompoundArgs((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case 7: 
				{
					// Multiply Func2 binding.
					returningBack = BindMultiplyFunction((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case 6: 
				{
					// Deferred OrElse test for a multiply head.
					returningBack = MatchMultiplyOrElse((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				
				case 5: 
				{
					// Same adjoin step as case 23, feeding the subtract builder.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg).getHead()));
					returningBack = BuildSubtractResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				}
				
				case 4: 
				{
					// Resumes the subtract scan past the matched element.
					returningBack = MatchSubtractSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				}
				
				case 3: 
				{
					// Subtract S2 binding.
					returningBack = MatchSubtractTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case 2: 
				{
					// Subtract S3 binding.
					returningBack = MatchSubtractCompoundArgs((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case 1: 
				{
					// Subtract Func2 binding.
					returningBack = BindSubtractFunction((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				
				case 0: 
				{
					// Deferred OrElse test for a subtract head.
					returningBack = MatchSubtractOrElse((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				
			}
			return returningBack;
		}
		/// <summary>
		/// Selects the variant in apply: 3 modulo, 2 divide, 1 multiply, 0 subtract.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored; only env, through the base, and the id are kept.
		/// </summary>
		public OrOperandParenthesisRule(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
				this.closureid = cid;
		}
		
		
		/// <summary>
		/// Runs the matcher chosen by closureid over args. exp acts as a mode: when it is
		/// Symbols.CallXOperator every match is rewritten lazily, and otherwise only the first
		/// frame is built. If nothing matches, CallXOperator mode gives theEmptyStream, a
		/// SymbolAtom exp is returned unchanged, and any other exp raises
		/// OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable  exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnExp = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable testexp = null;
			switch (this.closureid)
			{
				
				case 3: 
				{
					testexp = this.MatchModulo(args, env, globals);
					if (testexp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Outside CallXOperator mode, only the head of the match stream is
						// adjoined and built, so deferred alternatives are never forced.
						if (exp != Symbols.CallXOperator)
						{
							returnExp = BuildModuloResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) testexp).getHead())), globals);
						}
						else
						{
							// In CallXOperator mode, each frame goes through label 23 and yields
							// one rewritten call.
							returnExp = testexp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,23,new object[]{globals}));
						}
					}
					break;
				}
				
				case 2: 
				{
					// Divide variant, taken when closureid is 2.
					testexp = this.MatchDivide(args, env, globals);
					if (testexp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != Symbols.CallXOperator)
						{
							returnExp = BuildDivideResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) testexp).getHead())), globals);
						}
						else
						{
							// Label 17 builds one divide result per frame.
							returnExp = testexp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,17,new object[]{globals}));
						}
					}
					break;
				}
				
				case 1: 
				{
					// Multiply variant, taken when closureid is 1.
					testexp = this.MatchMultiply(args, env, globals);
					if (testexp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != Symbols.CallXOperator)
						{
							returnExp = BuildMultiplyResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) testexp).getHead())), globals);
						}
						else
						{
							// Label 11 builds one multiply result per frame.
							returnExp = testexp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,11,new object[]{globals}));
						}
					}
					break;
				}
				
				case 0: 
				{
					// Subtract variant, taken when closureid is 0.
					testexp = this.MatchSubtract(args, env, globals);
					if (testexp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != Symbols.CallXOperator)
						{
							returnExp = BuildSubtractResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) testexp).getHead())), globals);
						}
						else
						{
							// Label 5 builds one subtract result per frame.
							returnExp = testexp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,5,new object[]{globals}));
						}
					}
					break;
				}
				
			}
			// Shared fallback for whichever variant ran and found no match.
			if (testexp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == Symbols.CallXOperator)
				{
					returnExp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Outside CallXOperator mode, only a SymbolAtom is passed back unchanged; any
					// other unmatched exp is rejected.
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						returnExp = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return returnExp;
		}
		
		
		/// <summary>
		/// Copies the closure onto another env, keeping closureid so the copy runs the same
		/// variant; globals is passed as null because the constructor does not read it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new OrOperandParenthesisRule(closureid, env, null);
		}
		}
}
#pragma warning restore 109
