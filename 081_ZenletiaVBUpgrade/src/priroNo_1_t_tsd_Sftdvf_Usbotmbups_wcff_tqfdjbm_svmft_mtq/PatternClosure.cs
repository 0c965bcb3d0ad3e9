/*
 * Implements a pattern-matching closure whose behaviour is chosen by an integer id fixed at
 * construction. apply matches the argument list against one of four shapes and, on success,
 * evaluates a body in the closure environment extended with the bindings found. Each matcher
 * returns either the shared empty stream or frames of bindings built up from PairFrame.nil,
 * starting with VarName. When the call expression is the CallxOperator symbol, every matching
 * frame is fed through flatmap into call under a numeric label; otherwise only the first frame is
 * used. The nested matcher classes plug into MatchSchArgs to test one sub-expression each, and
 * SequenceMatcher chains its own labelled continuations the same way.
 */
using System;

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

using infoproject = ExtractedDesignInfoFeeder;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wcff_tqfdjbm_svmft_mtq
{
	/// <summary>
	/// Dispatch depends on closureid: values 0 to 3 select a matcher and body in apply, while
	/// call's labels 0 to 4 are the continuations those paths hand to flatmap.
	/// </summary>
	[Serializable]
	public class PatternClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the matcher/body pair in apply; only 0, 1, 2 and 3 are handled there, and
		/// getcopy carries the value over unchanged.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is not used; the environment goes to the base class, and apply and
		/// call read it back as env.
		/// </summary>
		public PatternClosure(int cid, Environment env, Globals globals)
			:
			base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Returns the body's value for the first matching frame, or a stream of body results over
		/// all frames when exp is CallxOperator; the no-match handling after the switch runs only
		/// when the matcher produced the empty stream.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable cframe = null;
			
			switch (closureid)
			{
				// Id 3 pairs MatchHead with ReturnTrue; its continuation uses label 4 because
				// call's label 3 is already taken by the MatchHead continuation.
				case 3:
					cframe = MatchHead(args, env, globals);
					if (cframe != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.CallxOperator)
						{
							// Only the first frame's bindings are adjoined here; further solutions
							// in cframe are dropped outside the CallxOperator case.
							result = ReturnTrue(env.adjoin((Frame) cframe.getHead()), globals);
						}
						else
						{
							result = cframe.flatmap(new GenericInternalFunction(this, 4, new object[] { globals }));
						}
					}
					break;
				
				case 2:
					cframe = MatchPair(args, env, globals);
					if (cframe != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.CallxOperator)
						{
							result = ReturnFalse(env.adjoin((Frame) cframe.getHead()), globals);
						}
						else
						{
							result = cframe.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
						}
					}
					break;
				
				case 1:
					cframe = MatchFunctorPattern(args, env, globals);
					if (cframe != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.CallxOperator)
						{
							result = DefineRewriteRules(env.adjoin((Frame) cframe.getHead()), globals);
						}
						else
						{
							result = cframe.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
						}
					}
					break;
				
				case 0:
					cframe = MatchSchemeArgs(args, env, globals);
					if (cframe != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.CallxOperator)
						{
							result = AlwaysMatch(env.adjoin((Frame) cframe.getHead()), globals);
						}
						else
						{
							result = cframe.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
						}
					}
					break;
			}
			
			// No match: under CallxOperator the caller gets zero solutions, a symbol expression is
			// returned as it is, and any other expression raises OutOfTheLanguageException.
			if (cframe == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallxOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			
			return result;
		}
		/// <summary>
		/// Rebinds the same closure id to another environment; passing null for globals has no
		/// effect because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new PatternClosure(closureid, env, null);
		}
		
		/// <summary>
		/// Needs at least two arguments: the first is bound to VarName, the second must match a
		/// ValueEqualityMatcher pattern, and the remaining arguments go, once per resulting frame,
		/// to MatchExpression through call label 3. Fewer than two arguments gives the empty
		/// stream.
		/// </summary>
		public Flowable MatchHead(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.VarName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (exp != Compound.nil)
			{
				// The second argument is matched by MatchSchArgs and the results are flattened
				// through SchMatcherInternalFunction with the Sch symbol; both steps use a
				// ValueEqualityMatcher over the same expression.
				Flowable matches = new MatchSchArgs().apply(new SchMatcherFuncList(new ValueEqualityMatcher(env), null), exp.car, frame, env, globals).flatmap(new SchMatcherInternalFunction(SymbolCatalog.Sch, new SchMatcherFuncList(new ValueEqualityMatcher(env), null), exp.car, env));
				return matches.flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchExpression(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchInterleaved(exp, cframe, env, globals);
		}
		/// <summary>
		/// Produces at most one frame. With exp = (a), the bound branch builds (TRUE) and yields a
		/// frame with InitialVariableExpresion = a and IsVariable = TRUE, while the other branch
		/// builds (FALSE a) and fails. With exp empty, only (FALSE) succeeds, binding IsVariable =
		/// FALSE. With two or more elements, both branches fail.
		/// </summary>
		public Flowable MatchInterleaved(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return MatchSingle(new Compound((Sexp) Globals.FALSE, exp), cframe, env, globals);
			}
			
			Flowable bound = BindSymbol(exp.car, cframe, env, globals);
			if (bound != KStream.theEmptyStream)
			{
				// The bound branch is interleaved with the unbound one so that results from both
				// alternatives are drawn in turn.
				return MatchSingle(new Compound((Sexp) Globals.TRUE, exp.cdr), (Frame) bound, env, globals).interleave((Forzable) MatchSingle(new Compound((Sexp) Globals.FALSE, exp), cframe, env, globals));
			}
			else
			{
				return MatchSingle(new Compound((Sexp) Globals.FALSE, exp), cframe, env, globals);
			}
		}
		/// <summary>
		/// Returns the extended frame itself as the single result.
		/// </summary>
		public Flowable BindSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.InitialVariableExpresion, exp));
			return cframe;
		}
		/// <summary>
		/// Accepts only a one-element list holding the flag, TRUE or FALSE from the caller, which
		/// becomes the IsVariable binding.
		/// </summary>
		public Flowable MatchSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			
			cframe = cframe.addBinding(new Binding(SymbolCatalog.IsVariable, exp.car));
			return cframe;
		}
		public Flowable ReturnTrue(Environment env, Globals globals)
		{
			return Globals.TRUE;
		}
		/// <summary>
		/// Same first-argument handling as MatchHead, but the second argument is bound to Code
		/// rather than matched, and the rest go straight to MatchPairInterleaved; fewer than two
		/// arguments fail.
		/// </summary>
		public Flowable MatchPair(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.VarName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (exp != Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.Code, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return MatchPairInterleaved(exp, frame, env, globals);
		}
		/// <summary>
		/// Mirrors MatchInterleaved: succeeds only when zero or one argument remains, setting
		/// IsVariable to FALSE or TRUE respectively.
		/// </summary>
		public Flowable MatchPairInterleaved(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return MatchSingleElement(new Compound((Sexp) Globals.FALSE, exp), cframe, env, globals);
			}
			
			Flowable bound = BindPatternPart(exp.car, cframe, env, globals);
			if (bound != KStream.theEmptyStream)
			{
				return MatchSingleElement(new Compound((Sexp) Globals.TRUE, exp.cdr), (Frame) bound, env, globals).interleave((Forzable) MatchSingleElement(new Compound((Sexp) Globals.FALSE, exp), cframe, env, globals));
			}
			else
			{
				return MatchSingleElement(new Compound((Sexp) Globals.FALSE, exp), cframe, env, globals);
			}
		}
		public Flowable BindPatternPart(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.InitialVariableExpresion, exp));
			return cframe;
		}
		public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			
			cframe = cframe.addBinding(new Binding(SymbolCatalog.IsVariable, exp.car));
			return cframe;
		}
		public Flowable ReturnFalse(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}
		/// <summary>
		/// Requires exactly two arguments: VarName gets the first, and the second must match
		/// ApplicationMatcher, which adds a Left binding. Any other count yields the empty stream.
		/// </summary>
		public Flowable MatchFunctorPattern(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.VarName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			
			return new MatchSchArgs().apply(new SchMatcherFuncList(new ApplicationMatcher(env), null), exp.car, frame, env, globals).flatmap(new SchMatcherInternalFunction(SymbolCatalog.Sch, new SchMatcherFuncList(new ApplicationMatcher(env), null), exp.car, env));
		}
		/// <summary>
		/// Runs in the environment extended by a frame from MatchFunctorPattern, so VarName and
		/// Left come from that frame, while Sch and the helper functions are looked up by name. It
		/// first defines CompleteName by applying the GetCompleteNameSafe function from the global
		/// symbol table to Left. It then defines IsModule by applying the IsModule function to
		/// GetLeftSide of CompleteName. forceAllSolutions evaluates both right away.
		/// </summary>
		public Flowable DefineRewriteRules(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.CompleteName, MUtils.the_sexecuting(SymbolCatalog.GetCompleteNameSafe, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.Left).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.IsModule, MUtils.the_sexecuting(SymbolCatalog.IsModule, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.GetLeftSide).apply(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			
			// IsModule must already be defined here, because the test below reads its head.
			Flowable result;
			// Module case: the result is VarUsedInCode applied to VarName and Caret(Sch,
			// AmpId(VarName)); the other branch uses AmpDot(Left, AmpId(default list)) in place of
			// AmpId(VarName).
			if (env.lookupVariable(SymbolCatalog.IsModule).getHead() != Globals.FALSE)
			{
				Flowable idApplied = env.lookupVariable(SymbolCatalog.AmpId).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(Compound.nil), null, globals);
				Flowable caretApplied = env.lookupVariable(SymbolCatalog.Caret).apply(env.lookupVariable(SymbolCatalog.Sch).crossCons(idApplied.crossCons(Compound.nil)), null, globals);
				result = env.lookupVariable(SymbolCatalog.VarUsedInCode).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(caretApplied.crossCons(Compound.nil)), null, globals);
			}
			else
			{
				// The default argument list holding VarNameChangedAtom is built on first use and
				// cached in the static KeywordAtoms.DefaultCompound, so later calls reuse the same
				// list.
				Compound defaultArgs = KeywordAtoms.DefaultCompound;
				if (defaultArgs == null)
				{
					defaultArgs = new Compound((Sexp) KeywordAtoms.VarNameChangedAtom, (Compound) Compound.nil);
					KeywordAtoms.DefaultCompound = defaultArgs;
				}
				
				Flowable idApplied = env.lookupVariable(SymbolCatalog.AmpId).apply(defaultArgs, null, globals);
				Flowable dotApplied = env.lookupVariable(SymbolCatalog.AmpDot).apply(env.lookupVariable(SymbolCatalog.Left).crossCons(idApplied.crossCons(Compound.nil)), null, globals);
				Flowable caretApplied = env.lookupVariable(SymbolCatalog.Caret).apply(env.lookupVariable(SymbolCatalog.Sch).crossCons(dotApplied.crossCons(Compound.nil)), null, globals);
				result = env.lookupVariable(SymbolCatalog.VarUsedInCode).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(caretApplied.crossCons(Compound.nil)), null, globals);
			}
			
			return result;
		}
		/// <summary>
		/// Same argument-count rule as MatchFunctorPattern, but the second argument is tested with
		/// SequenceMatcher.
		/// </summary>
		public Flowable MatchSchemeArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.VarName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			
			return new MatchSchArgs().apply(new SchMatcherFuncList(new SequenceMatcher(env), null), exp.car, frame, env, globals).flatmap(new SchMatcherInternalFunction(SymbolCatalog.Sch, new SchMatcherFuncList(new SequenceMatcher(env), null), exp.car, env));
		}
		public Flowable AlwaysMatch(Environment env, Globals globals)
		{
			return Globals.TRUE;
		}
		/// <summary>
		/// Continuations for flatmap. Label 3 receives each frame from MatchHead's pattern match,
		/// with the remaining arguments, environment and globals carried in state. The other labels
		/// adjoin the first frame of arg to env and run the body chosen in apply, with globals in
		/// state[0].
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			
			switch (label)
			{
				case 4:
					// The adjoined environment is stored in the static
					// InternalFunction.addjoinresult, shared by every instance, before it is
					// passed to the body.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = ReturnTrue(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 3:
					result = MatchExpression((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 2:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = ReturnFalse(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 1:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = DefineRewriteRules(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 0:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = AlwaysMatch(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
			}
			
			return result;
		}
		
		/// <summary>
		/// Matches an AmpDot form with exactly two operands: the first is bound to Left, and the
		/// second must be an AmpId form whose single operand equals the value bound to VarName. For
		/// example, with VarName bound to f, AmpDot of x and AmpId of f succeeds with Left = x,
		/// while AmpId of g fails.
		/// </summary>
		[Serializable]
		public class ApplicationMatcher : SchMatcherFunc
		{
			Environment env = null;
			
			public ApplicationMatcher(Environment e)
			{
				env = e;
			}
			public Flowable MatchFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				Sexp nexp = null;
				nexp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId);
				if (nexp != null)
				{
					exp = nexp;
					return MatchFunctorTail(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchFunctorTail(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// Succeeds only for a single operand equal, by equalp, to the first VarName value
				// in cframe; the frame is returned unchanged.
				if (exp == Compound.nil || exp.cdr != Compound.nil || !cframe.getBinding(SymbolCatalog.VarName).firstValue().equalp(exp.car))
				{
					return KStream.theEmptyStream;
				}
				else
				{
					return cframe;
				}
			}
			public Flowable MatchApplication(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				Sexp nexp = null;
				nexp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDot);
				if (nexp != null)
				{
					exp = nexp;
					return MatchApplicationArgs(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchApplicationArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil)
				{
					cframe = cframe.addBinding(new Binding(SymbolCatalog.Left, exp.car));
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				
				if (exp == Compound.nil || exp.cdr != Compound.nil)
				{
					return KStream.theEmptyStream;
				}
				else
				{
					return MatchFunctorCall(exp.car, cframe, env, globals);
				}
			}
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchApplication(exp, cframe, env, globals);
			}
		}
		
		/// <summary>
		/// Matches a well-formed two-element list whose head is PercentId, either bare or as the
		/// expression of a typed expression, and whose second element equals the VarName value; no
		/// bindings are added.
		/// </summary>
		[Serializable]
		public class ValueEqualityMatcher : SchMatcherFunc
		{
			Environment env = null;
			
			public ValueEqualityMatcher(Environment e)
			{
				env = e;
			}
			public Flowable MatchWellFormed(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				Sexp nexp = null;
				nexp = WfeHelper.wfeCheckExpression(exp);
				if (nexp != null)
				{
					exp = nexp;
					return MatchEqualityPair((Compound) exp, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchEqualityPair(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// The Length() == 2 check rules out both shorter lists and extra trailing elements
				// before the head is tested.
				if (exp.Length() == 2)
				{
					if (!exp.car.equalp(SymbolCatalog.PercentId) && !(exp.car.typedExpressionp() && exp.car.getExpression().equalp(SymbolCatalog.PercentId)))
					{
						return KStream.theEmptyStream;
					}
					
					exp = exp.cdr;
					// Compares against the first value bound to VarName, which the outer matcher
					// set from the closure's first argument.
					if (!cframe.getBinding(SymbolCatalog.VarName).firstValue().equalp(exp.car))
					{
						return KStream.theEmptyStream;
					}
					
					exp = exp.cdr;
					
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchWellFormed(exp, cframe, env, globals);
			}
		}
		
		/// <summary>
		/// Matches a well-formed list of exactly two elements: the first must be AmpId or
		/// IdKeyword, bare or typed, and the second must equal the VarName value.
		/// </summary>
		[Serializable]
		public class SequenceMatcher : SchMatcherFunc
		{
			Environment env = null;
			
			public SequenceMatcher(Environment e)
			{
				env = e;
			}
			public Flowable MatchSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				Sexp nexp = null;
				nexp = WfeHelper.wfeCheckExpression(exp);
				if (nexp != null)
				{
					exp = nexp;
					return MatchSequenceHead((Compound) exp, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchSequenceHead(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil)
				{
					Flowable tv = MatchSequenceElement(exp.car, cframe, env, globals);
					// Each frame from the head test goes to call label 1 with the tail, so
					// MatchSequenceEnd checks that exactly one element remains.
					return tv.flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchSequenceEnd(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// The frame is returned unchanged; a tail of zero or several elements, or one that
				// differs from VarName, fails.
				if (exp == Compound.nil || exp.cdr != Compound.nil || !cframe.getBinding(SymbolCatalog.VarName).firstValue().equalp(exp.car))
				{
					return KStream.theEmptyStream;
				}
				else
				{
					return cframe;
				}
			}
			public Flowable MatchSequenceElement(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				Frame lastframe = cframe;
				Flowable result = null;
				
				result = MatchLiteralKeyword(exp, cframe, env, globals);
				// The IdKeyword test is deferred through a GenericPromise reached by call label 0;
				// lastframe keeps the frame given to this element so the deferred test starts from
				// it.
				return result.interleave(new GenericPromise(this, 0, new object[] { exp, lastframe, env, globals }));
			}
			public Flowable MatchLiteralKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if (!exp.equalp(SymbolCatalog.AmpId) && !(exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.AmpId)))
				{
					return KStream.theEmptyStream;
				}
				else return cframe;
			}
			public Flowable MatchEllipsisKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if (!exp.equalp(SymbolCatalog.IdKeyword) && !(exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.IdKeyword)))
				{
					return KStream.theEmptyStream;
				}
				else return cframe;
			}
			/// <summary>
			/// Label 1 continues MatchSequenceHead with the tail from state[0]; label 0 runs the
			/// deferred IdKeyword test with the expression and frame saved in state.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{
				Flowable result = null;
				
				switch (label)
				{
					case 1:
						result = MatchSequenceEnd((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
					
					case 0:
						result = MatchEllipsisKeyword((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						break;
				}
				
				return result;
			}
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchSequence(exp, cframe, env, globals);
			}
		}
	}
}
