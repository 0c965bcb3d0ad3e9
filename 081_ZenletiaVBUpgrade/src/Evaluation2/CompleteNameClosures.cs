/*
 * Implements a closure atom whose apply method picks one of four match-and-evaluate pairs by
 * closureid. Each Match method checks that the argument list holds exactly one element of the
 * expected shape. On success it returns a Frame of bindings; on a mismatch it returns the empty
 * stream. apply adjoins the frame's head to the closure environment, and the matching Evaluate
 * method reads those bindings back by symbol. Results that come as streams continue through call,
 * which GenericInternalFunction invokes with a numeric label and saved state.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Evaluation2 {
		
		#region Serialization
		[Serializable()]
		#endregion
		
		public class CompleteNameClosures: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
			#region MatchPrimitiveArgs
			public Flowable MatchPrimitiveArgs(Compound exp, Environment env, Globals globals) {
				Frame cframe = PairFrame.nil;
				// The test holds only when exp is non-nil and its cdr is nil, so exactly one
				// argument is accepted. With zero or two arguments, the empty stream signals no
				// match.
				if (!(((Object)exp) == ((Object)Compound.nil) || !(((Object)exp.cdr) == ((Object)Compound.nil))))
				{
					// The lone argument is bound as Primitive only if AMHelper.isType accepts it
					// as VbPrimitiveType; otherwise the match fails.
					if (AMHelper.isType(SymbolCatalog.VbPrimitiveType, exp.car, env, globals))
					{
						cframe = cframe.addBinding(new Binding(SymbolCatalog.Primitive, ((Sexp)exp.car)));
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			#endregion
			
			#region EvaluatePrimitive
			public Flowable EvaluatePrimitive(Environment env, Globals globals) {
				// Reads the Primitive binding from the adjoined frame and passes it to
				// MUtils.the_sexecuting with Lprint. The returned closure is applied to an empty
				// argument list.
				return MUtils.the_sexecuting(SymbolCatalog.Lprint, env.lookupVariable(SymbolCatalog.Primitive)).apply(((Compound)Compound.nil), ((Flowable)null), globals);
			}
			#endregion
			
			#region MatchAmpCallArgs
			public Flowable MatchAmpCallArgs(Compound exp, Environment env, Globals globals) {
				Frame cframe = PairFrame.nil;
				
				// Uses the same single-argument rule, and the lone argument must itself be an
				// AmpCall form.
				if (!(((Object)exp) == ((Object)Compound.nil) || !(((Object)exp.cdr) == ((Object)Compound.nil))))
				{
					return MatchAmpCall(exp.car, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			#endregion
			
			#region MatchAmpCall
			public Flowable MatchAmpCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
				
				// wfeFunctorCheckExpression yields null unless exp is headed by the AmpCall
				// functor. On success, exp is reassigned to the checked compound, whose cdr holds
				// the operands.
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)) != null)
				{
					return MatchAmpCallBody(((Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			#endregion
			
			#region MatchAmpCallBody
			public Flowable MatchAmpCallBody(Compound exp, Frame cframe, Environment env, Globals globals) {
				
				// The first operand is required and is bound as FunctionRef, so an AmpCall form
				// with no operands fails the match. Example: (AmpCall f a b) binds FunctionRef to
				// f and leaves (a b) for BindRest.
				if (!(((Object)exp) == ((Object)Compound.nil)))
				{
					cframe = cframe.addBinding(new Binding(SymbolCatalog.FunctionRef, exp.car));
					exp = exp.cdr;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return BindRest(exp, exp, cframe, env, globals);
			}
			#endregion
			
			#region BindRest
			public Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
				// Binds Rest to a segment from exp up to nil, covering every remaining operand,
				// and returns the extended frame.
				return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, ((Compound)Compound.nil))));
			}
			#endregion
			
			#region EvaluateCompleteName
			public Flowable EvaluateCompleteName(Environment env, Globals globals) {
				// Applies the GetCompleteName function found in env to the FunctionRef value,
				// consed onto nil as the argument list.
				return env.lookupVariable(SymbolCatalog.GetCompleteName).apply(env.lookupVariable(SymbolCatalog.FunctionRef).crossCons(((Flowable)Compound.nil)), ((Flowable)null), globals);
			}
			#endregion
			
			#region MatchOtherArgs
			public Flowable MatchOtherArgs(Compound exp, Environment env, Globals globals) {
				Frame cframe = PairFrame.nil;
				if (!(((Object)exp) == ((Object)Compound.nil) || !(((Object)exp.cdr) == ((Object)Compound.nil))))
				{
					// Binds any single argument as Other without checking its shape.
					cframe = cframe.addBinding(new Binding(SymbolCatalog.Other, ((Sexp)exp.car)));
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			#endregion
			
			#region EvaluateOther
			public Flowable EvaluateOther(Environment env, Globals globals) {
				// Always yields UnresolvedAtom, whatever value is bound to Other.
				return WellKnownAtoms.UnresolvedAtom;
			}
			#endregion
			
			#region MatchExpressionArgs
			public Flowable MatchExpressionArgs(Compound exp, Environment env, Globals globals) {
				Frame xframe = PairFrame.nil;
				if (!(((Object)exp) == ((Object)Compound.nil) || !(((Object)exp.cdr) == ((Object)Compound.nil))))
				{
					xframe = xframe.addBinding(new Binding(SymbolCatalog.Expression, ((Sexp)exp.car)));
					return xframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			#endregion
			
			#region EvaluateExpression
			public Flowable EvaluateExpression(Environment env, Globals globals) {
				return ResolveModuleName(env, globals);
			}
			#endregion
			
			#region ResolveModuleName
			public Flowable ResolveModuleName(Environment env, Globals globals) {
				// GetModule is applied to the bound Expression, and only the head of its result is
				// examined below.
				Sexp amatchexp = env.lookupVariable(SymbolCatalog.GetModule).apply(env.lookupVariable(SymbolCatalog.Expression).crossCons(((Flowable)Compound.nil)), ((Flowable)null), globals).getHead();
				Flowable matchresult = null;
				Frame null_frame = PairFrame.nil;
				// The first attempt binds the value as Result. FilterStringResult keeps the frame
				// only when StringP accepts the value, in which case that value is returned as is.
				if (!(((Object)(matchresult = FilterStringResult(BindResult(amatchexp, null_frame, env, globals), env, globals))) == ((Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
				{
					env = env.adjoin(((Frame)matchresult.getHead()));
					return env.lookupVariable(SymbolCatalog.Result);
				}
				else if (!(((Object)(matchresult = MatchToLocal(amatchexp, null_frame, env, globals))) == ((Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
				{
					// Reached when the value is a ToLocal form with no operands. The frame it
					// adjoins is empty, so CurrentModuleName must already be bound in the
					// environment.
					env = env.adjoin(((Frame)matchresult.getHead()));
					return env.lookupVariable(SymbolCatalog.CurrentModuleName);
				}
				else
				{
					matchresult = PairFrame.nil;
					// Any other GetModule result leaves the name unresolved.
					return WellKnownAtoms.UnresolvedAtom;
				}
			}
			#endregion
			
			#region MatchToLocal
			public Flowable MatchToLocal(Sexp exp, Frame cframe, Environment env, Globals globals) {
				
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ToLocal)) != null)
				{
					return MatchEmptyArgs(((Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			#endregion
			
			#region MatchEmptyArgs
			public Flowable MatchEmptyArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
				
				// Succeeds only for an empty operand list, returning cframe unchanged.
				if (((Object)exp) == ((Object)Compound.nil))
				{
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			#endregion
			
			#region FilterStringResult
			public Flowable FilterStringResult(Flowable matchresult, Environment env, Globals globals) {
				if (((Object)matchresult) == ((Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				Flowable result = null;
				// matchresult is the frame built by BindResult, so StringP sees the Result binding
				// once it is adjoined.
				result = IsStringResult(env.adjoin(((Frame)matchresult)), globals);
				if (((Object)result) == ((Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (result.isSingletonStream())
				{
					// A single answer other than Globals.FALSE passes the original frame through,
					// and FALSE rejects it.
					if (((Object)result) != ((Object)Globals.FALSE))
					{
						result = matchresult;
					}
					else
					{
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					// For a multi-valued answer, each value goes through call label 0. That label
					// keeps matchresult for each non-FALSE value and drops the FALSE ones.
					result = result.flatmap(new GenericInternalFunction(this, 0, new Object[] { matchresult }));
				}
				return result;
			}
			#endregion
			
			#region IsStringResult
			public Flowable IsStringResult(Environment env, Globals globals) {
				return env.lookupVariable(SymbolCatalog.StringP).apply(env.lookupVariable(SymbolCatalog.Result).crossCons(((Flowable)Compound.nil)), ((Flowable)null), globals);
			}
			#endregion
			
			#region BindResult
			public Flowable BindResult(Sexp exp, Frame cframe, Environment env, Globals globals) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Result, exp));
				return cframe;
			}
			#endregion
			
			public override Flowable call(int label, Object[] state, Sexp arg)  {
				Flowable retres = null;
				switch (label)
				{
					// Label 1 continues an AmpCall match made under CallXOperator. Each frame's
					// head is adjoined to the closure environment and stored in
					// InternalFunction.addjoinresult, and EvaluateCompleteName then runs with the
					// Globals saved in state[0].
					case 1:  {  InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
								retres = EvaluateCompleteName(InternalFunction.addjoinresult, ((Globals)state[0])); break;  }
					// Label 0 is the per-value filter for FilterStringResult, where state[0] holds
					// the frame to pass on.
					case 0:  {  if (!(((Object)arg) == ((Object)Globals.FALSE)))
								{
									retres = ((Flowable)state[0]);
								}
								else
								{
									return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
								}
 break;  }
				}
				return retres;
			}
			
			// Needed for exp-closure application
			public int closureid=0;
			/// <summary>
			/// Only the environment reaches the base class, and the globals argument is not stored.
			/// </summary>
			public CompleteNameClosures(int cid, Environment env, Globals globals): base(env) {
				closureid = cid;
			}
			public override Flowable apply(Compound args, Flowable exp, Globals globals) {
				Flowable retres = null;
				Flowable matchresult = null;
				switch(closureid) {
					// Closure 3 evaluates a single VB primitive argument.
					case 3:  {  matchresult = MatchPrimitiveArgs(args, env, globals);
								if (!(((Object)matchresult) == ((Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
								{
									retres = EvaluatePrimitive(env.adjoin(((Frame)matchresult.getHead())), globals);
								}
 break;  }
					case 2:  {  matchresult = MatchAmpCallArgs(args, env, globals);
								if (!(((Object)matchresult) == ((Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
								{
									// Without CallXOperator, the first frame is evaluated
									// directly. With it, evaluation is deferred over the whole
									// frame stream through call label 1.
									if (!(((Object)exp) == ((Object)SymbolCatalog.CallXOperator)))
									{
										retres = EvaluateCompleteName(env.adjoin(((Frame)matchresult.getHead())), globals);
									}
									else
									{
										retres = matchresult.flatmap(new GenericInternalFunction(this, 1, new Object[] { globals }));
									}
								}
 break;  }
					// Closure 1 accepts any single argument and marks it unresolved.
					case 1:  {  matchresult = MatchOtherArgs(args, env, globals);
								if (!(((Object)matchresult) == ((Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
								{
									retres = EvaluateOther(env.adjoin(((Frame)matchresult.getHead())), globals);
								}
 break;  }
					// Closure 0 resolves a module name for a single expression.
					case 0:  {  matchresult = MatchExpressionArgs(args, env, globals);
								if (!(((Object)matchresult) == ((Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
								{
									retres = EvaluateExpression(env.adjoin(((Frame)matchresult.getHead())), globals);
								}
 break;  }
				}
				// This handles a failed match. For a closureid outside 0 to 3, matchresult stays
				// null, this check fails and apply returns null.
				if (((Object)matchresult) == ((Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// After a failed match, CallXOperator yields no results. A symbol operator is
					// returned unevaluated, and any other operator raises
					// OutOfTheLanguageException.
					if (((Object)exp) == ((Object)SymbolCatalog.CallXOperator))
					{
						retres = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else if (exp is SymbolAtom)
					{
						retres = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
				return retres;
			}
			
			public override ClosureAtom getcopy(Environment env) {
				// A copy keeps closureid but takes the new environment. Null is passed for
				// globals, which the constructor does not use.
				return new CompleteNameClosures(closureid, env, null);
			}
		}
	}
