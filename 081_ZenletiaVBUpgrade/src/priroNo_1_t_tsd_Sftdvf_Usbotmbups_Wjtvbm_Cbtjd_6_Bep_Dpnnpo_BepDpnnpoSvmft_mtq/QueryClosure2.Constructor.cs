/*
 * Runs one of four query closures, chosen by an integer id. Each one matches the call arguments
 * into a stream of frames, then evaluates a body in the closure's environment extended with a
 * matching frame. apply picks the matcher and the body by closureid; when matching yields the
 * empty stream, the kind of expression passed in decides the outcome. call maps an integer label
 * and a state array onto one matching or evaluation step; label 28 is the one apply hands to
 * GenericInternalFunction together with this closure. EvaluateQuery builds its one-element
 * argument lists once and keeps them in static CompoundCache fields shared by all instances.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.VBUpgrade;
using System.Runtime.CompilerServices;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Bep_Dpnnpo_BepDpnnpoSvmft_mtq
{  
public partial class QueryClosure2:ClosureAtom  
{
 
/// <summary>
/// Selects the branch in apply. Only 0 to 3 have bodies; any other id leaves both locals null, so
/// apply returns null without reaching the failure handling.
/// </summary>
public int closureid = 0;
/// <summary>
/// globals is not stored, which is why getcopy can pass null for it.
/// </summary>
public QueryClosure2(int cid, Environment env, Globals globals):base(env){closureid = cid;}
			
	/// <summary>
	/// Every branch follows the same shape: match args against env, and on success evaluate a body
	/// in env.adjoin of the head frame. With id 1, for example, BindSingleArgument's first frame is
	/// adjoined and Solve runs in the result.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Flowable result = null;
		Flowable internalEvaltotalResult = null;
		switch (closureid)
		{
			case 3:	
				internalEvaltotalResult = MatchSingleton(args, env, globals);
				// Only the first matching frame is used here; any later solutions in the stream
				// are ignored.
				if(internalEvaltotalResult != KStream.theEmptyStream)
				{
					result =  EmptyMatch(env.adjoin((Frame)internalEvaltotalResult.getHead()), globals);
				}
				break;
			case 2:	
				internalEvaltotalResult = MatchFirstElement(args, env, globals);
				if(internalEvaltotalResult != KStream.theEmptyStream)
				{
					// For an ordinary call only the head frame is evaluated. Under CallXOperator
					// every matching frame is evaluated through flatmap, which reaches call with
					// label 28 once per frame.
					if((exp != Symbols.CallXOperator))
					{
						result =  EvaluateFirstElement(env.adjoin((Frame)internalEvaltotalResult.getHead()), globals);
					}
					else
					{
						result =  internalEvaltotalResult.flatmap(new GenericInternalFunction(this, 28, new object[] { globals }));
					}
				}
				break;
			case 1:	
				internalEvaltotalResult = BindSingleArgument(args, env, globals);
				if(internalEvaltotalResult != KStream.theEmptyStream)
				{
					result =  Solve(env.adjoin((Frame)internalEvaltotalResult.getHead()), globals);
				}
				break;
			case 0:	
				internalEvaltotalResult = MatchArguments(args, env, globals);
				if(internalEvaltotalResult != KStream.theEmptyStream)
				{
					result =  EvaluateBody(env.adjoin((Frame)internalEvaltotalResult.getHead()), globals);
				}
				break;
		}
		// Matching failed. Under CallXOperator, failure is an empty result stream. A symbol is
		// returned unevaluated. Any other expression is outside what the closure handles and
		// throws.
		if (internalEvaltotalResult == KStream.theEmptyStream)
		{
			if((exp == Symbols.CallXOperator))
			{
				result = KStream.theEmptyStream;
			}
			else if(exp is SymbolAtom)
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
			
	public override ClosureAtom getcopy(Environment env) {
		// The copy keeps the same id, so it runs the same body, but it resolves names in the given
		// environment.
		return new QueryClosure2(closureid, env, null);
	}

#region Special support for interior defines

 
			public Flowable EvaluateQuery(Environment env, Globals globals)
			{
				// parent and env are the same object, so NewParams is set in the environment that
				// EvaluateQuery received.
				Environment parent = env;
				SymbolAtom vari = Symbols.NewParams;
				Flowable expression1_1 = env.lookupVariable(Symbols.Segment);
				Flowable expression1 = env.lookupVariable(Symbols.ColonId);
				Compound expression1args;
				 // The argument list is built on first use and reused on later calls by every
				 // instance through the static cache. The same pattern recurs for the second
				 // ColonId argument and for the ColonConstructor argument.
				 if (CompoundCache.FirstColonIdArgs != null) { expression1args =  CompoundCache.FirstColonIdArgs; } else { 
				expression1args = new Compound((Sexp)CompoundCache.FirstColonIdArg, Compound.nil);
						CompoundCache.FirstColonIdArgs = expression1args; }
				Flowable expression11 = expression1.apply(expression1args, null, globals);
				Flowable expression2 = env.lookupVariable(Symbols.ColonId);
				Compound expression2args;
				 if (CompoundCache.SecondColonIdArgs != null) { expression2args =  CompoundCache.SecondColonIdArgs; } else { 
				expression2args = new Compound((Sexp)CompoundCache.SecondColonIdArg, Compound.nil);
						CompoundCache.SecondColonIdArgs = expression2args; }
				// ColonId is applied to each cached argument. crossCons places the two results
				// ahead of nil to form Segment's argument list, and Segment's result is stored as
				// NewParams; forceAllSolutions is called on what setVariable returns. This must
				// happen before ColonConstructor is looked up and applied below.
				parent.setVariable(vari, expression1_1.apply(expression11.crossCons(expression2.apply(expression2args, null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
				Flowable expression22 = env.lookupVariable(Symbols.ColonConstructor);
				Compound expression22args;
				 if (CompoundCache.ColonConstructorArgs != null) { expression22args =  CompoundCache.ColonConstructorArgs; } else { 
				expression22args = new Compound((Sexp)CompoundCache.ColonConstructorArg, Compound.nil);
						CompoundCache.ColonConstructorArgs = expression22args; }
				return expression22.apply(expression22args, null, globals);
			}
			
			/// <summary>
			/// Labels whose step receives a frame take it from arg and read patterns, environment
			/// and globals from state. Labels that advance to the cdr of state[0] ignore arg and
			/// take the frame from state[2].
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{
			Flowable result = null;
		switch (label)
		{
			case 28:
				// The adjoined environment goes through the static InternalFunction.addjoinresult
				// before EvaluateFirstElement uses it.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result =  EvaluateFirstElement(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 27:
				result = BindFourItems((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 26:
				result = BindAtom((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 25:
				// Labels 25, 21, 17, 13, 9, 5 and 1 all continue with the remainder of the
				// compound in state[0], using the five-element state layout.
				result = MatchSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals) state[4]);
				break;
			case 24:
				result =  MatchSegmentSequence((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 23:
				result =  MatchSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 22:
				result =  AddValueBinding((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 21:
				result =  MatchValueTail(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals) state[4]);
				break;
			case 20:
				result =  MatchValueElements((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 19:
				result =  MatchItem((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 18:
				result =  BindItem((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 17:
				result =  MatchItemTail(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals) state[4]);
				break;
			case 16:
				result =  MatchItemElements((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 15:
				result =  MatchExpression((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 14:
				result =  BindExpression((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 13:
				result =  InterleaveSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals) state[4]);
				break;
			case 12:
				result =  MatchSegmentElements((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 11:
				result =  BindSegmentFromStart((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 10:
				result =  BindValue((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 9:
				result =  InterleaveStringSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals) state[4]);
				break;
			case 8:
				result =  MatchSegmentTail((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 7:
				result =  MatchList((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 6:
				result =  BindListItem((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 5:
				result =  MatchListTail(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals) state[4]);
				break;
			case 4:
				result =  MatchListElements((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 3:
				result =  MatchPattern((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 2:
				result =  BindPattern((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 1:
				result =  MatchPatternTail(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals) state[4]);
				break;
			case 0:
				result =  MatchPatternElements((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
		}
		// A label with no case returns null.
		return result;
	}
 
#endregion

}
}
