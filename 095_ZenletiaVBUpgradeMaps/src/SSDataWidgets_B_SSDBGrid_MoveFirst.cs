/*
 * Matches a CallModifier form whose first operand is a DotModifier form with two operands and
 * whose second operand is an empty ParamListModifier form. On a match it returns a Funcall
 * expression built from ToResult(X) and two Id forms naming row-error symbols; otherwise it
 * returns Compound.nil. apply puts the arguments into an environment, and EvaluateFirst starts the
 * matcher from an empty frame. Each matcher step returns either an extended Frame or
 * KStream.theEmptyStream, and later steps resume through flatmap and call(). The state they pass
 * along is the remaining operands, the environment and the globals.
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
	public class SSDataWidgets_B_SSDBGrid_MoveFirst : ClosureAtom
	{
		
		public SSDataWidgets_B_SSDBGrid_MoveFirst(Environment env) : 
				base(env)
		{
		}
		
		/// <summary>
		/// MUtils.mmpat builds, from the closure's own environment, the environment in which
		/// EvaluateFirst finds the call expression under ExpressionSymbol.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newenv = null;
			newenv = MUtils.mmpat(SymbolCatalog.ExpressionSymbol, args, this.env);
			return EvaluateFirst(newenv, globals);
		}
		
		public Flowable EvaluateFirst(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();
			Flowable cframe = null;
			Frame emptyframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A failed match anywhere in the chain comes back as theEmptyStream; any other result
			// is taken as a stream whose head is the completed frame.
			if (!((cframe = ParseFirstCall(exp,  emptyframe, env, globals)) == KStream.theEmptyStream))
			{
				// Adjoining the frame makes X, Y and F visible to the lookups below, which read
				// keyword bindings from the same environment.
				env = env.adjoin(((Frame) cframe.getHead()));
				Flowable theChain = env.lookupVariable(SymbolCatalog.FuncallKeyword);
				Flowable theQueue = env.lookupVariable(SymbolCatalog.DotKeyword);
				// Applies the ToResult binding to a one-element list holding the value matched as
				// X.
				Flowable theNop = env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil), null, globals);
				Flowable theRowError = env.lookupVariable(SymbolCatalog.IdKeyword);
				// The one-element argument list is built on first use and cached in
				// UpgradeMappings, so later rewrites reuse it; the MoveLast mapping reads and
				// fills the same QueueRowErrorArgs field.
				Compound tmp1 = ((UpgradeMappings.QueueRowErrorArgs != null))?UpgradeMappings.QueueRowErrorArgs:(UpgradeMappings.QueueRowErrorArgs = new Compound(UpgradeMappings.QueueRowErrorSymbol, Compound.nil));
				Flowable theFirstChain = theQueue.apply(theNop.crossCons(theRowError.apply(tmp1, null, globals).crossCons(Compound.nil)), null, globals);
				Flowable theLastRowError = env.lookupVariable(SymbolCatalog.IdKeyword);
				Compound tmp2 = ((UpgradeMappings.MoveFirstRowErrorArgs != null))?UpgradeMappings.MoveFirstRowErrorArgs:(UpgradeMappings.MoveFirstRowErrorArgs = new Compound(UpgradeMappings.MoveFirstRowErrorSymbol, Compound.nil));
				// Result shape: Funcall applied to (Dot(ToResult(X), Id(QueueRowErrorSymbol)),
				// Id(MoveFirstRowErrorSymbol)).
				return theChain.apply(theFirstChain.crossCons(theLastRowError.apply(tmp2, null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				return Compound.nil;
			}
		}
		/// <summary>
		/// Accepts only a CallModifier form and passes its operand list on; anything else fails.
		/// </summary>
		public Flowable ParseFirstCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallModifier)) != null)
			{
				return ProcessFirstArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the first operand as the dotted form, then resumes with label 1 on the operands
		/// after it; a call with no operands fails.
		/// </summary>
		public Flowable ProcessFirstArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				return ParseFirstBinding(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires a next operand in ParamListModifier form, then resumes with label 0 on the
		/// rest; Call(Dot(a, b)) reaches here with nil and fails, so EvaluateFirst returns
		/// Compound.nil.
		/// </summary>
		public Flowable ProcessFirstOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				return ExpandFirstOperands(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds F to a segment over every operand after the parameter list, even when there are
		/// none: Call(Dot(a, b), ParamList(), c, d) gives F the segment c d.
		/// </summary>
		public Flowable BindFirstSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddFirstSegmentBinding(exp, exp, cframe, env, globals);
		}
		public Flowable AddFirstSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return (cframe = ((Frame) cframe.addBinding(new Binding(SymbolCatalog.FSymbol, new SegmentAtom(exp, Compound.nil)
			))));
		}
		
		public Flowable ExpandFirstOperands(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListModifier)) != null)
			{
				return CheckFirstTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Only an empty parameter list matches; ParamList(z) fails.
		/// </summary>
		public Flowable CheckFirstTail(Compound exp, Frame cframe, Environment env, Globals globals)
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
		
		public Flowable ParseFirstBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotModifier)) != null)
			{
				return BindFirstTwoOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only for exactly two operands, binding the first to X and the second to Y;
		/// Dot(a, b, c) has length 3 and fails.
		/// </summary>
		public Flowable BindFirstTwoOperands(Compound exp, Frame cframe, Environment env, Globals globals)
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
		/// Resumes the matcher after a flatmap step: arg is the frame from the previous step, and
		/// state holds remaining operands, environment and globals in that order. Label 1 continues
		/// after the dotted operand, label 0 after the parameter list.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 1:
				{
					result = ProcessFirstOperands(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				}
				case 0:
				{
					result = BindFirstSegment(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				}
			}
			// Any other label leaves result null.
			return result;
		}
		
	}
}
