/*
 * Bundles four interpreter closures selected by closureid. Ids 3 and 1 bind one argument, to SzPme
 * and SzType respectively; ids 2 and 0 require an empty argument list. apply matches the
 * arguments, adjoins the resulting frame to the closure's environment and calls the matching Eval
 * method. That method invokes the procedure found under a catalog symbol with PThis and any bound
 * value as its arguments. A mismatch makes apply return a value derived from exp, or throw.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Closures3
{
	[Serializable]
	public class MultiArgumentClosureAtom: ClosureAtom 
        {
            /// <summary>
            /// Succeeds only for a one-element list: for (p) it returns a frame binding SzPme to p.
            /// Both the empty list and lists of two or more elements yield theEmptyStream.
            /// </summary>
            public Flowable MatchSetCurrentPmeArgs(Compound exp, Environment env, Globals globals)
            {
                Frame f = PairFrame.nil;
                if(!((object)exp == (object)Compound.nil || (object)exp.cdr != ((object)Compound.nil)))
                {
                    f = f.addBinding(new Binding(SymbolCatalog.SzPme, (Flowable)(exp.car)));
                    return (Flowable) f;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable EvalSetCurrentPme(Environment env, Globals globals)
            {
                // Reads PThis and SzPme from env to form the two-element argument list. SzPme
                // resolves only because apply adjoined the Match frame first.
                return env.lookupVariable(SymbolCatalog.QualaraMigrationLogSetCurrentPme).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(env.lookupVariable(SymbolCatalog.SzPme).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
            }
            public Flowable EvalGetCurrentObjectType(Environment env, Globals globals)
            {
                return env.lookupVariable(SymbolCatalog.QualaraMigrationLogGetCurrentObjectType).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
            }
            /// <summary>
            /// Same single-argument rule as MatchSetCurrentPmeArgs, but the element is bound to
            /// SzType.
            /// </summary>
            public Flowable MatchSetCurrentObjectTypeArgs(Compound exp, Environment env, Globals globals)
            {
                Frame f = PairFrame.nil;
                if(!((object)exp == (object)Compound.nil || (object)exp.cdr != ((object)Compound.nil)))
                {
                    f = f.addBinding(new Binding(SymbolCatalog.SzType, (Flowable)(exp.car)));
                    return (Flowable) f;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable EvalSetCurrentObjectType(Environment env, Globals globals)
            {
                return env.lookupVariable(SymbolCatalog.QualaraMigrationLogSetCurrentObjectType).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(env.lookupVariable(SymbolCatalog.SzType).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
            }
            /// <summary>
            /// Takes no bound argument and passes a one-element list holding only the value of
            /// PThis.
            /// </summary>
            public Flowable EvalGetCurrentObjectName(Environment env, Globals globals)
            {
                return env.lookupVariable(SymbolCatalog.QualaraMigrationLogGetCurrentObjectName).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
            }
			/// <summary>
			/// Decides which case apply dispatches to. getcopy preserves it when the closure moves
			/// to a new environment.
			/// </summary>
			public int closureid = 0;
            public MultiArgumentClosureAtom(int cid, Environment env, Globals globals):base (env)
            {
                closureid = cid;
            }
			
			public override Flowable apply(Compound args, Flowable exp, Globals globals)
			{
				Flowable retVal = null;
				Flowable aux = null;

				// An id outside 0 to 3 matches no case, leaving aux and retVal null, so null is
				// returned without any fallback.
				switch (closureid)
				{
					case 3:
						aux = MatchSetCurrentPmeArgs( args, env, globals);
						if(aux != KStream.theEmptyStream)
						{
							retVal = EvalSetCurrentPme( env.adjoin((Frame)(aux.getHead())), globals);
						}
						break;
					case 2:
						// Zero-argument cases match only when args is exactly Compound.nil. Any
						// argument turns aux into theEmptyStream, which triggers the fallback
						// below.
						if(args == Compound.nil)
						{
							aux = PairFrame.nil;
							retVal = EvalGetCurrentObjectType( env.adjoin((Frame)(aux.getHead())), globals);
						}
						else
						{
							aux = KStream.theEmptyStream;
						}
						break;
					case 1:
						aux = MatchSetCurrentObjectTypeArgs( args, env, globals);
						if(aux != KStream.theEmptyStream)
						{
							retVal = EvalSetCurrentObjectType( env.adjoin((Frame)(aux.getHead())), globals);
						}
						break;
					case 0:
						if(args == Compound.nil)
						{
							aux = PairFrame.nil;
							retVal = EvalGetCurrentObjectName( env.adjoin((Frame)(aux.getHead())), globals);
						}
						else
						{
							aux = KStream.theEmptyStream;
						}
						break;
				}
				// Fallback on mismatch: CallXOperator yields theEmptyStream, any other symbol is
				// returned unchanged, and every other exp raises OutOfTheLanguageException.
				if(aux == KStream.theEmptyStream)
				{
					if(exp == SymbolCatalog.CallXOperator)
					{
						retVal = KStream.theEmptyStream;
					}
					else if(exp is SymbolAtom)
					{
						retVal = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
				return retVal;
			}
            /// <summary>
            /// Builds a fresh instance with the same closureid over the given environment. The null
            /// globals is unused by the constructor.
            /// </summary>
            public override ClosureAtom getcopy(Environment env)
            {
                return new MultiArgumentClosureAtom(closureid, env, null);
            }
        }
}
