/*
 * Rewrites one expression form into a target-language expression by matching its shape. apply
 * binds the call arguments to the expression variable, then EvaluateDeleteRule tries two shapes in
 * order. The first is a two-argument Dot form, rebuilt as Dot(ToResult(X), Id(PropertyName)). The
 * second is an AndAssign whose operands are such a Dot form plus exactly one value Z, rebuilt as
 * Assign of that member access to a converted Z. Each matcher returns a frame of bindings or the
 * shared empty stream, and a matched frame is adjoined to the environment so lookups of X, Y and Z
 * see it.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps
{
	[Serializable]
	public class SSDataWidgets_B_SSDBGrid_AllowDelete : ClosureAtom
	{
		public SSDataWidgets_B_SSDBGrid_AllowDelete(Environment env) : base(env)
		{

		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment extended_env = null;
			// mmpat binds the incoming argument list to the expression symbol in an environment
			// extended from the closure's own, which EvaluateDeleteRule then reads.
			extended_env = MUtils.mmpat(SymbolCatalog.ExpressionSymbol, args, env);
			return EvaluateDeleteRule(extended_env, globals);
		}

		public Flowable EvaluateDeleteRule(Environment env, Globals globals)
		{
			Sexp expr698 = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();
			Flowable fexpr698 = null;
			Frame cframe = PairFrame.nil;
			// Failure is signalled by the single empty-stream object, so the result is tested by
			// reference; on success its head is the frame of bindings.
			if ((object)((fexpr698 = ParseFirstClause( expr698, cframe, env, globals))) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin((PairFrame) fexpr698.getHead());
				Flowable fexpr697 = env.lookupVariable(SymbolCatalog.DotKeyword);
				Flowable fexpr696 = env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil), null, globals);
				Flowable fexpr695 = env.lookupVariable(SymbolCatalog.IdKeyword);
				// The argument list holding the property name is built once, stored in the shared
				// UpgradeMappings field and reused on every later call.
				Flowable fexpr694 = fexpr695.apply((UpgradeMappings.PropertyNameArgs!=null) ?  UpgradeMappings.PropertyNameArgs : (UpgradeMappings.PropertyNameArgs=new Compound(UpgradeMappings.PropertyName, Compound.nil)) , null, globals).crossCons(Compound.nil);
				return fexpr697.apply( fexpr696.crossCons( fexpr694 ), null, globals);
			}
			else if ((object)((fexpr698 = ParseClauseList( expr698, cframe, env, globals))) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin((PairFrame) fexpr698.getHead());
				return RunDeleteSequence( env, globals);
			}
			else
			{
				// Neither shape matched, so the rule yields the empty list instead of throwing.
				fexpr698 = PairFrame.nil;
				return Compound.nil;
			}
		}

		/// <summary>
		/// Needs X and Z already bound by the AndAssign match, since it reads both from the
		/// environment.
		/// </summary>
		public Flowable RunDeleteSequence(Environment env, Globals globals)
		{
			((env.defineVariable(SymbolCatalog.ValueSymbol, ResolveDeleteTarget( env, globals)))).forceAllSolutions();
			Flowable fexpr699 = env.lookupVariable(SymbolCatalog.AssignKeyword);
			Flowable fexpr692 = env.lookupVariable(SymbolCatalog.DotKeyword);
			Flowable fexpr689 = env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil), null, globals);
			Flowable fexpr688 = env.lookupVariable(SymbolCatalog.IdKeyword);
			Flowable fexpr687 = fexpr692.apply(fexpr689.crossCons( fexpr688.apply((UpgradeMappings.PropertyNameArgs!=null) ?  UpgradeMappings.PropertyNameArgs : (UpgradeMappings.PropertyNameArgs=new Compound(UpgradeMappings.PropertyName, Compound.nil)) , null, globals).crossCons(Compound.nil) ), null, globals);
			return fexpr699.apply( fexpr687.crossCons( env.lookupVariable(SymbolCatalog.ValueSymbol).crossCons(Compound.nil) ), null, globals);
		}

		/// <summary>
		/// Converts the right-hand value Z: the true and false constants become the shared true and
		/// false literals, and any other value passes through ToResult.
		/// </summary>
		public Flowable ResolveDeleteTarget(Environment env, Globals globals)
		{
			Sexp expr8 = (env.lookupVariable(SymbolCatalog.ZSymbol)).getHead();
			Flowable fexpr7 = null;
			Frame cframe = PairFrame.nil;
			if ((object)((fexpr7 = RequireTrueValue( expr8, PairFrame.nil, env, globals))) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin((PairFrame) fexpr7.getHead());
				Flowable fexpr5 = env.lookupVariable(SymbolCatalog.IdKeyword);
				return fexpr5.apply((UpgradeMappings.TrueLiteralArgs!=null) ?  UpgradeMappings.TrueLiteralArgs : (UpgradeMappings.TrueLiteralArgs=new Compound(UpgradeMappings.TrueLiteral, Compound.nil)) , null, globals);
			}
			else if ((object)((fexpr7 = RequireFalseValue( expr8, PairFrame.nil, env, globals))) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin((PairFrame) fexpr7.getHead());
				Flowable fexpr4 = env.lookupVariable(SymbolCatalog.IdKeyword);
				return fexpr4.apply((UpgradeMappings.FalseLiteralArgs!=null) ?  UpgradeMappings.FalseLiteralArgs : (UpgradeMappings.FalseLiteralArgs=new Compound(UpgradeMappings.FalseLiteral, Compound.nil)) , null, globals);
			}
			else if ((object)((fexpr7 = BindResultFlag( expr8, PairFrame.nil, env, globals))) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin((PairFrame) fexpr7.getHead());
				return env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.ZSymbol).crossCons(Compound.nil), null, globals);
			}
			else 
			{
				// Raised with the shared error message when no branch produced a frame.
				throw new  OutOfTheLanguageException(UpgradeMappings.OutOfLanguageError);
			}
		}

		public Flowable BindResultFlag( Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Adds the binding to the given frame and returns that frame as a successful match.
			cframe = cframe.addBinding( new Binding(SymbolCatalog.OtherSymbol, expr));
			return cframe;
		}

		public Flowable RequireFalseValue( Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if(!expr.equalp(Globals.FALSE))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable RequireTrueValue( Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if(!expr.equalp(Globals.TRUE))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable ParseClauseList( Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression yields null unless the expression is headed by the
			// AndAssign functor; the functor is then skipped via cdr.
			if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AndAssignModifier))!= null)
			{
				return ParseClauseItems(( (Compound) exp).cdr, cframe, env, globals);
			} 
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches the operand list left to right: the first item must be a Dot clause, and the
		/// rest is checked once per frame that clause yields.
		/// </summary>
		public Flowable ParseClauseItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An AndAssign with no operands fails here.
			if((object)exp != (object)Compound.nil)
			{
				Flowable z8_fexpr9 = ParseOperandClause( exp.car, cframe, env, globals);
				SSDataWidgets_B_SSDBGrid_AllowDelete me = this;
				// The continuation carries the remaining list, environment and globals in that
				// order, because call casts state[0..2] back in that order under label 0.
				return z8_fexpr9.flatmap (new GenericInternalFunction(me, 0, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindSingleOperand( Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when exactly one operand follows the Dot clause; none or two or more
			// give the empty stream.
			if(((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil))
			{
				cframe = cframe.addBinding( new Binding(SymbolCatalog.ZSymbol, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable ParseOperandClause( Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotModifier))!= null)
			{
				return BindPairArguments(( (Compound) exp).cdr, cframe, env, globals);
			} 
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required: Dot(a) or Dot(a, b, c) fails, while Dot(a, b)
			// binds X=a and Y=b.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding( new Binding(SymbolCatalog.XSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding( new Binding(SymbolCatalog.YSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same shape test as ParseOperandClause, used for a bare Dot expression at top level.
		/// </summary>
		public Flowable ParseFirstClause( Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotModifier))!= null)
			{
				return BindPairValues(( (Compound) exp).cdr, cframe, env, globals);
			} 
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindPairValues(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding( new Binding(SymbolCatalog.XSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding( new Binding(SymbolCatalog.YSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Dispatches continuations created by flatmap; arg is the frame from the preceding match,
		/// and any label other than 0 returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable sol = null;
			switch(label)
			{
				case 0:
				{
					sol = BindSingleOperand((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
			}
			return sol;
			}
		}
	}
