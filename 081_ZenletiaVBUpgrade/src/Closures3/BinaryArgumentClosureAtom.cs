/*
 * Packs four interpreter closures into one class, picked by closureid: ids 0 and 2 take no
 * argument and ids 1 and 3 take exactly one. apply dispatches on the id. For one-argument cases a
 * Match method checks the argument list and builds a frame with one binding. The matching Eval
 * method then runs in the closure's environment extended by that frame. It calls a procedure
 * looked up by symbol, passing the value of PThis and, for ids 1 and 3, the bound argument. When
 * the arguments do not fit, apply answers from the caller's exp instead.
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
	public class BinaryArgumentClosureAtom: ClosureAtom 
        {
            /// <summary>
            /// Accepts only a list of exactly one element, meaning exp is non-nil and its cdr is
            /// nil. For args (x) it returns a frame binding BMode to x. For () or (x y) it returns
            /// theEmptyStream, which apply treats as the no-match signal.
            /// </summary>
            public Flowable MatchSetDesignTimeModeFlagArgs(Compound exp, Environment env, Globals globals)
            {
                Frame f = PairFrame.nil;
                if(!((object)exp == (object)Compound.nil || (object)exp.cdr != ((object)Compound.nil)))
                {
                    f = f.addBinding(new Binding(SymbolCatalog.BMode, (Flowable)(exp.car)));
                    return (Flowable) f;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable EvalSetDesignTimeModeFlag(Environment env, Globals globals)
            {
                // Builds the argument list (PThis BMode) from values read out of env, so BMode
                // must already be bound by the frame apply adjoined. The looked-up procedure
                // receives null as its exp.
                return env.lookupVariable(SymbolCatalog.QualaraMigrationLogSetDesignTimeModeFlag).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(env.lookupVariable(SymbolCatalog.BMode).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
            }
            public Flowable EvalGetCurrentPmeType(Environment env, Globals globals)
            {
                return env.lookupVariable(SymbolCatalog.QualaraMigrationLogGetCurrentPmeType).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
            }
            public Flowable MatchSetCurrentPmeTypeArgs(Compound exp, Environment env, Globals globals)
            {
                Frame f = PairFrame.nil;
                if(!((object)exp == (object)Compound.nil || (object)exp.cdr != ((object)Compound.nil)))
                {
                    f = f.addBinding(new Binding(SymbolCatalog.PmeType, (Flowable)(exp.car)));
                    return (Flowable) f;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable EvalSetCurrentPmeType(Environment env, Globals globals)
            {
                return env.lookupVariable(SymbolCatalog.QualaraMigrationLogSetCurrentPmeType).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(env.lookupVariable(SymbolCatalog.PmeType).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
            }
            public Flowable EvalGetCurrentPme(Environment env, Globals globals)
            {
                return env.lookupVariable(SymbolCatalog.QualaraMigrationLogGetCurrentPme).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
            }
			/// <summary>
			/// Chooses which of the four cases apply runs. It is set once by the constructor and
			/// carried over by getcopy.
			/// </summary>
			public int closureid = 0;
            public BinaryArgumentClosureAtom(int cid, Environment env, Globals globals):base (env)
            {
                closureid = cid;
            }
			
			public override Flowable apply(Compound args, Flowable exp, Globals globals)
			{
				Flowable retVal = null;
				Flowable aux = null;

				// An id other than 0 to 3 leaves aux null, so neither a body nor the fallback runs
				// and apply returns null.
				switch (closureid)
				{
					case 3:
						aux = MatchSetDesignTimeModeFlagArgs( args, env, globals);
						if(aux != KStream.theEmptyStream)
						{
							retVal = EvalSetDesignTimeModeFlag( env.adjoin((Frame)(aux.getHead())), globals);
						}
						break;
					case 2:
						// Zero-argument case: only the empty list matches. PairFrame.nil supplies
						// an empty frame so the body still runs in an adjoined environment.
						if(args == Compound.nil)
						{
							aux = PairFrame.nil;
							retVal = EvalGetCurrentPmeType( env.adjoin((Frame)(aux.getHead())), globals);
						}
						else
						{
							aux = KStream.theEmptyStream;
						}
						break;
					case 1:
						aux = MatchSetCurrentPmeTypeArgs( args, env, globals);
						if(aux != KStream.theEmptyStream)
						{
							retVal = EvalSetCurrentPmeType( env.adjoin((Frame)(aux.getHead())), globals);
						}
						break;
					case 0:
						if(args == Compound.nil)
						{
							aux = PairFrame.nil;
							retVal = EvalGetCurrentPme( env.adjoin((Frame)(aux.getHead())), globals);
						}
						else
						{
							aux = KStream.theEmptyStream;
						}
						break;
				}
				// Runs only after a failed match. It returns theEmptyStream when exp is
				// CallXOperator, returns exp itself when it is any other symbol, and throws
				// otherwise.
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
            /// Rebinds the same case to another environment. Globals is passed as null because the
            /// constructor never reads it.
            /// </summary>
            public override ClosureAtom getcopy(Environment env)
            {
                return new BinaryArgumentClosureAtom(closureid, env, null);
            }
        }
}
