/*
 * Rewrites one matched expression into a new expression built from functions looked up in the
 * environment. apply binds the arguments to Expression, and EvaluateClauses then tries two shapes
 * in order. The first is a DotRef form with exactly two operands. The second is an
 * AndAssignOperator form whose first operand is such a DotRef form and which has exactly one more
 * operand. Each matcher returns either a Frame binding X, Y and Z or the empty stream, and the
 * second shape chains its steps through flatmap, which calls back into call with label 0. If
 * neither shape matches, the result is the empty compound.
 */
namespace Zenletia.VBUpgrade.Maps {
using System;

using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;

using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;


	/// <summary>
	/// The only state is the environment captured by the base ClosureAtom, which apply passes to
	/// the matcher.
	/// </summary>
	[Serializable]
public class SSDataWidgets_B_SSDBCombo_ListWidth : ClosureAtom
{
	public SSDataWidgets_B_SSDBCombo_ListWidth(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		: base(env)
	{
	}


		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;

			// Matches the incoming arguments against Expression; EvaluateClauses then reads the
			// head of that binding as the expression to examine.
			env = (Zenletia.Kablok.Runtime.evaluator.environments.Environment)MUtils.mmpat(SymbolAtoms.Expression, args, this.env);
			return EvaluateClauses(env, globals);
		}

		
		public Flowable EvaluateClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Flowable trading1 = null;

			Sexp expression = (Sexp)env.lookupVariable(SymbolAtoms.Expression).getHead();
			Frame emptyFrame = (Frame)PairFrame.nil;
			// Success is told apart from failure by comparing by reference with the shared empty
			// stream, since the matchers return either a Frame or that stream.
			if (!((trading1 = this.ExpandPairArgs(expression, emptyFrame, env, globals)) == (KStream) KStream.theEmptyStream))
			{
				// The matched frame must be adjoined first, or the X lookups below would not find
				// the operand bound by BindPairArgs.
				env = env.adjoin((Frame)(object)trading1.getHead());
				Flowable dotFn = (Flowable)env.lookupVariable(SymbolAtoms.DotSymbol);
				// ArrowRes is applied to the one-element list (x).
				Flowable arrowResult = (Flowable)env.lookupVariable(SymbolAtoms.ArrowRes).apply((Flowable)env.lookupVariable(SymbolAtoms.XSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
				Flowable idFn = (Flowable)env.lookupVariable(SymbolAtoms.IdSymbol);
				Compound idArgs;
				// The argument list for IdSymbol is built once, stored in the static cache and
				// reused by every later call.
				if (CompoundCache.m452 != null)
					idArgs = (Compound)CompoundCache.m452;
				else
				{
					idArgs = new Compound((Sexp)CompoundCache.z1451, (Compound)Compound.nil);
					CompoundCache.m452 = idArgs;
				}
				// Dot is applied to the two-element list (ArrowRes result, IdSymbol result).
				return (Flowable)dotFn.apply((Flowable)arrowResult.crossCons((Flowable)((Flowable)idFn.apply((Flowable)idArgs, (Flowable)null, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
			}
			else if (!((trading1 = this.ExpandRestForms(expression, emptyFrame, env, globals)) == (KStream) KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(object)trading1.getHead());
				Flowable assignFn = (Flowable)env.lookupVariable(SymbolAtoms.AssignOperator);
				Flowable dotFn = (Flowable)env.lookupVariable(SymbolAtoms.DotSymbol);
				Flowable arrowResult = (Flowable)env.lookupVariable(SymbolAtoms.ArrowRes).apply((Flowable)env.lookupVariable(SymbolAtoms.XSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
				Flowable idFn = (Flowable)env.lookupVariable(SymbolAtoms.IdSymbol);
				Compound idArgs;
				if (CompoundCache.m452 != null)
					idArgs = (Compound)CompoundCache.m452;
				else
				{
					idArgs = new Compound((Sexp)CompoundCache.z1451, (Compound)Compound.nil);
					CompoundCache.m452 = idArgs;
				}
				// Builds the same Dot call as the first clause, then applies AssignOperator to the
				// list (that Dot result, GetTwipsToPixels applied to (z)).
				return (Flowable)assignFn.apply((Flowable)((Flowable)dotFn.apply((Flowable)arrowResult.crossCons((Flowable)((Flowable)idFn.apply((Flowable)idArgs, (Flowable)null, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)).crossCons((Flowable)((Flowable)env.lookupVariable(SymbolAtoms.GetTwipsToPixels).apply((Flowable)env.lookupVariable(SymbolAtoms.ZSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
			}
			else
			{
				trading1 = (Frame)PairFrame.nil;
				// Neither shape matched.
				return (Compound)Compound.nil;
			}
		}

		
		public Flowable ExpandRestForms(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// A non-null result means the functor matched, and its cdr holds the operands handed
			// to FlatMapRest.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolAtoms.AndAssignOperator)) != null)
			{
				return (Flowable)this.FlatMapRest((Compound)((Compound)(object)exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		
		public Flowable FlatMapRest(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// An empty operand list gives the empty stream, so an AndAssignOperator form with no
			// operands fails.
			if (!(exp == Compound.nil))
			{
				Flowable expanded = (Flowable)this.ExpandFunctorArgs((Sexp)exp.car, cframe, env, globals);
				SSDataWidgets_B_SSDBCombo_ListWidth callee = (SSDataWidgets_B_SSDBCombo_ListWidth) this;
				int label = (int) 0;
				object[] args = {
									exp.cdr,
									env,
									globals
								};
				// Frames from the first operand's match are passed to call with label 0; the state
				// array order (remaining operands, env, globals) must match what call reads.
				return (Flowable)expanded.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)callee, label, args));
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		
		public Flowable BindSingleArgument(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// True only for a one-element list: (v) binds Z to v, while () and (v w) give the
			// empty stream.
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
				return (Frame)cframe.addBinding(new Binding(SymbolAtoms.ZSymbol, (Flowable)exp.car));
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		
		public Flowable ExpandFunctorArgs(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolAtoms.DotRef)) != null)
			{
				return (Flowable)this.BindTwoArguments((Compound)((Compound)(object)exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		
		public Flowable BindTwoArguments(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Exactly two operands are required: (a b) binds X to a and Y to b, and three operands
			// fail.
			if (exp.Length() == 2)
			{
				cframe = (Frame)cframe.addBinding(new Binding(SymbolAtoms.XSymbol, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				cframe = (Frame)cframe.addBinding(new Binding(SymbolAtoms.YSymbol, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				return cframe;
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		
		/// <summary>
		/// Used by the first clause, starting from an empty frame, to bind X and Y from a DotRef
		/// form.
		/// </summary>
		public Flowable ExpandPairArgs(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolAtoms.DotRef)) != null)
			{
				return (Flowable)this.BindPairArgs((Compound)((Compound)(object)exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}

		
		public Flowable BindPairArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Same rule as BindTwoArguments: only a two-operand list yields a frame.
			if (exp.Length() == 2)
			{
				cframe = (Frame)cframe.addBinding(new Binding(SymbolAtoms.XSymbol, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				cframe = (Frame)cframe.addBinding(new Binding(SymbolAtoms.YSymbol, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				return cframe;
			}
			else
			{
				return (Flowable)KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Continuation entry for flatmap: arg is a frame holding X and Y, so label 0 adds Z to it;
		/// any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable trading1 = null;

			switch (label)
			{
				case 0:  trading1 = this.BindSingleArgument((Compound)state[0], (Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
					break;
			}

			return trading1;
		}
	
}


}
