/*
 * Implements a closure whose numeric id picks one of four one-argument behaviours. apply passes
 * its argument list to the matching Bind method. That method accepts only a one-element list and
 * returns a frame binding the element to a fixed symbol, or the empty stream otherwise. apply
 * adjoins that frame to the captured environment, and the paired method reads the bound value back
 * from it to call a procedure or set a variable. When binding fails, apply falls back on the
 * expression it was given.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Closures18
{
	[Serializable]
	public class BindingClosure : ClosureAtom
	{	 
		/// <summary>
		/// Selects the branch in apply: 3 binds SymbolX, 2 binds Val, 1 binds Type and 0 binds Pme.
		/// Any other value matches no case, leaving frames and result null, so apply returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only the id and the environment handed to the base constructor are kept, and globals is
		/// ignored.
		/// </summary>
		public BindingClosure ( int cid, Environment env, Globals globals ): base(env)
		{
			closureid = cid;
		}

		public Flowable BindFirstOperand ( Compound exp, Environment env, Globals globals )
		{
			Frame newframe = PairFrame.nil;
			// True only for a list of exactly one element. For args (a) the frame binds SymbolX to
			// a, while () or (a b) yield the empty stream that apply tests for.
			if(!((exp == Compound.nil || exp.cdr != Compound.nil)))
			{
				newframe = newframe.addBinding( new Binding( MappingSymbols.SymbolX, (Flowable) exp.car ));
				return newframe;
			}
			else
			{return KStream.theEmptyStream;}
		}

		public Flowable InvokeBoundProcedure ( Environment env, Globals globals )
		{
			// Looks up FormatExpression in the extended environment and passes it with GetExpr to
			// MUtils.the_sexecuting. It then applies the result to SymbolX's bound value, consed
			// onto Compound.nil.
			return MUtils.the_sexecuting(MappingSymbols.GetExpr, env.lookupVariable(MappingSymbols.FormatExpression)).apply(env.lookupVariable(MappingSymbols.SymbolX).crossCons(Compound.nil), null, globals);
		}

		public Flowable BindSecondOperand ( Compound exp, Environment env, Globals globals )
		{
			Frame newframe = PairFrame.nil;
			if(!((exp == Compound.nil || exp.cdr != Compound.nil)))
			{
				newframe = newframe.addBinding( new Binding( MappingSymbols.Val, (Flowable) exp.car ));
				return newframe;
			}
			else
			{return KStream.theEmptyStream;}
		}

		public Flowable AssignSecondOperand ( Environment env, Globals globals )
		{
			// Reads Val from the frame apply adjoined, stores it in CurrentCompleteName and
			// returns setVariable's result.
			return env.setVariable(MappingSymbols.CurrentCompleteName,env.lookupVariable(MappingSymbols.Val));
		}

		public Flowable BindSingleOperand ( Compound exp, Environment env, Globals globals )
		{
			Frame newframe = PairFrame.nil;
			if(!((exp == Compound.nil || exp.cdr != Compound.nil)))
			{
				newframe = newframe.addBinding( new Binding( MappingSymbols.Type, (Flowable) exp.car ));
				return newframe;
			}
			else
			{return KStream.theEmptyStream;}
		}

		public Flowable InvokeSingleOperand ( Environment env, Globals globals )
		{
			return env.lookupVariable(MappingSymbols.RsSetPmeType).apply(env.lookupVariable(MappingSymbols.Type).crossCons(Compound.nil), null, globals);
		}

		public Flowable BindOnlyArgument ( Compound exp, Environment env, Globals globals )
		{
			Frame newframe = PairFrame.nil;
			if(!((exp == Compound.nil || exp.cdr != Compound.nil)))
			{
				newframe = newframe.addBinding( new Binding( MappingSymbols.Pme, (Flowable) exp.car ));
				return newframe;
			}
			else
			{return KStream.theEmptyStream;}
		}

		public Flowable InvokeOnlyArgument ( Environment env, Globals globals )
		{
			return env.lookupVariable(MappingSymbols.RsSetPme).apply(env.lookupVariable(MappingSymbols.Pme).crossCons(Compound.nil), null, globals);
		}

		/// <summary>
		/// Each branch runs its second step only when binding succeeded, and it adjoins the new
		/// frame to the captured env, not to anything from the caller.
		/// </summary>
		public override Flowable apply ( Compound args, Flowable exp, Globals globals )
		{
			Flowable result = null; 
			Flowable frames = null;
			switch (closureid)
			{
				case 3: 
					frames = BindFirstOperand( args, env, globals );
          if (frames != KStream.theEmptyStream)
          {result = InvokeBoundProcedure( env.adjoin((Frame)frames.getHead()), globals );}
					break;
				case 2: 
					frames = BindSecondOperand( args, env, globals );
          if (frames != KStream.theEmptyStream)
          {result = AssignSecondOperand( env.adjoin((Frame)frames.getHead()), globals );}
					break;
				case 1: 
					frames = BindSingleOperand( args, env, globals );
          if (frames != KStream.theEmptyStream)
          {result = InvokeSingleOperand( env.adjoin((Frame)frames.getHead()), globals );}
					break;
				case 0: 
					frames = BindOnlyArgument( args, env, globals );
          if (frames != KStream.theEmptyStream)
          {result = InvokeOnlyArgument( env.adjoin((Frame)frames.getHead()), globals );}
					break;
			}
			// A failed binding, such as for an empty or two-element argument list, is resolved
			// from exp. CallXOperator gives the empty stream, any other symbol is returned
			// unchanged, and anything else throws OutOfTheLanguageException.
			if(frames == KStream.theEmptyStream)
			{if(exp == MappingSymbols.CallXOperator){result =  KStream.theEmptyStream;}
			else if(exp is SymbolAtom){result =  exp;}
			else{throw new OutOfTheLanguageException( exp );}
			}
			return result;
		}

		public override ClosureAtom getcopy( Environment env )
		{
			// The constructor ignores globals, so null changes nothing here, and the copy keeps
			// the id but captures the given environment.
			return new BindingClosure(this.closureid, env, null);
		}
	}

}
