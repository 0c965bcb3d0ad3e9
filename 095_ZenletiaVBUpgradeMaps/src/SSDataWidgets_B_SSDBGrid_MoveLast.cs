/*
 * Recognises a CallModifier form whose first operand is a two-operand DotModifier form and whose
 * second operand is an empty ParamListModifier form, then builds a replacement expression. The
 * replacement is a Funcall over ToResult(X) and Id forms naming the queued and MoveLast row-error
 * symbols; without a match, Compound.nil is returned. apply stores the arguments in an
 * environment, and EvaluateLast runs the matcher from PairFrame.nil. Each matcher step yields
 * either a grown Frame or KStream.theEmptyStream. Later steps continue through flatmap with
 * GenericInternalFunction objects that call back into call() by label.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Maps
{
	using System;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	[Serializable()]
	public class SSDataWidgets_B_SSDBGrid_MoveLast : ClosureAtom
	{
		
		public SSDataWidgets_B_SSDBGrid_MoveLast(Environment env) : 
				base(env)
		{
		}
		
		/// <summary>
		/// MUtils.mmpat produces, from the closure's environment, the environment where
		/// EvaluateLast finds the call expression under ExpressionSymbol.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newenv = null;
			newenv = MUtils.mmpat(SymbolCatalog.ExpressionSymbol, args, this.env);
			return EvaluateLast(newenv, globals);
		}
		
		public Flowable EvaluateLast(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();
			Flowable cframe = null;
			Frame emptyframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The matcher signals failure with theEmptyStream; otherwise the head of the returned
			// stream is the frame holding X, Y and F.
			if (!((cframe = ParseLastCall(exp,  emptyframe, env, globals)) == KStream.theEmptyStream))
			{
				// The frame is adjoined before any lookup so that XSymbol resolves to the matched
				// operand.
				env = env.adjoin(((Frame) cframe.getHead()));
				Flowable theChain = env.lookupVariable(SymbolCatalog.FuncallKeyword);
				Flowable theQueue = env.lookupVariable(SymbolCatalog.DotKeyword);
				// ToResult receives a one-element list containing the value bound to X.
				Flowable theNop = env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil), null, globals);
				Flowable theRowError = env.lookupVariable(SymbolCatalog.IdKeyword);
				// Created once and then reused from UpgradeMappings; the MoveFirst mapping shares
				// this QueueRowErrorArgs cache.
				Compound tmp3 = ((UpgradeMappings.QueueRowErrorArgs != null))?UpgradeMappings.QueueRowErrorArgs:(UpgradeMappings.QueueRowErrorArgs = new Compound(UpgradeMappings.QueueRowErrorSymbol, Compound.nil));
				Flowable theFirstChain = theQueue.apply(theNop.crossCons(theRowError.apply(tmp3, null, globals).crossCons(Compound.nil)), null, globals);
				Flowable theLastRowError = env.lookupVariable(SymbolCatalog.IdKeyword);
				Compound tmp4 = ((UpgradeMappings.MoveLastRowErrorArgs != null))?UpgradeMappings.MoveLastRowErrorArgs:(UpgradeMappings.MoveLastRowErrorArgs = new Compound(UpgradeMappings.MoveLastRowErrorSymbol, Compound.nil));
				// Result shape: Funcall applied to (Dot(ToResult(X), Id(QueueRowErrorSymbol)),
				// Id(MoveLastRowErrorSymbol)).
				return theChain.apply(theFirstChain.crossCons(theLastRowError.apply(tmp4, null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				// An unmatched expression is returned as Compound.nil, not rewritten.
				return Compound.nil;
			}
		}
		/// <summary>
		/// Only a CallModifier form proceeds, with its operands; other expressions fail.
		/// </summary>
		public Flowable ParseLastCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallModifier)) != null)
			{
				return ProcessLastArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first operand must be the dotted form; label 1 then resumes on the operands after
		/// it. An empty operand list fails.
		/// </summary>
		public Flowable ProcessLastArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				return ParseLastBinding(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The next operand must be a ParamListModifier form, after which label 0 resumes on the
		/// rest; Call(Dot(a, b)) arrives here with nil and so fails.
		/// </summary>
		public Flowable ProcessLastOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				return ExpandLastOperands(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// F covers all operands after the parameter list, possibly none: Call(Dot(a, b),
		/// ParamList()) gives F an empty segment.
		/// </summary>
		public Flowable BindLastSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddLastSegmentBinding(exp, exp, cframe, env, globals);
		}
		public Flowable AddLastSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return (cframe = ((Frame) cframe.addBinding(new Binding(SymbolCatalog.FSymbol, new SegmentAtom(exp, Compound.nil)
			))));
		}
		
		public Flowable ExpandLastOperands(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListModifier)) != null)
			{
				return CheckLastTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The parameter list must have no operands; ParamList(z) fails.
		/// </summary>
		public Flowable CheckLastTail(Compound exp, Frame cframe, Environment env, Globals globals)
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
		
		public Flowable ParseLastBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotModifier)) != null)
			{
				return BindLastTwoOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Exactly two operands are required, bound in order to X and Y; Dot(a) has length 1 and
		/// fails.
		/// </summary>
		public Flowable BindLastTwoOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = ((Frame) cframe.addBinding(new Binding(SymbolCatalog.XSymbol, ((Flowable) exp.car))));
				exp = exp.cdr;
				cframe = ((Frame) cframe.addBinding(new Binding(SymbolCatalog.YSymbol, ((Flowable) exp.car))));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Continuation dispatch for flatmap: arg is the frame from the previous step, and state
		/// holds remaining operands, environment and globals in that order. Label 1 comes from
		/// ProcessLastArguments, label 0 from ProcessLastOperands.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 1:
				{
					result = ProcessLastOperands(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				}
				case 0:
				{
					result = BindLastSegment(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				}
			}
			// An unknown label returns null.
			return result;
		}
		
	}
}
