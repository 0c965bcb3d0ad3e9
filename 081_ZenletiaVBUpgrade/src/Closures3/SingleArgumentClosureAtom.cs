/*
 * Holds two one-argument interpreter closures chosen by closureid, and both bind their single
 * argument to Nerr. Id 1 calls the procedure under QualaraMigrationLogIsErrGlobal and id 0 the one
 * under QualaraMigrationLogIsErrNote, each with the values of PThis and Nerr. apply matches the
 * argument list, adjoins the resulting frame to the closure's environment and evaluates. On a
 * mismatch it returns theEmptyStream or the exp symbol, or throws, depending on exp.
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
	public class SingleArgumentClosureAtom: ClosureAtom 
        {
            /// <summary>
            /// Matches only a one-element list, binding Nerr to that element. The empty list, or a
            /// list with a second element, returns theEmptyStream.
            /// </summary>
            public Flowable MatchIsErrGlobalArgs(Compound exp, Environment env, Globals globals)
            {
                Frame f = PairFrame.nil;
                if(!((object)exp == (object)Compound.nil || (object)exp.cdr != ((object)Compound.nil)))
                {
                    f = f.addBinding(new Binding(SymbolCatalog.Nerr, (Flowable)(exp.car)));
                    return (Flowable) f;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable EvalIsErrGlobal(Environment env, Globals globals)
            {
                // Looks up Nerr in env, so it depends on apply having adjoined the Match frame
                // beforehand.
                return env.lookupVariable(SymbolCatalog.QualaraMigrationLogIsErrGlobal).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(env.lookupVariable(SymbolCatalog.Nerr).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
            }
            public Flowable MatchIsErrNoteArgs(Compound exp, Environment env, Globals globals)
            {
                Frame f = PairFrame.nil;
                if(!((object)exp == (object)Compound.nil || (object)exp.cdr != ((object)Compound.nil)))
                {
                    f = f.addBinding(new Binding(SymbolCatalog.Nerr, (Flowable)(exp.car)));
                    return (Flowable) f;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable EvalIsErrNote(Environment env, Globals globals)
            {
                return env.lookupVariable(SymbolCatalog.QualaraMigrationLogIsErrNote).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(env.lookupVariable(SymbolCatalog.Nerr).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
            }
			/// <summary>
			/// Selects between the two cases. Any value other than 0 or 1 makes apply return null.
			/// </summary>
			public int closureid = 0;
            public SingleArgumentClosureAtom(int cid, Environment env, Globals globals):base (env)
            {
                closureid = cid;
            }
			
			public override Flowable apply(Compound args, Flowable exp, Globals globals)
			{
				Flowable retVal = null;
				Flowable aux = null;

				switch (closureid)
				{
					case 1:
						aux = MatchIsErrGlobalArgs( args, env, globals);
						if(aux != KStream.theEmptyStream)
						{
							retVal = EvalIsErrGlobal( env.adjoin((Frame)(aux.getHead())), globals);
						}
						break;
					case 0:
						aux = MatchIsErrNoteArgs( args, env, globals);
						if(aux != KStream.theEmptyStream)
						{
							retVal = EvalIsErrNote( env.adjoin((Frame)(aux.getHead())), globals);
						}
						break;
				}
				// After a failed match: CallXOperator gives theEmptyStream, another symbol is
				// returned as is, and anything else throws OutOfTheLanguageException.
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
            /// Copies only closureid into a closure over the new environment. Globals is not kept,
            /// so null is passed.
            /// </summary>
            public override ClosureAtom getcopy(Environment env)
            {
                return new SingleArgumentClosureAtom(closureid, env, null);
            }
        }
}
