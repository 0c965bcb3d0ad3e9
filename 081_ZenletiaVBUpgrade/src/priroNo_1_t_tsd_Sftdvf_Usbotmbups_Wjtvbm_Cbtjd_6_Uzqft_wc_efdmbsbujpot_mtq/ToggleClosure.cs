/*
 * Implements four small closure bodies in one ClosureAtom subclass, and apply picks one by
 * closureid. Each body first checks the shape of the argument list. Ids 0 and 3 take no arguments,
 * and ids 1 and 2 take exactly one, which is bound in a new frame adjoined to env. Id 3 flips the
 * ProcessOnErrorGoto flag, id 2 prepends its argument to TopLevelDecls through the ConsSegment
 * procedure, id 1 stores its argument in InnerSubDecl, and id 0 reads InnerSubDecl back. When the
 * argument count does not match, apply returns exp or rejects it.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq
{
    [Serializable] 
    
    public class ToggleClosure:ClosureAtom
    {
		public  Flowable ToggleFlag(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		Zenletia.Kablok.Runtime.evaluator.environments.Environment targetEnv=env;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom flagSymbol=MigrationSymbols.ProcessOnErrorGoto;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable newValue;
				
		// Any head other than Globals.FALSE counts as set, so the flag becomes FALSE. Only a FALSE
		// head turns it TRUE.
		if(!((env.lookupVariable(MigrationSymbols.ProcessOnErrorGoto)).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
		{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseValue=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		newValue=falseValue;
		}
				else
		newValue=Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		// The flag is written through targetEnv, the adjoined environment that apply passes in,
		// and setVariable's result becomes the closure's value.
		return targetEnv.setVariable(flagSymbol,newValue);
		}

		public  Flowable BindFirstArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// Accepts only a one-element list. For (x), exp.cdr is nil, so x is bound. For ()
				// or (x y), the empty stream comes back, and apply treats it as an argument-count
				// mismatch.
				if(!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||(!(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
		{
		// The argument is bound unevaluated, as the SExpression in exp.car, under Decl in a new
		// frame built on PairFrame.nil.
		frame=((frame).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Decl,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp.car)) as SExpression)))));
				return frame;
		}
				else
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public  Flowable ExpandArguments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		// Builds the list (Decl TopLevelDecls) with crossCons and applies the ConsSegment value to
		// it with a null exp. The outcome is stored back in TopLevelDecls, so each call feeds the
		// previous TopLevelDecls into the next one.
		return env.setVariable(MigrationSymbols.TopLevelDecls,env.lookupVariable(MigrationSymbols.ConsSegment).apply(env.lookupVariable(MigrationSymbols.Decl).crossCons(env.lookupVariable(MigrationSymbols.TopLevelDecls).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals));
		}

		public  Flowable BindSecondArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if(!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||(!(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
		{
		// Uses the same one-argument check as BindFirstArgument, but binds the argument under
		// NewValue.
		frame=((frame).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.NewValue,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp.car)) as SExpression)))));
				return frame;
		}
				else
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public  Flowable StoreSecondArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		// InnerSubDecl is the slot that ReadStoredValue, closure id 0, later returns.
		return env.setVariable(MigrationSymbols.InnerSubDecl,env.lookupVariable(MigrationSymbols.NewValue));
		}

		public  Flowable ReadStoredValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		return env.lookupVariable(MigrationSymbols.InnerSubDecl);
		}

		/// <summary>
		/// Chooses the body apply runs: 3 runs ToggleFlag, 2 ExpandArguments, 1 StoreSecondArgument
		/// and 0 ReadStoredValue. getcopy carries the value over.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not used here; only env goes to the base constructor.
		/// </summary>
		public ToggleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
		closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable initialFrame=null;
				bool condition;
		switch(closureid){
		case 3:
		// A non-empty args sets initialFrame to the empty stream, so the fallback after the switch
		// runs and result stays null.
		condition = (!(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
		if(!condition)
		{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame res=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						initialFrame=res;
						// An empty frame is still adjoined before ToggleFlag runs, just as the
						// one-argument bodies adjoin theirs.
						result=ToggleFlag(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(initialFrame.getHead()))),globals);
		}
				else
		initialFrame=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		break;
		case 2:
		initialFrame=BindFirstArgument(args,env,globals);
		
		condition = (initialFrame==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		if(!condition)
		{
						result=ExpandArguments(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(initialFrame.getHead()))),globals);
		}
		break;
		case 1:
		initialFrame=BindSecondArgument(args,env,globals);
		
		condition = (initialFrame==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		if(!condition)
		{
						result=StoreSecondArgument(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(initialFrame.getHead()))),globals);
		}
		break;
		case 0:
		condition = (!(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
		if(!condition)
		{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame res=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						initialFrame=res;
						result=ReadStoredValue(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(initialFrame.getHead()))),globals);
		}
				else
		initialFrame=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		break;
		}
		// initialFrame is the empty stream only on an argument-count mismatch. An unlisted
		// closureid leaves it null, which is not the empty stream, so null is returned.
		condition = (initialFrame==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		if(!condition)
		return result;
				else
		{
		// On a mismatch, an exp equal to Callxoperator yields the empty stream, any other symbol
		// is returned as is, and anything else raises OutOfTheLanguageException.
		condition = (!(exp==MigrationSymbols.Callxoperator));
		if(!condition)
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
		condition = ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom));
		if(condition)
		return exp;
				else
		throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
		}
		}

		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
		// The copy keeps closureid but is built over the given env. null is passed for globals,
		// which the constructor does not use.
		return new ToggleClosure(this.closureid,env, null);
		}

	}

}
