/*
 * Runs a closure whose closureid picks one of six behaviours inside apply, with the same control
 * flow as FoldProjection but different leading atoms. Ids 0, 2 and 4 take a single argument and
 * bind it under m237670 over the captured environment. They then call the m237724 function with
 * ColumnAtom, DescriptionAtom or FileAtom, the argument, AspErrorAtom, MinusOneAtom,
 * EmptyStringAtom, and a new RotateProjection with id 1, 3 or 5. That closure carries the extended
 * environment. A later zero-argument call on it applies z1237709 to the stored argument and to the
 * result of z1237883. Mismatched arguments fall back on exp.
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
		/// Serializable, so the closureid and the environment handed to the base class can be
		/// serialized with the instance.
		/// </summary>
		[Serializable]
		public class RotateProjection : ClosureAtom
		{
                        /// <summary>
                        /// Runs for closureid 4. For (x) it returns a frame binding m237670 to x.
                        /// For an empty list or one of two or more elements it returns
                        /// KStream.theEmptyStream, which apply reads as no match.
                        /// </summary>
                        public Flowable MatchFileArgs(Compound exp, Environment env, Globals globals)
                        {
				Frame aux = PairFrame.nil;
				// A non-nil list with a nil cdr is exactly one element long.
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
                        /// The list ends with a RotateProjection of id 5 built over env. Because
                        /// env already binds m237670, that closure sees the same argument later.
                        /// </summary>
                        public Flowable ApplyFile(Environment env, Globals globals)
                        {

			return env.lookupVariable(SymbolRegistry.m237724  ).apply(((Sexp)WebClassNames.FileAtom).crossCons(env.lookupVariable(SymbolRegistry.m237670   ).crossCons(((Sexp)WebClassNames.AspErrorAtom).crossCons(((Sexp)WebClassNames.MinusOneAtom).crossCons(((Sexp)WebClassNames.EmptyStringAtom).crossCons(new RotateProjection(5,env,globals).crossCons((Flowable)Compound.nil   )))))), null, globals);
		}

                        /// <summary>
                        /// Runs for closureid 5 on an empty argument list. z1237883 is applied
                        /// first with no arguments, and its result becomes the second element of
                        /// the list given to z1237709, after the m237670 value.
                        /// </summary>
                        public Flowable ApplyDefaultFile(Environment env, Globals globals)
                        {

			return env.lookupVariable(SymbolRegistry.z1237709  ).apply(env.lookupVariable(SymbolRegistry.m237670   ).crossCons((Flowable)env.lookupVariable(SymbolRegistry.z1237883  ).apply((Compound)Compound.nil   , null, globals).crossCons((Flowable)Compound.nil   )), null, globals);
		}

                        /// <summary>
                        /// Same single-argument rule, used for closureid 2.
                        /// </summary>
                        public Flowable MatchDescriptionArgs(Compound exp, Environment env, Globals globals)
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

                        public Flowable ApplyDescription(Environment env, Globals globals)
                        {

			// Pairs id 2 with id 3, with DescriptionAtom as the first element.
			return env.lookupVariable(SymbolRegistry.m237724  ).apply(((Sexp)WebClassNames.DescriptionAtom).crossCons(env.lookupVariable(SymbolRegistry.m237670   ).crossCons(((Sexp)WebClassNames.AspErrorAtom).crossCons(((Sexp)WebClassNames.MinusOneAtom).crossCons(((Sexp)WebClassNames.EmptyStringAtom).crossCons(new RotateProjection(3,env,globals).crossCons((Flowable)Compound.nil   )))))), null, globals);
		}

                        /// <summary>
                        /// Same body as ApplyDefaultFile. Only the environment built by the
                        /// matching even-id call differs.
                        /// </summary>
                        public Flowable ApplyDefaultDescription(Environment env, Globals globals)
                        {

			return env.lookupVariable(SymbolRegistry.z1237709  ).apply(env.lookupVariable(SymbolRegistry.m237670   ).crossCons((Flowable)env.lookupVariable(SymbolRegistry.z1237883  ).apply((Compound)Compound.nil   , null, globals).crossCons((Flowable)Compound.nil   )), null, globals);
		}

                        /// <summary>
                        /// Same single-argument rule, used for closureid 0.
                        /// </summary>
                        public Flowable MatchColumnArgs(Compound exp, Environment env, Globals globals)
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

                        public Flowable ApplyColumn(Environment env, Globals globals)
                        {

			// Pairs id 0 with id 1, with ColumnAtom as the first element.
			return env.lookupVariable(SymbolRegistry.m237724  ).apply(((Sexp)WebClassNames.ColumnAtom).crossCons(env.lookupVariable(SymbolRegistry.m237670   ).crossCons(((Sexp)WebClassNames.AspErrorAtom).crossCons(((Sexp)WebClassNames.MinusOneAtom).crossCons(((Sexp)WebClassNames.EmptyStringAtom).crossCons(new RotateProjection(1,env,globals).crossCons((Flowable)Compound.nil   )))))), null, globals);
		}

                        public Flowable ApplyDefaultColumn(Environment env, Globals globals)
                        {

			return env.lookupVariable(SymbolRegistry.z1237709  ).apply(env.lookupVariable(SymbolRegistry.m237670   ).crossCons((Flowable)env.lookupVariable(SymbolRegistry.z1237883  ).apply((Compound)Compound.nil   , null, globals).crossCons((Flowable)Compound.nil   )), null, globals);
		}

			/// <summary>
			/// Any id other than 0 to 5 skips every branch in apply and leaves result null.
			/// </summary>
			public int closureid = 0;

			/// <summary>
			/// globals is accepted but not kept.
			/// </summary>
			public RotateProjection(int cid,Environment env, Globals globals):base(env)
			{
				closureid = cid;

			}
	
			/// <summary>
			/// Exactly one branch below applies for each id from 0 to 5. Odd ids need an empty
			/// argument list and even ids need exactly one argument.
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
					// An empty frame is adjoined, giving the default body its own scope over the
					// captured env.
					result = ApplyDefaultFile(env.adjoin((Frame)newenv.getHead()),globals);
				}
				else
				{
						// Any arguments given to an odd id count as a mismatch, which triggers the
						// fallback at the end.
						newenv = KStream.theEmptyStream;
					
				}

				}
				if (closureid == 3)
				{
				if (args == Compound.nil)
				{
					newenv = PairFrame.nil ;
					result = ApplyDefaultDescription(env.adjoin((Frame)newenv.getHead()),globals);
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
					result = ApplyDefaultColumn(env.adjoin((Frame)newenv.getHead()),globals);
				}
				else
				{
						newenv = KStream.theEmptyStream;
					
				}

				}
				if (closureid == 4)
				{
					// On a match, the new frame is adjoined to the captured env, so ApplyFile and
					// the id 5 closure it builds see m237670.
					newenv = MatchFileArgs(args,env,globals);
					if (newenv != KStream.theEmptyStream)
						result = ApplyFile(env.adjoin((Frame)newenv.getHead()),globals);
				}

				if (closureid == 2)
				{
					newenv = MatchDescriptionArgs(args,env,globals);
					if (newenv != KStream.theEmptyStream)
						result = ApplyDescription(env.adjoin((Frame)newenv.getHead()),globals);
				}

				if (closureid == 0)
				{
					newenv = MatchColumnArgs(args,env,globals);
					if (newenv != KStream.theEmptyStream)
						result = ApplyColumn(env.adjoin((Frame)newenv.getHead()),globals);
				}


				// When no match occurred, exp decides the result: m237692 gives the empty stream,
				// any other SymbolAtom is returned unchanged, and any other value throws
				// OutOfTheLanguageException. Example: id 3 called with (x) and exp m237692 yields
				// the empty stream.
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
			/// The copy keeps the same closureid and holds the given environment. globals is null
			/// here, and the constructor does not use it.
			/// </summary>
			public override ClosureAtom getcopy (Environment env)
			{
				return new RotateProjection( closureid, env,null);
			} 

		}
	}
}
