/*
 * Rewrites an operand list for one of four binary operators (chosen by closureid) so that any
 * operand that is a conditional-operator call is wrapped in a paren-operator call. apply runs a
 * segment pattern: a prefix S1, then one element whose head is ConditionalOperator (head bound as
 * Func2, arguments as S3), then a suffix S2. Matching is lazy: each candidate position yields a
 * stream of frames, and later positions are reached through a promise that call resumes by label.
 * A chosen frame is adjoined to the closure's environment, and the Build method for that operator
 * rebuilds the expression from the S1, Func2, S3 and S2 bindings.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq
{
	/// <summary>
	/// A closure atom whose behaviour is chosen by closureid: 3 is the BitAnd rule, 2 Xor, 1 BitXor
	/// and 0 BitOr. Each rule has its own Match, Prefix, Element, Suffix, Conditional and Build
	/// methods, which differ only in the operator symbol they rebuild and the continuation labels
	/// they use.
	/// </summary>
	[System.Serializable]
	public class ConditionalOperandPrecedenceClosure : ClosureAtom
	{
		
		/// <summary>
		/// Rule selector read by apply; getcopy carries it over so a copied closure keeps the same
		/// rule.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is not stored; only env reaches the base class, which is why
		/// getcopy can pass null here.
		/// </summary>
		public ConditionalOperandPrecedenceClosure(int cid, Environment env, Globals globals) : 
				base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Resumes deferred work created by flatmap and interleave. Labels come in groups of three
		/// per rule: BitOr 0–2, BitXor 3–5, Xor 6–8, BitAnd 9–11. In each group the lowest label
		/// binds the suffix, the middle one resumes the prefix scan, and the highest builds the
		/// result.
		/// </summary>
		public override Flowable call(int label, System.Object[] state, Sexp arg)
		{
			Flowable rv = null;
			switch (label)
			{
				
				case 11: 
					// arg is a match stream; its head frame is adjoined to the closure
					// environment, and the result is kept in the shared static
					// InternalFunction.addjoinresult before Build reads S1, S2, S3 and Func2 from
					// it.
					InternalFunction.addjoinresult = this.env.adjoin((Frame) arg.getHead());
					rv = BuildBitAnd(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				
				// Resumes the prefix scan one element past the position that already matched,
				// using the saved start of the list (state[1]) and the frame from before S1 was
				// bound (state[2]).
				case 10: 
					rv = MatchBitAndPrefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				
				// Here arg is the frame produced by a successful conditional-element match, and
				// state[0] is the list after that element, which becomes S2.
				case 9: 
					rv = MatchBitAndSuffix((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				
				// The Xor group (labels 8, 7, 6) follows the same three-step pattern as the BitAnd
				// cases above.
				case 8: 
					InternalFunction.addjoinresult = this.env.adjoin((Frame) arg.getHead());
					rv = BuildXor(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				
				case 7: 
					rv = MatchXorPrefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				
				case 6: 
					rv = MatchXorSuffix((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				
				case 5: 
					InternalFunction.addjoinresult = this.env.adjoin((Frame) arg.getHead());
					rv = BuildBitXor(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				
				case 4: 
					rv = MatchBitXorPrefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				
				case 3: 
					rv = MatchBitXorSuffix((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				
				case 2: 
					InternalFunction.addjoinresult = this.env.adjoin((Frame) arg.getHead());
					rv = BuildBitOr(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				
				case 1: 
					rv = MatchBitOrPrefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				
				case 0: 
					rv = MatchBitOrSuffix((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				}
			return rv;
		}
		
		/// <summary>
		/// Matches args against the rule's pattern and decides the result by how exp compares with
		/// CallXOperator. If any match exists and exp is not CallXOperator, only the first frame is
		/// used and one rebuilt expression is returned. If exp is CallXOperator, every frame in the
		/// stream is rebuilt through flatmap. With no match, the result falls through to the checks
		/// after the switch.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable rv = null;
			Flowable matches = null;
			bool condition = false;
			switch (this.closureid)
			{
				
				case 3: 
					matches = MatchBitAnd(args, this.env, globals);
					// Matching is tested by reference against the shared empty-stream instance, so
					// only that exact object counts as "no match".
					condition = matches != KStream.theEmptyStream;
					if (condition)
					{
						// In the single-result path only matches.getHead() is used, so later
						// alternative matches are never computed.
						condition = exp != Symbols.CallXOperator;
						if (condition)
						{
							rv = BuildBitAnd(this.env.adjoin((Frame) matches.getHead()), globals);
						}
						else
						{
							// The state array carries only globals; the environment comes from
							// this.env when call runs label 11.
							Globals g = globals;
							ConditionalOperandPrecedenceClosure rc = this;
							int label = 11;
							System.Object[] state = new System.Object[]{g};
							rv = matches.flatmap((InternalFunction) new GenericInternalFunction(rc, label, state));
						}
					}
					break;
				
				case 2: 
					matches = MatchXor(args, this.env, globals);
					condition = matches != KStream.theEmptyStream;
					if (condition)
					{
						condition = exp != Symbols.CallXOperator;
						if (condition)
						{
							rv = BuildXor(this.env.adjoin((Frame) matches.getHead()), globals);
						}
						else
						{
							Globals g2 = globals;
							ConditionalOperandPrecedenceClosure rc2 = this;
							int label2 = 8;
							System.Object[] state2 = new System.Object[]{g2};
							rv = matches.flatmap((InternalFunction) new GenericInternalFunction(rc2, label2, state2));
						}
					}
					break;
				
				case 1: 
					matches = MatchBitXor(args, this.env, globals);
					condition = matches != KStream.theEmptyStream;
					if (condition)
					{
						condition = exp != Symbols.CallXOperator;
						if (condition)
						{
							rv = BuildBitXor(this.env.adjoin((Frame) matches.getHead()), globals);
						}
						else
						{
							Globals g3 = globals;
							ConditionalOperandPrecedenceClosure rc3 = this;
							int label3 = 5;
							System.Object[] state3 = new System.Object[]{g3};
							rv = matches.flatmap((InternalFunction) new GenericInternalFunction(rc3, label3, state3));
						}
					}
					break;
				
				case 0: 
					matches = MatchBitOr(args, this.env, globals);
					condition = matches != KStream.theEmptyStream;
					if (condition)
					{
						condition = exp != Symbols.CallXOperator;
						if (condition)
						{
							rv = BuildBitOr(this.env.adjoin((Frame) matches.getHead()), globals);
						}
						else
						{
							Globals g4 = globals;
							ConditionalOperandPrecedenceClosure rc4 = this;
							int label4 = 2;
							System.Object[] state4 = new System.Object[]{g4};
							rv = matches.flatmap((InternalFunction) new GenericInternalFunction(rc4, label4, state4));
						}
					}
					break;
				}
			// Fallback when nothing matched: CallXOperator gets an empty stream, a bare symbol is
			// returned unchanged, and any other expression raises OutOfTheLanguageException.
			condition = matches == KStream.theEmptyStream;
			if (condition)
			{
				condition = exp == Symbols.CallXOperator;
				if (condition)
				{
					rv = KStream.theEmptyStream;
				}
				else
				{
					condition = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
					if (condition)
					{
						rv = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return rv;
		}
		
		/// <summary>
		/// Produces the same rule bound to a new environment; globals is null because the
		/// constructor never uses it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ConditionalOperandPrecedenceClosure(this.closureid, env, null);
		}
		
		/// <summary>
		/// Starts the BitAnd pattern match with an empty frame, with the prefix beginning at the
		/// head of the list.
		/// </summary>
		public Flowable MatchBitAnd(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return MatchBitAndPrefix(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Scans the list for the first element that matches as a conditional call. S1 is bound to
		/// the segment from iseg up to the current position. On the first match, its frames are
		/// interleaved with a promise (label 10) that continues the scan from the next element, so
		/// later split points are explored only on demand.
		/// </summary>
		public Flowable MatchBitAndPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Keeps the frame from before S1 is bound, so a resumed scan starts from it and binds
			// a new S1 instead of stacking a second binding.
			Frame ccframe = cframe;
			Flowable rv = null;
			// The segment starts empty (from iseg to exp); it is grown with setEnd as elements are
			// skipped.
			SegmentAtom ssa = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1, ssa));
			while (exp != Compound.nil)
			{
				// Example with args (a (C p q) b), where a is not a conditional call: the first
				// pass fails on a, exp moves to ((C p q) b) and S1 becomes (a); the second pass
				// matches and this method returns.
				bool condition = (rv = MatchBitAndElement(exp, cframe, env, globals)) != KStream.theEmptyStream;
				if (condition)
				{
					// Everything needed to resume the scan later: the matched position, the list
					// start, the pre-S1 frame, the environment and globals.
					System.Object[] state = new System.Object[]{exp, iseg, ccframe, env, globals};
					ConditionalOperandPrecedenceClosure rc = this;
					int label = 10;
					return rv.interleave(new GenericPromise(rc, label, state));
				}
				exp = exp.cdr;
				ssa.setEnd(exp);
			}
			// Reached only after the whole list is scanned with no match; exp is nil here, so
			// Element returns the empty stream.
			return MatchBitAndElement(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries the element at the head of exp as a conditional call; each frame that results is
		/// passed through label 9, which binds the remaining list as S2.
		/// </summary>
		public Flowable MatchBitAndElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable tmp = MatchBitAndConditional(exp.car, cframe, env, globals);
				Globals g = globals;
				ConditionalOperandPrecedenceClosure rc = this;
				int label = 9;
				// exp.cdr is saved because the suffix is everything after the matched element.
				System.Object[] state = new System.Object[]{exp.cdr, env, g};
				return tmp.flatmap((InternalFunction) new GenericInternalFunction(rc, label, state));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The suffix always takes the whole remaining list, so this step cannot fail and yields
		/// exactly one extended frame.
		/// </summary>
		public Flowable MatchBitAndSuffix(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindBitAndSuffix(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S2 to the segment from exp to the end of the list; iseg is not used.
		/// </summary>
		public Flowable BindBitAndSuffix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// wfeCheckExpression decides whether the element can be examined; a null result means no
		/// match, and any other result is treated as a Compound.
		/// </summary>
		public Flowable MatchBitAndConditional(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeCheckExpression(exp);
			if (exp != null)
			{
				return MatchBitAndConditionalCompound((Compound) exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only for a non-empty compound whose head is ConditionalOperator, either
		/// directly or as the expression inside a typed expression. It binds Func2 to that head and
		/// S3 to its arguments.
		/// </summary>
		public Flowable MatchBitAndConditionalCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool condition = exp != Compound.nil;
			if (condition)
			{
				// The typed-expression branch lets an annotated operator symbol match as well; the
				// head is bound as it stands, wrapper included, so Build reuses it unchanged.
				condition = exp.car.equalp(Symbols.ConditionalOperator) || exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.ConditionalOperator);
				if (!condition)
				{
					return KStream.theEmptyStream;
				}
				// Func2 gets the original head, not the unwrapped expression, so type information
				// is kept in the rebuilt call.
				cframe = cframe.addBinding(new Binding(Symbols.Func2, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindBitAndConditionalArgs(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// S3 is every argument of the conditional call, from exp to the end of its list.
		/// </summary>
		public Flowable BindBitAndConditionalArgs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Rebuilds the expression from the current environment: Func2 applied to S3 re-forms the
		/// conditional call, ParenOperator wraps it, the result is placed ahead of S2, S1 is
		/// appended in front, and BitAndOperator is applied to the whole list. For S1=(a), Func2=C,
		/// S3=(p q), S2=(b) the operand list becomes a, then the wrapped (C p q), then b.
		/// </summary>
		public Flowable BuildBitAnd(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.BitAndOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Same pattern as MatchBitAnd, but its promises and continuations use the Xor labels 7 and
		/// 6.
		/// </summary>
		public Flowable MatchXor(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return MatchXorPrefix(exp, exp, cframe, env, globals);
		}
		
		public Flowable MatchXorPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame ccframe = cframe;
			Flowable rv = null;
			SegmentAtom ssa = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1, ssa));
			while (exp != Compound.nil)
			{
				bool condition = (rv = MatchXorElement(exp, cframe, env, globals)) != KStream.theEmptyStream;
				if (condition)
				{
					System.Object[] state = new System.Object[]{exp, iseg, ccframe, env, globals};
					ConditionalOperandPrecedenceClosure rc = this;
					int label = 7;
					// Label 7 makes call resume this Xor prefix scan at the next element.
					return rv.interleave(new GenericPromise(rc, label, state));
				}
				exp = exp.cdr;
				ssa.setEnd(exp);
			}
			return MatchXorElement(exp, cframe, env, globals);
		}
		
		public Flowable MatchXorElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable tmp = MatchXorConditional(exp.car, cframe, env, globals);
				Globals g = globals;
				ConditionalOperandPrecedenceClosure rc = this;
				// Label 6 makes call bind the Xor suffix S2 from state[0].
				int label = 6;
				System.Object[] state = new System.Object[]{exp.cdr, env, g};
				return tmp.flatmap((InternalFunction) new GenericInternalFunction(rc, label, state));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchXorSuffix(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindXorSuffix(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindXorSuffix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchXorConditional(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeCheckExpression(exp);
			if (exp != null)
			{
				return MatchXorConditionalCompound((Compound) exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchXorConditionalCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool condition = exp != Compound.nil;
			if (condition)
			{
				condition = exp.car.equalp(Symbols.ConditionalOperator) || exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.ConditionalOperator);
				if (!condition)
				{
					return KStream.theEmptyStream;
				}
				cframe = cframe.addBinding(new Binding(Symbols.Func2, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindXorConditionalArgs(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindXorConditionalArgs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Same construction as BuildBitAnd, with XorOperator as the outer operator.
		/// </summary>
		public Flowable BuildXor(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.XorOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// BitXor rule (closureid 1): same pattern, with labels 4 for prefix resumption and 3 for
		/// the suffix.
		/// </summary>
		public Flowable MatchBitXor(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return MatchBitXorPrefix(exp, exp, cframe, env, globals);
		}
		
		public Flowable MatchBitXorPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame ccframe = cframe;
			Flowable rv = null;
			SegmentAtom ssa = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1, ssa));
			while (exp != Compound.nil)
			{
				bool condition = (rv = MatchBitXorElement(exp, cframe, env, globals)) != KStream.theEmptyStream;
				if (condition)
				{
					System.Object[] state = new System.Object[]{exp, iseg, ccframe, env, globals};
					ConditionalOperandPrecedenceClosure rc = this;
					int label = 4;
					// Label 4 resumes this BitXor scan past the current match.
					return rv.interleave(new GenericPromise(rc, label, state));
				}
				exp = exp.cdr;
				ssa.setEnd(exp);
			}
			return MatchBitXorElement(exp, cframe, env, globals);
		}
		
		public Flowable MatchBitXorElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable tmp = MatchBitXorConditional(exp.car, cframe, env, globals);
				Globals g = globals;
				ConditionalOperandPrecedenceClosure rc = this;
				int label = 3;
				System.Object[] state = new System.Object[]{exp.cdr, env, g};
				return tmp.flatmap((InternalFunction) new GenericInternalFunction(rc, label, state));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchBitXorSuffix(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindBitXorSuffix(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindBitXorSuffix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchBitXorConditional(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeCheckExpression(exp);
			if (exp != null)
			{
				return MatchBitXorConditionalCompound((Compound) exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchBitXorConditionalCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool condition = exp != Compound.nil;
			if (condition)
			{
				// Same head test as the other rules: a plain ConditionalOperator or a typed
				// expression wrapping it.
				condition = exp.car.equalp(Symbols.ConditionalOperator) || exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.ConditionalOperator);
				if (!condition)
				{
					return KStream.theEmptyStream;
				}
				cframe = cframe.addBinding(new Binding(Symbols.Func2, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindBitXorConditionalArgs(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindBitXorConditionalArgs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Same construction as BuildBitAnd, with BitXorOperator as the outer operator; call
		/// reaches it through label 5.
		/// </summary>
		public Flowable BuildBitXor(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.BitXorOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// BitOr rule (closureid 0): same pattern, with labels 1 for prefix resumption, 0 for the
		/// suffix and 2 for building.
		/// </summary>
		public Flowable MatchBitOr(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return MatchBitOrPrefix(exp, exp, cframe, env, globals);
		}
		
		public Flowable MatchBitOrPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame ccframe = cframe;
			Flowable rv = null;
			SegmentAtom ssa = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1, ssa));
			while (exp != Compound.nil)
			{
				bool condition = (rv = MatchBitOrElement(exp, cframe, env, globals)) != KStream.theEmptyStream;
				if (condition)
				{
					System.Object[] state = new System.Object[]{exp, iseg, ccframe, env, globals};
					ConditionalOperandPrecedenceClosure rc = this;
					int label = 1;
					// Label 1 resumes this BitOr scan from the next element.
					return rv.interleave(new GenericPromise(rc, label, state));
				}
				exp = exp.cdr;
				ssa.setEnd(exp);
			}
			return MatchBitOrElement(exp, cframe, env, globals);
		}
		
		public Flowable MatchBitOrElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable tmp = MatchBitOrConditional(exp.car, cframe, env, globals);
				Globals g = globals;
				ConditionalOperandPrecedenceClosure rc = this;
				int label = 0;
				System.Object[] state = new System.Object[]{exp.cdr, env, g};
				return tmp.flatmap((InternalFunction) new GenericInternalFunction(rc, label, state));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchBitOrSuffix(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindBitOrSuffix(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindBitOrSuffix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchBitOrConditional(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeCheckExpression(exp);
			if (exp != null)
			{
				return MatchBitOrConditionalCompound((Compound) exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchBitOrConditionalCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool condition = exp != Compound.nil;
			if (condition)
			{
				condition = exp.car.equalp(Symbols.ConditionalOperator) || exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.ConditionalOperator);
				if (!condition)
				{
					return KStream.theEmptyStream;
				}
				cframe = cframe.addBinding(new Binding(Symbols.Func2, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindBitOrConditionalArgs(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindBitOrConditionalArgs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Same construction as BuildBitAnd, with BitOrOperator as the outer operator.
		/// </summary>
		public Flowable BuildBitOr(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.BitOrOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
		}
	}
}
