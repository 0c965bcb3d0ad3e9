/*
 * Implements a closure whose integer id picks one of four rules for a single argument: a cast form
 * with two operands, a paren form with one operand, a reference form headed by one of nine
 * keywords, and a default that returns the argument unchanged. apply first runs the chosen Unify
 * method, which yields either the empty stream or a frame of pattern bindings. It then evaluates
 * the matching Body method in the closure environment extended with that frame. Several matching
 * steps return streams chained by flatmap and interleave through GenericInternalFunction and
 * GenericPromise objects that carry a label and captured state, and call dispatches on that label
 * to resume the step. When no rule matches, the result depends on the operator passed in as exp.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq {
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.utils;
	
	[System.Serializable()]
	public class RuleClosure: ClosureAtom
	{
		/// <summary>
		/// Selects the rule in apply: 0 default, 1 reference, 2 paren, 3 cast. getcopy carries it
		/// over, so a copy runs the same rule.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored, which is why getcopy can pass null for it.
		/// </summary>
		public RuleClosure(int cid, Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}
    
			/// <summary>
			/// When exp is the call-X operator, every matching frame is processed through flatmap
			/// and the result is a stream. Otherwise only the first frame (getHead) is used and the
			/// body's value is returned directly.
			/// </summary>
			public override Flowable apply(Compound args, Flowable exp, Globals globals)
			{
							Flowable flowresult = null;
			Flowable temp = null;
			
			switch (this.closureid)
			{
			case 3:
				temp = this.UnifyCast(args, this.env, globals);
				// An empty stream means the single argument did not fit the cast pattern; that
				// case is handled after the switch.
				if (!(temp == KStream.theEmptyStream))
				{
					if (!(exp == SymbolCatalog.SymbolCallXOperator))
					{
						flowresult = this.BodyCast(this.env.adjoin((Frame) temp.getHead()), globals);
					}
					else
					{
						// Label 12 resumes in call, which adjoins each frame and runs BodyCast
						// with the captured globals.
						return temp.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 12, new object[] { globals }));
					}
				}
				break;
			case 2:
				temp = this.UnifyParen(args, this.env, globals);
				if (!(temp == KStream.theEmptyStream))
				{
					if (!(exp == SymbolCatalog.SymbolCallXOperator))
					{
						flowresult = this.BodyParen(this.env.adjoin((Frame) temp.getHead()), globals);
					}
					else
					{
						// Label 11 resumes in call and runs BodyParen once per matching frame.
						return temp.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 11, new object[] { globals }));
					}
				}
				break;
			case 1:
				temp = this.UnifyReference(args, this.env, globals);
				if (!(temp == KStream.theEmptyStream))
				{
					if (!(exp == SymbolCatalog.SymbolCallXOperator))
					{
						flowresult = this.BodyReference(this.env.adjoin((Frame) temp.getHead()), globals);
					}
					else
					{
						// Label 10 resumes in call and runs BodyReference once per matching frame.
						return temp.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 10, new object[] { globals }));
					}
				}
				break;
			case 0:
				temp = this.UnifyDefault(args, this.env, globals);
				if (!(temp == KStream.theEmptyStream))
				{
					// Unlike the other rules, the default rule does not check for the call-X
					// operator and always evaluates once on the head frame.
					flowresult = this.BodyDefault(this.env.adjoin((Frame) temp.getHead()), globals);
				}
				break;
			}
			
			// Fallback when the rule did not match. Under the call-X operator, an empty stream
			// reports no solutions. Otherwise a symbol exp is returned as is, and any other exp
			// raises OutOfTheLanguageException.
			if (temp == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.SymbolCallXOperator)
				{
					flowresult = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						flowresult = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return flowresult;
		}
					/// <summary>
					/// Rebuilds the closure over a different environment with the same rule id.
					/// </summary>
					public override ClosureAtom getcopy(Environment env)
			{
				return new RuleClosure(this.closureid, env, null);
			}


		/// <summary>
		/// Requires args to be a list of exactly one element; nil and lists with a non-nil tail
		/// both give the empty stream. Matching starts from an empty PairFrame.
		/// </summary>
		public Flowable UnifyCast(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || !(exp.cdr  == Compound.nil)))
			{
				return this.MatchCast(exp.car, frame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchCast(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The result of the functor check replaces exp. A null means exp is not a form headed
			// by the cast keyword; otherwise its tail holds the operands.
			if (! ((exp  = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolCastKeyword)) == null))
			{
				return this.BindCastArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindCastArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Needs exactly two operands: for (cast a T) the frame gets Expr=a and Type=T, while
			// one or three operands fail. The frame is returned as the match result, and apply
			// takes getHead of it as the Frame.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolExpr, ((Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolType, ((Flowable) exp.car)));
				exp= exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Builds the list (stripped, Type) and applies the value bound to the cast keyword to it.
		/// Here stripped is the RemoveRefOrOutMark value applied to the one-element list (Expr).
		/// All lookups go through env, so the bindings from BindCastArgs must already be adjoined.
		/// </summary>
		public Flowable BodyCast(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SymbolCastKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolRemoveRefOrOutMark).apply(env.lookupVariable(SymbolCatalog.SymbolExpr).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolType).crossCons(Compound.nil)), null, globals);
		}
		public Flowable UnifyParen(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || !(exp.cdr  == Compound.nil)))
			{
				return this.MatchParen(exp.car, frame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchParen(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (! ((exp  = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolParenKeyword)) == null))
			{
				return this.BindParenArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Uses the same one-element test as UnifyParen, applied to the operands after the paren
		/// keyword: (paren x) binds Expr=x, while (paren) or (paren x y) fail.
		/// </summary>
		public Flowable BindParenArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !(exp.cdr  == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolExpr, ((Flowable) exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BodyParen(Environment env, Globals globals)
		{
			// Works like BodyCast but with a one-element list, so the paren keyword's value
			// receives only the stripped Expr.
			return env.lookupVariable(SymbolCatalog.SymbolParenKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolRemoveRefOrOutMark).apply(env.lookupVariable(SymbolCatalog.SymbolExpr).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
		}
		public Flowable UnifyReference(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || !(exp.cdr  == Compound.nil)))
			{
				return this.MatchReference(exp.car, frame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// After the compound matches, label 9 binds Ref to the whole original expression. Ref
		/// therefore covers the functor and all its operands, not only the tail.
		/// </summary>
		public Flowable MatchReference(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable matched = null;
			matched = this.MatchReferenceCompound(exp, cframe, env, globals);
			return matched.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 9, new object[] { exp, env, globals }));
		}
		public Flowable BindReference(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// exp is the expression captured before matching, not the functor or the tail.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolRef, ((Flowable) exp)));
			return cframe;
		}
		public Flowable MatchReferenceCompound(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The result of wfeCheckExpression replaces exp. A null gives the empty stream;
			// otherwise the result is used as a Compound.
			if (! ((exp = WfeHelper.wfeCheckExpression(exp)) == null))
			{
				return this.MatchReferenceHead((Compound) exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchReferenceHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty compound has no functor and cannot match. Otherwise the functor is tested
			// first, and for each frame that test yields, label 8 binds the tail.
			if (!(exp  == Compound.nil))
			{
				Flowable matched = this.MatchReferenceFunctor(exp.car, cframe, env, globals);
				return matched.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 8, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchReferenceRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindReferenceRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Rest is bound to a SegmentAtom over the whole tail, so any number of operands is
		/// accepted, including none; iseg is not read.
		/// </summary>
		public Flowable BindReferenceRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolRest, ((Flowable) new SegmentAtom(exp, Compound.nil))));
		}
		public Flowable MatchReferenceFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Runs nine keyword tests as a chain. IsAndId runs here; labels 7 down to 0 in call
			// then test AndDot, AndDotWith, AndValInArray, IdKeyword, DotKeyword, DotWithKeyword,
			// GenericIdKeyword and ValInArrayKeyword. Each later test is deferred in a
			// GenericPromise, and interleave merges the results from every test that matches.
			Frame savedFrame = cframe;
			Flowable matched = null;
			matched = this.IsAndId(exp, cframe, env, globals);
			return matched.interleave((Forzable) new GenericPromise((DelayedCallInterface) this, 7, new object[] { exp, savedFrame, env, globals }));
		}
		/// <summary>
		/// Each Is test accepts the symbol itself or a typed expression whose inner expression
		/// equals it. It returns cframe unchanged, so the functor is never bound.
		/// </summary>
		public Flowable IsValInArrayKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(SymbolCatalog.SymbolValInArrayKeyword) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.SymbolValInArrayKeyword)))
			{
				return KStream.theEmptyStream;
			}
			else return cframe;
		}
		public Flowable IsGenericIdKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(SymbolCatalog.SymbolGenericIdKeyword) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.SymbolGenericIdKeyword)))
			{
				return KStream.theEmptyStream;
			}
			else return cframe;
		}
		public Flowable IsDotWithKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(SymbolCatalog.SymbolDotWithKeyword) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.SymbolDotWithKeyword)))
			{
				return KStream.theEmptyStream;
			}
			else return cframe;
		}
		public Flowable IsDotKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(SymbolCatalog.SymbolDotKeyword) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.SymbolDotKeyword)))
			{
				return KStream.theEmptyStream;
			}
			else return cframe;
		}
		public Flowable IsIdKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(SymbolCatalog.SymbolIdKeyword) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.SymbolIdKeyword)))
			{
				return KStream.theEmptyStream;
			}
			else return cframe;
		}
		public Flowable IsAndValInArray(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(SymbolCatalog.SymbolAndValInArray) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.SymbolAndValInArray)))
			{
				return KStream.theEmptyStream;
			}
			else return cframe;
		}
		public Flowable IsAndDotWith(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(SymbolCatalog.SymbolAndDotWith) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.SymbolAndDotWith)))
			{
				return KStream.theEmptyStream;
			}
			else return cframe;
		}
		public Flowable IsAndDot(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(SymbolCatalog.SymbolAndDot) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.SymbolAndDot)))
			{
				return KStream.theEmptyStream;
			}
			else return cframe;
		}
		public Flowable IsAndId(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(SymbolCatalog.SymbolAndId) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.SymbolAndId)))
			{
				return KStream.theEmptyStream;
			}
			else return cframe;
		}
		/// <summary>
		/// The ref and out setters are each built for the Ref value, applied to (FALSE) and forced
		/// with forceAllSolutions so their effects happen before returning. Their results are
		/// discarded and Ref itself is returned.
		/// </summary>
		public Flowable BodyReference(Environment env, Globals globals)
		{
			Flowable setRef = MUtils.the_sexecuting(SymbolCatalog.SymbolSetIsRefParam, env.lookupVariable(SymbolCatalog.SymbolRef));
			// CompoundSlot18 is a shared static value created on first use and reused by both
			// calls.
			if (AtomLiterals.CompoundSlot18 == null) AtomLiterals.CompoundSlot18 = new Compound(Globals.FALSE, Compound.nil);
			setRef.apply(AtomLiterals.CompoundSlot18, null, globals).forceAllSolutions();
			Flowable setOut = MUtils.the_sexecuting(SymbolCatalog.SymbolSetIsOutParam, env.lookupVariable(SymbolCatalog.SymbolRef));
			if (AtomLiterals.CompoundSlot18 == null) AtomLiterals.CompoundSlot18 = new Compound(Globals.FALSE, Compound.nil);
			setOut.apply(AtomLiterals.CompoundSlot18, null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.SymbolRef);
		}
		/// <summary>
		/// Binds Expr to the single argument, and BodyDefault then returns it. The default rule is
		/// thus the identity on one argument and fails on zero or several.
		/// </summary>
		public Flowable UnifyDefault(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || !(exp.cdr  == Compound.nil)))
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.SymbolExpr, ((Flowable) exp.car)));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BodyDefault(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SymbolExpr);
		}
		/// <summary>
		/// Resumes deferred steps by label: 10 to 12 run the reference, paren and cast bodies for
		/// one frame, 9 and 8 finish reference matching, and 7 to 0 continue the keyword chain.
		/// state holds the values captured when the step was created, in the order they were
		/// stored.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable temp1 = null;
			
			switch (label)
			{
			case 12:
				// The adjoined environment is stored in the static InternalFunction.addjoinresult
				// before use, so every such call overwrites it.
				InternalFunction.addjoinresult = this.env.adjoin((Frame) arg.getHead());
				temp1 = this.BodyCast(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			case 11:
				InternalFunction.addjoinresult = this.env.adjoin((Frame) arg.getHead());
				temp1 = this.BodyParen(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			case 10:
				InternalFunction.addjoinresult = this.env.adjoin((Frame) arg.getHead());
				temp1 = this.BodyReference(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			case 9:
				// Here arg is the frame produced by the compound match, passed as the frame to
				// bind into.
				temp1 = this.BindReference((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 8:
				temp1 = this.MatchReferenceRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 7:
				temp1 = this.IsAndDot((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave((Forzable) new GenericPromise((DelayedCallInterface) this, 6, new object[] { state[0], state[1], state[2], state[3] }));
				break;
			case 6:
				temp1 = this.IsAndDotWith((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave((Forzable) new GenericPromise((DelayedCallInterface) this, 5, new object[] { state[0], state[1], state[2], state[3] }));
				break;
			case 5:
				temp1 = this.IsAndValInArray((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave((Forzable) new GenericPromise((DelayedCallInterface) this, 4, new object[] { state[0], state[1], state[2], state[3] }));
				break;
			case 4:
				temp1 = this.IsIdKeyword((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave((Forzable) new GenericPromise((DelayedCallInterface) this, 3, new object[] { state[0], state[1], state[2], state[3] }));
				break;
			case 3:
				temp1 = this.IsDotKeyword((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave((Forzable) new GenericPromise((DelayedCallInterface) this, 2, new object[] { state[0], state[1], state[2], state[3] }));
				break;
			case 2:
				temp1 = this.IsDotWithKeyword((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave((Forzable) new GenericPromise((DelayedCallInterface) this, 1, new object[] { state[0], state[1], state[2], state[3] }));
				break;
			case 1:
				temp1 = this.IsGenericIdKeyword((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave((Forzable) new GenericPromise((DelayedCallInterface) this, 0, new object[] { state[0], state[1], state[2], state[3] }));
				break;
			case 0:
				// Label 0 ends the chain with no further promise.
				temp1 = this.IsValInArrayKeyword((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				break;
			}
			return temp1;
		}
			}
}
