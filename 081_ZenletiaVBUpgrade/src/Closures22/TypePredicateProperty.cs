    /*
     * Defines a property that recognises comparison operators: its constructor registers it under
     * VbOperation, and smatch succeeds when EUtils.isType reports exp as a VbComparingOperator,
     * the type that ListSetTypeConstructor, VectorTypeConstructor, SetTypeConstructor and
     * ListTypeConstructor set on themselves.
     */
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.Closures22
{
   [System.Serializable()]	
    public class TypePredicateProperty : Property 
	{

		public TypePredicateProperty(
		  Environment e,
		   Globals g)
		{

			env = e;
			globals = g;
			type = VbSymbolCatalog.VbOperation;
			env.defineVariable(VbSymbolCatalog.VbOperation, this);
		}

    public override Flowable smatch(
        Sexp exp,
        Environment env,
        Globals globals)
      {

        Flowable result = null;
        Frame result1 = PairFrame.nil;
        // A match returns PairFrame.nil, a frame with no bindings, while a non-matching exp
        // returns the empty stream, so success adds no variables.
        if (!EUtils.isType(VbSymbolCatalog.VbComparingOperator, exp, env, globals))
        {
          return KStream.theEmptyStream;
      }
        	result = result1;
        return result;
      }
	}


}
