/*
 * Defines closures whose behaviour is picked by closureid. Id 1 applies the value bound to
 * PointGsArrow to the values of X and Y, and id 0 yields BasicKeywords.NilResult. Both ids accept
 * only an empty argument list. Any other arguments go to a shared fallback that returns an empty
 * stream, returns the symbol itself, or throws, depending on exp.
 */
using System;
namespace Zenletia.VBUpgrade.Closures{
[System.Serializable]
public class DefaultClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
		#region  Closure methods 
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupCountResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
          // The argument list is built right to left: Y is consed onto nil, then X onto that,
          // giving (X Y). Both values are looked up in env, which apply has already extended with
          // an added frame.
          return (env.lookupVariable(VbSymbolRegistry.PointGsArrow)).apply(env.lookupVariable(VbSymbolRegistry.X).crossCons(env.lookupVariable(VbSymbolRegistry.Y).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
          }

          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
           return BasicKeywords.NilResult;
          }

		#endregion
#region constructor
		/// <summary>
		/// Set at construction and carried over by getcopy. apply switches on it, and only ids 0
		/// and 1 have a body here.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// globals is not stored; only env reaches the base class, and apply later extends it with
		/// adjoin.
		/// </summary>
		public DefaultClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){
		closureid=cid;
		}
#endregion
#region apply
          public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
          switch(closureid){
          case 1:
          // Zero-argument form: a non-nil args list sends this case to the fallback below instead
          // of running the body.
          if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){ 
          	frames=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
          	result=LookupCountResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
          } else {
          	frames=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
          break;
          case 0:
          if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){ 
          	frames=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
          	result=EmptyResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
          } else {
          	frames=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
          break;
          }
          // Fallback when the arguments did not match. If exp is CallXOperator the result is the
          // empty stream, meaning no solutions. A symbol is returned unchanged, and any other exp
          // raises OutOfTheLanguageException.
          if(frames==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
          if(exp==VbSymbolRegistry.CallXOperator){
                         return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                     } else   if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom){
                         return exp;
                     } else{
               throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
          };
          };
          return result;
          }

		#endregion
#region getcopy
          public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
          // Keeps the same id but binds the new closure to the supplied environment. The
          // constructor does not use globals, so passing null changes nothing.
          return new DefaultClosure(closureid,env, null);
          }

		#endregion
}
}
