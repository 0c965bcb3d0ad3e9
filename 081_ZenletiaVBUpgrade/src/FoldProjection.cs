/*
 * Runs a closure whose closureid picks one of six behaviours inside apply. Even ids 0, 2 and 4
 * accept exactly one argument and bind it under m237670 in a new frame on top of the captured
 * environment. They then pass the function found under m237724 a six-element list: LineAtom,
 * NumberAtom or SourceAtom, the argument, AspErrorAtom, MinusOneAtom, EmptyStringAtom, and a new
 * FoldProjection with the next odd id. That odd-id closure (1, 3 or 5) keeps the extended
 * environment. When it is later called with no arguments, it reads the same m237670 value and
 * applies z1237709 to it together with the result of calling z1237883. When the arguments do not
 * fit, apply falls back on the exp it was given.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


namespace Zenletia.VBUpgrade
{
	namespace Closures8
	{
		/// <summary>
		/// Marked serializable so an instance, with its closureid and the environment passed to the
		/// base class, can be serialized.
		/// </summary>
		[Serializable]
		public class FoldProjection : ClosureAtom
		{
                        /// <summary>
                        /// Used for closureid 4. For (x) it returns a frame binding m237670 to x.
                        /// For () or (x y) it returns KStream.theEmptyStream, which apply treats as
                        /// a failed match.
                        /// </summary>
                        public Flowable MatchSourceArgs(Compound exp, Environment env, Globals globals)
                        {
				Frame aux = PairFrame.nil;
				// A non-nil list whose cdr is nil has exactly one element.
				if((exp != Compound.nil && exp.cdr == Compound.nil))
				{
				   aux = aux.addBinding(new Binding(SymbolRegistry.m237670   , (Flowable)exp.car));
				   return aux;
				}
				else
				{
				return KStream.theEmptyStream;

				}
                        }

                        /// <summary>
                        /// The last element is a FoldProjection with id 5, built over env. Since
                        /// env already holds the m237670 binding, that closure can later reach the
                        /// same argument.
                        /// </summary>
                        public Flowable ApplySource(Environment env, Globals globals)
                        {

			return env.lookupVariable(SymbolRegistry.m237724  ).apply(((Sexp)WebClassNames.SourceAtom).crossCons(env.lookupVariable(SymbolRegistry.m237670   ).crossCons(((Sexp)WebClassNames.AspErrorAtom).crossCons(((Sexp)WebClassNames.MinusOneAtom).crossCons(((Sexp)WebClassNames.EmptyStringAtom).crossCons(new FoldProjection(5,env,globals).crossCons((Flowable)Compound.nil   )))))), null, globals);
		}

                        /// <summary>
                        /// Runs for closureid 5 when the argument list is empty. It calls z1237709
                        /// with the list (value of m237670, result of z1237883 called with no
                        /// arguments). z1237883 runs first, because its result is an element of
                        /// that list.
                        /// </summary>
                        public Flowable ApplyDefaultSource(Environment env, Globals globals)
                        {

			return env.lookupVariable(SymbolRegistry.z1237709  ).apply(env.lookupVariable(SymbolRegistry.m237670   ).crossCons((Flowable)env.lookupVariable(SymbolRegistry.z1237883  ).apply((Compound)Compound.nil   , null, globals).crossCons((Flowable)Compound.nil   )), null, globals);
		}

                        /// <summary>
                        /// Same one-element rule as MatchSourceArgs, used for closureid 2.
                        /// </summary>
                        public Flowable MatchNumberArgs(Compound exp, Environment env, Globals globals)
                        {
				Frame aux = PairFrame.nil;
				if((exp != Compound.nil && exp.cdr == Compound.nil))
				{
				   aux = aux.addBinding(new Binding(SymbolRegistry.m237670   , (Flowable)exp.car));
				   return aux;
				}
				else
				{
				return KStream.theEmptyStream;

				}
                        }

                        public Flowable ApplyNumber(Environment env, Globals globals)
                        {

			// Pairs id 2 with id 3: the list has the same layout as in ApplySource, with
			// NumberAtom first.
			return env.lookupVariable(SymbolRegistry.m237724  ).apply(((Sexp)WebClassNames.NumberAtom).crossCons(env.lookupVariable(SymbolRegistry.m237670   ).crossCons(((Sexp)WebClassNames.AspErrorAtom).crossCons(((Sexp)WebClassNames.MinusOneAtom).crossCons(((Sexp)WebClassNames.EmptyStringAtom).crossCons(new FoldProjection(3,env,globals).crossCons((Flowable)Compound.nil   )))))), null, globals);
		}

                        /// <summary>
                        /// Same body as ApplyDefaultSource. The odd ids differ only in which
                        /// even-id call built the environment they hold.
                        /// </summary>
                        public Flowable ApplyDefaultNumber(Environment env, Globals globals)
                        {

			return env.lookupVariable(SymbolRegistry.z1237709  ).apply(env.lookupVariable(SymbolRegistry.m237670   ).crossCons((Flowable)env.lookupVariable(SymbolRegistry.z1237883  ).apply((Compound)Compound.nil   , null, globals).crossCons((Flowable)Compound.nil   )), null, globals);
		}

                        /// <summary>
                        /// Same one-element rule, used for closureid 0.
                        /// </summary>
                        public Flowable MatchLineArgs(Compound exp, Environment env, Globals globals)
                        {
				Frame aux = PairFrame.nil;
				if((exp != Compound.nil && exp.cdr == Compound.nil))
				{
				   aux = aux.addBinding(new Binding(SymbolRegistry.m237670   , (Flowable)exp.car));
				   return aux;
				}
				else
				{
				return KStream.theEmptyStream;

				}
                        }

                        public Flowable ApplyLine(Environment env, Globals globals)
                        {

			// Pairs id 0 with id 1: LineAtom first, and a FoldProjection with id 1 last.
			return env.lookupVariable(SymbolRegistry.m237724  ).apply(((Sexp)WebClassNames.LineAtom).crossCons(env.lookupVariable(SymbolRegistry.m237670   ).crossCons(((Sexp)WebClassNames.AspErrorAtom).crossCons(((Sexp)WebClassNames.MinusOneAtom).crossCons(((Sexp)WebClassNames.EmptyStringAtom).crossCons(new FoldProjection(1,env,globals).crossCons((Flowable)Compound.nil   )))))), null, globals);
		}

                        public Flowable ApplyDefaultLine(Environment env, Globals globals)
                        {

			return env.lookupVariable(SymbolRegistry.z1237709  ).apply(env.lookupVariable(SymbolRegistry.m237670   ).crossCons((Flowable)env.lookupVariable(SymbolRegistry.z1237883  ).apply((Compound)Compound.nil   , null, globals).crossCons((Flowable)Compound.nil   )), null, globals);
		}

			/// <summary>
			/// Ids outside 0 to 5 match no branch in apply, so newenv and result stay null and
			/// apply returns null.
			/// </summary>
			public int closureid = 0;

			/// <summary>
			/// Only cid and env are kept; globals is not stored.
			/// </summary>
			public FoldProjection(int cid,Environment env, Globals globals):base(env)
			{
				closureid = cid;

			}
	
			/// <summary>
			/// Each id enters exactly one branch below. Odd ids succeed only on an empty argument
			/// list, and even ids only on a one-element list.
			/// </summary>
			public override Flowable apply (Compound args, Flowable exp, Globals globals)
			{
				Flowable result = null;

				Flowable newenv = null;


				if (closureid == 5)
				{
				if (args == Compound.nil)
				{
					newenv = PairFrame.nil ;
					// An empty frame is adjoined, so the default body runs in a fresh scope over
					// the captured environment.
					result = ApplyDefaultSource(env.adjoin((Frame)newenv.getHead()),globals);
				}
				else
				{
						// Any non-empty argument list counts as unmatched, so the fallback at the
						// end runs.
						newenv = KStream.theEmptyStream;
					
				}

				}
				if (closureid == 3)
				{
				if (args == Compound.nil)
				{
					newenv = PairFrame.nil ;
					result = ApplyDefaultNumber(env.adjoin((Frame)newenv.getHead()),globals);
				}
				else
				{
						newenv = KStream.theEmptyStream;
					
				}

				}
				if (closureid == 1)
				{
				if (args == Compound.nil)
				{
					newenv = PairFrame.nil ;
					result = ApplyDefaultLine(env.adjoin((Frame)newenv.getHead()),globals);
				}
				else
				{
						newenv = KStream.theEmptyStream;
					
				}

				}
				if (closureid == 4)
				{
					// The frame returned by the match is adjoined to the captured env. This makes
					// m237670 visible to ApplySource and to the id 5 closure it creates.
					newenv = MatchSourceArgs(args,env,globals);
					if (newenv != KStream.theEmptyStream)
						result = ApplySource(env.adjoin((Frame)newenv.getHead()),globals);
				}

				if (closureid == 2)
				{
					newenv = MatchNumberArgs(args,env,globals);
					if (newenv != KStream.theEmptyStream)
						result = ApplyNumber(env.adjoin((Frame)newenv.getHead()),globals);
				}

				if (closureid == 0)
				{
					newenv = MatchLineArgs(args,env,globals);
					if (newenv != KStream.theEmptyStream)
						result = ApplyLine(env.adjoin((Frame)newenv.getHead()),globals);
				}


				// This is the fallback for a failed match. If exp is m237692 the result is the
				// empty stream; any other SymbolAtom is returned as is; anything else throws
				// OutOfTheLanguageException. Example: id 0 called with (a b) and exp a SymbolAtom
				// s returns s.
				if (newenv == KStream.theEmptyStream)
				{

				if (exp == SymbolRegistry.m237692) 
					result = KStream.theEmptyStream;
				else
				if(exp is SymbolAtom)
						result = exp;
				else
					throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			return result;

			}
			/// <summary>
			/// The copy keeps closureid but holds the environment passed in. globals is given as
			/// null, which the constructor ignores.
			/// </summary>
			public override ClosureAtom getcopy (Environment env)
			{
				return new FoldProjection( closureid, env,null);
			} 

		}
	}
}
