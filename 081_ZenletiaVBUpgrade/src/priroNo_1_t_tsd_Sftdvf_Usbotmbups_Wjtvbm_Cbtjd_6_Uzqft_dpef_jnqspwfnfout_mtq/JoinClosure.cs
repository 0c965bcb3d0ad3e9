/*
 * Implements a runtime closure whose apply picks one of four behaviours by the integer id given at
 * construction. Ids 3 and 2 take one argument that must be an AmpOr or AmpPlus form with exactly
 * two operands. They bind those operands as X and Y in a fresh frame and apply Segment to the
 * CiMsgboxProcessStyle results of X and Y appended together. Id 1 binds its argument as S and
 * passes it to Segment, and id 0 binds it as AStyle and turns its complete name into a message-box
 * style through VbNameMappings. Each bind step returns a frame or KStream.theEmptyStream, and
 * apply uses the empty stream as its no-match signal.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using OutOfTheLanguageException = Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	[Serializable]
	public class JoinClosure : ClosureAtom
	{
		/// <summary>
		/// Accepts only a one-element argument list, so both nil and a list of two or more yield
		/// the empty stream without reaching the matcher.
		/// </summary>
		public Flowable EvaluateLeftOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals)
		{
			// Every match starts from an empty frame, so bindings from an earlier call cannot leak
			// into this one.
			Frame cframe = PairFrame.nil;
			
			Sexp el;
			if ((((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				el = exp.car;
				return MatchLeftFunctor(el, cframe, env, globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Flowable MatchLeftFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			System.Object args;
			
			// wfeFunctorCheckExpression returns null when exp is not headed by AmpOr, and
			// otherwise returns a compound whose cdr holds the operands.
			if ((System.Object) (args = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpOr)) != null)
			{
				return BindLeftOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) args).cdr, cframe, env, globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Returns the frame itself as the Flowable result. Callers recover it with getHead and
		/// adjoin it to the closure environment.
		/// </summary>
		public Flowable BindLeftOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two operands are required. For example, (AmpOr a b) binds X to a and Y to b,
			// while one or three operands give the empty stream.
			if (exp.Length() == 2)
			{
				
				
					Flowable ParamAux165510Adjoin = (Flowable) exp.car;
					// The frame returned by addBinding is reassigned to cframe, so each binding
					// builds on the previous frame.
					cframe = cframe.addBinding(new Binding(SymbolCatalog.X, ParamAux165510Adjoin));
					
					exp = exp.cdr;
				
					Flowable ParamAux165512Adjoin = (Flowable) exp.car;
					cframe = cframe.addBinding(new Binding(SymbolCatalog.Y, ParamAux165512Adjoin));
					
					exp = exp.cdr;
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Builds the list (f(X) ++ f(Y)) with f being CiMsgboxProcessStyle and passes it as the
		/// sole argument list to Segment. X and Y must already be bound in env, which means it
		/// needs the adjoined frame from the bind step.
		/// </summary>
		public Flowable JoinLeftWithRight(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.CiMsgboxProcessStyle).apply(env.lookupVariable(SymbolCatalog.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(env.lookupVariable(SymbolCatalog.CiMsgboxProcessStyle).apply(env.lookupVariable(SymbolCatalog.Y).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		
		/// <summary>
		/// Mirrors EvaluateLeftOperands, but only AmpPlus forms are accepted.
		/// </summary>
		public Flowable EvaluateRightOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			Sexp el;
			if ((((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				el = exp.car;
				return MatchRightFunctor(el, cframe, env, globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Flowable MatchRightFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			System.Object args;
			
			if ((System.Object) (args = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpPlus)) != null)
			{
				return BindRightOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) args).cdr, cframe, env, globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the same X and Y names as the left side, so JoinRightWithLeft reads its operands
		/// exactly as JoinLeftWithRight does.
		/// </summary>
		public Flowable BindRightOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				
				
					Flowable ParamAux165516Adjoin = (Flowable) exp.car;
					cframe = cframe.addBinding(new Binding(SymbolCatalog.X, ParamAux165516Adjoin));
					
					exp = exp.cdr;
				
					Flowable ParamAux165518Adjoin = (Flowable) exp.car;
					cframe = cframe.addBinding(new Binding(SymbolCatalog.Y, ParamAux165518Adjoin));
					
					exp = exp.cdr;
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Has the same body as JoinLeftWithRight and relies on X and Y being bound.
		/// </summary>
		public Flowable JoinRightWithLeft(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.CiMsgboxProcessStyle).apply(env.lookupVariable(SymbolCatalog.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(env.lookupVariable(SymbolCatalog.CiMsgboxProcessStyle).apply(env.lookupVariable(SymbolCatalog.Y).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		
		/// <summary>
		/// Binds the single argument unevaluated under S. Any list length other than one gives the
		/// empty stream.
		/// </summary>
		public Flowable BindSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			Sexp el;
			if ((((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				el = exp.car;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.S, el));
				return cframe;
				}
				else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Applies Segment to the one-element list holding S.
		/// </summary>
		public Flowable ProcessSingleOperand(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.S).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Binds the single argument as AStyle for ResolveCondition. Any list length other than one
		/// gives the empty stream.
		/// </summary>
		public Flowable BindFilterOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			Sexp el;
			if ((((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				el = exp.car;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.AStyle, el));
				return cframe;
				}
				else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// First defines Cn in env as the complete name of AStyle, looked up through the table
		/// bound to StarSymbolTable, and forces all solutions so Cn holds a settled value before
		/// the comparisons read it.
		/// </summary>
		public Flowable ResolveCondition(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.Cn, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.StarSymbolTable)).apply(env.lookupVariable(SymbolCatalog.AStyle).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			
			Flowable secondElement;
			// Compares Cn with the application-modal VB text. On a match, ColonId is applied to a
			// list holding the matching constant text.
			if ( ((Flowable)(env.lookupVariable(SymbolCatalog.EqualQ).apply(env.lookupVariable(SymbolCatalog.Cn).crossCons(((Sexp) VbNameMappings.MsgStyleAppModalVbText).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).getHead() != Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ParamAux162015Cons;
				// The one-element argument list is built once and cached in a shared static field
				// of VbNameMappings, so later calls reuse the same compound instance.
				if (VbNameMappings.PendingCompound07 != null)
				{
					ParamAux162015Cons = VbNameMappings.PendingCompound07;
				}
				else
				{
					ParamAux162015Cons = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Sexp) VbNameMappings.MsgStyleAppModalConstText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbNameMappings.PendingCompound07 = ParamAux162015Cons;
				}
				secondElement = env.lookupVariable(SymbolCatalog.ColonId).apply(ParamAux162015Cons, null, globals);
			}
			else if ( ((Flowable)(env.lookupVariable(SymbolCatalog.EqualQ).apply(env.lookupVariable(SymbolCatalog.Cn).crossCons(((Sexp) VbNameMappings.MsgStyleSysModalVbText).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).getHead() != Globals.FALSE)
			{
				// Handles the system-modal text the same way, using its own cached list. Any other
				// name falls through to ArrowRes applied to (AStyle), guarded by a check on the
				// head of Globals.TRUE.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ParamAux162025Cons;
				if (VbNameMappings.PendingCompound08 != null)
				{
					ParamAux162025Cons = VbNameMappings.PendingCompound08;
				}
				else
				{
					ParamAux162025Cons = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Sexp) VbNameMappings.MsgStyleSysModalConstText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					VbNameMappings.PendingCompound08 = ParamAux162025Cons;
				}
				secondElement = env.lookupVariable(SymbolCatalog.ColonId).apply(ParamAux162025Cons, null, globals);
			}
			else
				secondElement = ((Sexp)Globals.TRUE).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.AStyle).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			return secondElement;
		}
		
				/// <summary>
				/// Re-entry point for the lazy join. GenericInternalFunction, created in apply with
				/// label 1 or 0, calls back here with the state array holding the Globals.
				/// </summary>
				public override Flowable call(int label, Object[] state, Sexp arg)
				{
			Flowable result = null;
			switch (label)
			{
				
				case 1: 
					// The adjoined environment is stored in the static
					// InternalFunction.addjoinresult before use, so that value is shared across
					// all closures. Labels other than 0 and 1 return null.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = JoinLeftWithRight(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 0: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = JoinRightWithLeft(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
			}
			return result;
		}
	
		/// <summary>
		/// Selects the apply branch. Only ids 0 to 3 have a case.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not used here. Only the environment is kept, through the base
		/// constructor.
		/// </summary>
		public JoinClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// An id outside 0 to 3 leaves both r1 and result null, so apply returns null without
		/// reaching the fallback below.
		/// </summary>
		public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Globals globals)
		{
			
			Flowable result = null;
			Flowable r1 = null;
			
			switch (closureid)
			{
				
				case 3: 
					r1 = EvaluateLeftOperands(args, env, globals);
					if ((r1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// A non-Callx call joins immediately using the first frame. A Callx call
						// defers to flatmap, which invokes call once for each frame in r1.
						if (((object) exp != (object) SymbolCatalog.CallxOperator))
							result = JoinLeftWithRight(env.adjoin((Frame) r1.getHead()), globals);
						else
							result = r1.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 0x1, new object[]{globals}));
					}
					break;
				case 2: 
					r1 = EvaluateRightOperands(args, env, globals);
					if ((r1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if (((object) exp != (object) SymbolCatalog.CallxOperator))
							result = JoinRightWithLeft(env.adjoin((Frame) r1.getHead()), globals);
						else
							result = r1.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 0x0, new object[]{globals}));
					}
					break;
				case 1: 
					r1 = BindSingleOperand(args, env, globals);
					if ((r1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = ProcessSingleOperand(env.adjoin((Frame) r1.getHead()), globals);
					}
					break;
				case 0: 
					r1 = BindFilterOperand(args, env, globals);
					if ((r1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = ResolveCondition(env.adjoin((Frame) r1.getHead()), globals);
					}
					break;
			}
			
			// Fallback when the argument did not match. A Callx call yields the empty stream, a
			// bare symbol evaluates to itself, and anything else raises OutOfTheLanguageException.
			if ((r1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				if (((object) exp == (object) SymbolCatalog.CallxOperator))
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if ((exp is SymbolAtom))
					result = exp;
				else
					throw new OutOfTheLanguageException(exp);
			}
			
			return result;
		}
		
		
		
		/// <summary>
		/// Clone method to provide indenpendent copies of the environments
		/// </summary>
		/// <returns></returns>
		public override ClosureAtom getcopy(Environment env)
		{
			// Keeps the same id so the copy dispatches identically on the new environment. Passing
			// null globals is harmless because the constructor ignores that argument.
			return new JoinClosure(closureid, env, null);
		}
	}
}
