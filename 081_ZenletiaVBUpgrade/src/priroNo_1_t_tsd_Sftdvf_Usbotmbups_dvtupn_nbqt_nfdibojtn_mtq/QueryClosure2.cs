/*
 * Implements a closure whose closureid picks one of four match-then-evaluate pairs. apply matches
 * the argument list against a fixed shape and collects the matched pieces as bindings in a fresh
 * frame. It adjoins that frame to the captured environment, then applies a function looked up in
 * that environment to the bound values. For ids 0 and 3, when exp is CallXOperator, the parse
 * result is instead flatmapped through a GenericInternalFunction that calls back into call with
 * label 0 or 1 and the globals in its state array. A failed match yields the empty stream, which
 * apply turns into an empty stream, the symbol itself, or an OutOfTheLanguageException.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvtupn_nbqt_nfdibojtn_mtq
{
	[System.Serializable]
	public class QueryClosure2: ClosureAtom
	{
		/// <summary>
		/// Selects the shape apply matches: 0 source clause, 1 single binding, 2 conditional
		/// clause, 3 from clause; any other value leaves both maybe and the result null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; call and apply receive globals on each invocation
		/// instead.
		/// </summary>
		public QueryClosure2(int cid, Environment env, Globals globals):
			base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Callback target for the flatmap built in apply. Label 0 reruns the source query and
		/// label 1 the product query, each on the environment extended by the frame at arg's head.
		/// state[0] holds the Globals captured when the callback was built, and an unknown label
		/// returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable returnValue = null;
			{
				switch(label)
				{
					case 1:
						// The extended environment is written to the static
						// InternalFunction.addjoinresult, shared by every user of that field,
						// before it is evaluated.
						InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
						returnValue = EvaluateProductQuery(InternalFunction.addjoinresult, (Globals)state[0]);
						break;
					case 0:
						InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
						returnValue = EvaluateSourceQuery(InternalFunction.addjoinresult, (Globals)state[0]);
						break;
				}
			}
			return returnValue;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable returnValue = null;
			Flowable maybe = null;
			if((closureid == 3))
			{
				maybe = ParseFromClause(args, env, globals);
				// Parsers signal no match by returning the KStream.theEmptyStream instance itself,
				// so a reference comparison is the test.
				if((maybe != KStream.theEmptyStream))
				{
					if((exp != CustomMappingSymbols.CallXOperator))
					{
						returnValue = EvaluateProductQuery(env.adjoin((Frame)maybe.getHead()), globals);
					}
					else
					{
						// Rather than evaluating once, each element of the parsed stream is routed
						// through call with label 1 and the results are flattened into one stream.
						returnValue = maybe.flatmap((InternalFunction)new GenericInternalFunction(this, 1, new object[]{globals}));
					}
				}
			}
			else
			{
				if((closureid == 2))
				{
					maybe = ParseConditionalClause(args, env, globals);
					if((maybe != KStream.theEmptyStream))
					{
						returnValue = EvaluateFilterClause(env.adjoin((Frame)maybe.getHead()), globals);
					}
				}
				else
				{
					if((closureid == 1))
					{
						maybe = ParseSingleBinding(args, env, globals);
						if((maybe != KStream.theEmptyStream))
						{
							returnValue = EvaluateSingleSource(env.adjoin((Frame)maybe.getHead()), globals);
						}
					}
					else
					{
						if((closureid == 0))
						{
							maybe = ParseSingleSourceClause(args, env, globals);
							if((maybe != KStream.theEmptyStream))
							{
								if((exp != CustomMappingSymbols.CallXOperator))
								{
									returnValue = EvaluateSourceQuery(env.adjoin((Frame)maybe.getHead()), globals);
								}
								else
								{
									returnValue = maybe.flatmap((InternalFunction)new GenericInternalFunction(this, 0, new object[]{globals}));
								}
							}
						}
					}
				}
			}
			// This check runs after every branch, so each closureid handles a failed match the
			// same way: for example, a symbol exp is returned unchanged while a compound exp
			// raises.
			if((maybe == KStream.theEmptyStream))
			{
				if((exp == CustomMappingSymbols.CallXOperator))
				{
					returnValue = KStream.theEmptyStream;
				}
				else
				{
					if((exp is SymbolAtom))
					{
						returnValue = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return returnValue;
		}
		/// <summary>
		/// Passing null for globals is harmless because the constructor ignores it; only closureid
		/// and the new environment carry over.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new QueryClosure2(closureid, env, null);
		}
		public Flowable EvaluateSourceQuery(Environment env, Globals globals)
		{
			// Applies the function bound to AmpType to the X value, consed onto nil as the
			// argument list.
			return env.lookupVariable(CustomMappingSymbols.AmpType).apply(env.lookupVariable(CustomMappingSymbols.X).crossCons((Flowable)Compound.nil), null, globals);
		}
		public Flowable ParseSourceArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts only a one-element list, since nil or a longer list fails. For example, (v)
			// binds X to v, while (v w) returns the empty stream.
			if(!(exp == Compound.nil || (exp.cdr != Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(CustomMappingSymbols.X, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ParseSourceFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The assignment replaces exp with the checked form. A null result means exp is not a
			// ConstructorKeyword form; otherwise its cdr is the argument list.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, CustomMappingSymbols.ConstructorKeyword)) != null)
			{
				return ParseSourceArgument(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ParseSingleSourceClause(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(!(exp == Compound.nil || (exp.cdr != Compound.nil)))
			{
				return ParseSourceFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateSingleSource(Environment env, Globals globals)
		{
			return env.lookupVariable(CustomMappingSymbols.IdKeyword).apply(env.lookupVariable(CustomMappingSymbols.FullName).crossCons((Flowable)Compound.nil), null, globals);
		}
		public Flowable ParseSingleBinding(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Only the second of the three elements is bound, and the later cdr steps move past
			// the third without using it.
			if((exp.Length() == 3))
			{
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(CustomMappingSymbols.FullName, (Flowable)exp.car));
				exp = exp.cdr;
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable EvaluateFilterClause(Environment env, Globals globals)
		{
			return env.lookupVariable(CustomMappingSymbols.IdKeyword).apply(env.lookupVariable(CustomMappingSymbols.FullName).crossCons((Flowable)Compound.nil), null, globals);
		}
		public Flowable ParseConditionalClause(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if((exp.Length() == 3))
			{
				// The first element must equal Globals.TRUE. FullName and OldFunctor are both
				// bound, but EvaluateFilterClause reads only FullName.
				if(!exp.car.equalp((Sexp)Globals.TRUE))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(CustomMappingSymbols.FullName, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(CustomMappingSymbols.OldFunctor, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateProductQuery(Environment env, Globals globals)
		{
			// Computes ArrowResult applied to ASymbol and IdKeyword applied to Name, then passes
			// both, in that order, as a two-element list to the DotKeyword function.
			return env.lookupVariable(CustomMappingSymbols.DotKeyword).apply(env.lookupVariable(CustomMappingSymbols.ArrowResult).apply(env.lookupVariable(CustomMappingSymbols.ASymbol).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(CustomMappingSymbols.IdKeyword).apply(env.lookupVariable(CustomMappingSymbols.Name).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
		}
		public Flowable ParseFromClause(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Requires a non-nil list whose first element equals Globals.FALSE; the full accepted
			// shape is (FALSE name (AmpDot a b)).
			if(!(exp == Compound.nil || (!exp.car.equalp((Sexp)Globals.FALSE))))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if((exp != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(CustomMappingSymbols.Name, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// After name, exactly one element must remain, and it must be the nested AmpDot form.
			if(!(exp == Compound.nil || (exp.cdr != Compound.nil)))
			{
				return ParseNestedClause(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ParseNestedClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, CustomMappingSymbols.AmpDot)) != null)
			{
				return BindPairArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required, bound to ASymbol and BSymbol;
			// EvaluateProductQuery never reads BSymbol.
			if((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(CustomMappingSymbols.ASymbol, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(CustomMappingSymbols.BSymbol, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
