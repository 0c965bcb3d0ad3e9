/*
 * Evaluates one of four boolean rules over a translator environment; `closureid` picks the rule
 * when `apply` is called. `apply` first matches the argument list into a frame of named bindings.
 * On a match, it runs the rule's test in `env` adjoined with that frame. Tests joined by "or" are
 * chained through `flatmap` with a `GenericInternalFunction` that carries this closure, a label
 * and `[env, globals]`. Each label matches a case in `call`, which either passes a non-FALSE value
 * through or evaluates the next alternative. Truth is judged by reference comparison with
 * `Globals.FALSE`, so every other value counts as true.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using UpgradeAtomTable = Zenletia.VBUpgrade.TranslatorTypes.UpgradeAtomTable;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq {
	/// <summary>
	/// Each instance holds one rule id in `closureid` plus the environment given to the
	/// `ClosureAtom` base, and `getcopy` rebinds the same rule to another environment.
	/// </summary>
	[Serializable()]
	public class RuleClosure : ClosureAtom
	{
		/// <summary>
		/// Matches exactly two arguments, binding the first to `X` and the second to `Id` in a
		/// fresh frame. Any other count gives the empty stream, which `apply` treats as no match.
		/// For example, `(a b)` gives `{X=a, Id=b}`, while `(a)` or `(a b c)` fail.
		/// </summary>
		public Flowable BuildForAllFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() == 2)
			{
				frame = (Frame) frame.addBinding(new Binding(SymbolRegistry.XSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				frame = (Frame) frame.addBinding(new Binding(SymbolRegistry.IdSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rule 3. It needs X's type to be a COM reference or to pass the alternatives behind
		/// labels 8, 7 and 6. The type's complete name must then pass a run of negated checks,
		/// satisfy `IsString`, and appear in both the Let and Set property tables for `name.Id`. It
		/// yields TRUE only when `TranslatingSet`'s head is FALSE.
		/// </summary>
		public Flowable RunForAll(Environment env, Globals globals)
		{
			((Sexp) (env.defineVariable(SymbolRegistry.XTypeSymbol, MUtils.the_sexecuting(SymbolRegistry.GetTypeSymbol, env.lookupVariable(SymbolRegistry.SymbolTableSymbol)).apply(env.lookupVariable(SymbolRegistry.XSymbol).crossCons(Compound.nil), null, globals)))).forceAllSolutions();
			((Sexp) (env.defineVariable(SymbolRegistry.TypeCompleteNameSymbol, MUtils.the_sexecuting(SymbolRegistry.GetCompleteNameSymbol, env.lookupVariable(SymbolRegistry.SymbolTableSymbol)).apply(env.lookupVariable(SymbolRegistry.XTypeSymbol).crossCons(Compound.nil), null, globals)))).forceAllSolutions();
			// `XType` and `TypeCompleteName`, defined into `env` just above, must exist before
			// this line. This lookup, the checks below and `ReduceWhenBound` (label 7, reached
			// through label 8 with this same `env`) all read them, and `TypeCompleteName` itself
			// is computed from `XType`.
			Flowable theValue = env.lookupVariable(SymbolRegistry.IsComReferenceSymbol).apply(env.lookupVariable(SymbolRegistry.XTypeSymbol).crossCons(Compound.nil), null, globals);
			RuleClosure z = this;
			// Label 8 routes each element of `theValue` to `ReduceWhenTrue` through `call`. `env`
			// and `globals` go in the state array as slots 0 and 1, the order `call` unpacks.
			int z_uu_ID = 8;
			object[] object_array = new object[]{env, globals};
			// Only the head of the chained result decides. For example, if `IsComReference` yields
			// FALSE and `IsFunctionWithParams` yields TRUE, `ReduceWhenTrue` returns that TRUE and
			// the rule goes on.
			if ((object) ((Flowable) theValue.flatmap(new GenericInternalFunction(z, z_uu_ID, object_array))).getHead() != (object) Globals.FALSE)
			{
				Flowable theValue2;
				// Each if/else pair that assigns FALSE when its check holds and TRUE otherwise
				// negates that check. An intrinsic type name therefore makes every later test fall
				// through to FALSE.
				if ((object) env.lookupVariable(SymbolRegistry.IsIntrinsicSymbol).apply(env.lookupVariable(SymbolRegistry.TypeCompleteNameSymbol).crossCons(Compound.nil), null, globals).getHead() != (object) Globals.FALSE)
				{
					theValue2 = Globals.FALSE;
				}
				else
				{
					theValue2 = Globals.TRUE;
				}
				Flowable theValue3;
				if ((object) theValue2.getHead() != (object) Globals.FALSE)
				{
					if ((object) env.lookupVariable(SymbolRegistry.IsUserClassSymbol).apply(env.lookupVariable(SymbolRegistry.TypeCompleteNameSymbol).crossCons(Compound.nil), null, globals).getHead() != (object) Globals.FALSE)
					{
						theValue3 = Globals.FALSE;
					}
					else
					{
						theValue3 = Globals.TRUE;
					}
				}
				else
				{
					// Short-circuit: once `IsIntrinsic` held, `IsUserClass` is never evaluated.
					theValue3 = Globals.FALSE;
				}
				if ((object) theValue3.getHead() != (object) Globals.FALSE)
				{
					Flowable theValue4;
					if ((object) env.lookupVariable(SymbolRegistry.IsFromUserLibrarySymbol).apply(env.lookupVariable(SymbolRegistry.TypeCompleteNameSymbol).crossCons(Compound.nil), null, globals).getHead() != (object) Globals.FALSE)
					{
						theValue4 = Globals.FALSE;
					}
					else
					{
						theValue4 = Globals.TRUE;
					}
					if ((object) theValue4.getHead() != (object) Globals.FALSE)
					{
						Flowable theValue5;
						// Unlike the three type-name checks before it, this check and
						// `IsUserControl` are applied to `X` itself, not to `TypeCompleteName`.
						if ((object) env.lookupVariable(SymbolRegistry.BelongsToWebClassLibrarySymbol).apply(env.lookupVariable(SymbolRegistry.XSymbol).crossCons(Compound.nil), null, globals).getHead() != (object) Globals.FALSE)
						{
							theValue5 = Globals.FALSE;
						}
						else
						{
							theValue5 = Globals.TRUE;
						}
						if ((object) theValue5.getHead() != (object) Globals.FALSE)
						{
							Flowable theValue6;
							if ((object) env.lookupVariable(SymbolRegistry.IsUserControlSymbol).apply(env.lookupVariable(SymbolRegistry.XSymbol).crossCons(Compound.nil), null, globals).getHead() != (object) Globals.FALSE)
							{
								theValue6 = Globals.FALSE;
							}
							else
							{
								theValue6 = Globals.TRUE;
							}
							if ((object) theValue6.getHead() != (object) Globals.FALSE)
							{
								if ((object) env.lookupVariable(SymbolRegistry.IsStringSymbol).apply(env.lookupVariable(SymbolRegistry.TypeCompleteNameSymbol).crossCons(Compound.nil), null, globals).getHead() != (object) Globals.FALSE)
								{
									// The lookup key is `StringAppend` of `TypeCompleteName`, the
									// `DotSeparator` atom and the name of `Id`, in that order. The
									// same key must be found in the Let table here and in the Set
									// table next.
									if ((object) env.lookupVariable(SymbolRegistry.HashMultiElemIncludesSymbol).apply(env.lookupVariable(SymbolRegistry.IsPropWithLetSymbol).crossCons(env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(env.lookupVariable(SymbolRegistry.TypeCompleteNameSymbol).crossCons(((Sexp) UpgradeAtomTable.DotSeparator).crossCons(MUtils.the_sexecuting(SymbolRegistry.IdNameSymbol, env.lookupVariable(SymbolRegistry.IdSymbol)).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.PropertiesTableSymbol).crossCons(Compound.nil))), null, globals).getHead() != (object) Globals.FALSE)
									{
										if ((object) env.lookupVariable(SymbolRegistry.HashMultiElemIncludesSymbol).apply(env.lookupVariable(SymbolRegistry.IsPropWithSetSymbol).crossCons(env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(env.lookupVariable(SymbolRegistry.TypeCompleteNameSymbol).crossCons(((Sexp) UpgradeAtomTable.DotSeparator).crossCons(MUtils.the_sexecuting(SymbolRegistry.IdNameSymbol, env.lookupVariable(SymbolRegistry.IdSymbol)).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.PropertiesTableSymbol).crossCons(Compound.nil))), null, globals).getHead() != (object) Globals.FALSE)
										{
											// With both the Let and Set entries present, the rule
											// holds only while `TranslatingSet` is FALSE; any
											// other value turns the result to FALSE.
											if ((object) env.lookupVariable(SymbolRegistry.TranslatingSetSymbol).getHead() != (object) Globals.FALSE)
											{
												return Globals.FALSE;
											}
											return Globals.TRUE;
										}
										else
										{
											return Globals.FALSE;
										}
									}
									else
									{
										return Globals.FALSE;
									}
								}
								else
								{
									return Globals.FALSE;
								}
							}
							else
							{
								return Globals.FALSE;
							}
						}
						else
						{
							return Globals.FALSE;
						}
					}
					else
					{
						return Globals.FALSE;
					}
				}
				else
				{
					return Globals.FALSE;
				}
			}
			else
			{
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Label 8. A symbolic value cannot be tested and raises `UnknownErrorException`. Any other
		/// non-FALSE value is returned unchanged, ending the "or". Only the exact `Globals.FALSE`
		/// instance moves on to test `IsFunctionWithParams` on `Dot` applied to `X` and `Id`, whose
		/// result continues at label 7.
		/// </summary>
		public Flowable ReduceWhenTrue(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((object) arg == (object) Globals.FALSE)
			{
				Flowable theValue = env.lookupVariable(SymbolRegistry.IsFunctionWithParamsSymbol).apply(env.lookupVariable(SymbolRegistry.DotSymbol).apply(env.lookupVariable(SymbolRegistry.XSymbol).crossCons(env.lookupVariable(SymbolRegistry.IdSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
				RuleClosure z = this;
				int z_uu_ID = 7;
				object[] object_array = new object[]{env, globals};
				return (Flowable) theValue.flatmap(new GenericInternalFunction(z, z_uu_ID, object_array));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Label 7, the third alternative of `RunForAll`'s chain. `XType` must be a VB user type
		/// and must not inherit from the type built by `TypeDot` from `IdAmp` of `VbPrefix` and of
		/// `ControlName`. The ByRef property table must also include the key built from
		/// `GetCompleteNameSafe` of `XType`, the separator and `Id`'s name. The result ends at
		/// label 6.
		/// </summary>
		public Flowable ReduceWhenBound(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((object) arg == (object) Globals.FALSE)
			{
				Flowable result;
				if ((object) env.lookupVariable(SymbolRegistry.IsVbUserTypeSymbol).apply(env.lookupVariable(SymbolRegistry.XTypeSymbol).crossCons(Compound.nil), null, globals).getHead() != (object) Globals.FALSE)
				{
					Flowable theValue2 = env.lookupVariable(SymbolRegistry.TypeInheritsSymbol);
					Flowable str1 = env.lookupVariable(SymbolRegistry.XTypeSymbol);
					Flowable theValue3 = env.lookupVariable(SymbolRegistry.TypeDotSymbol);
					Flowable theValue4 = env.lookupVariable(SymbolRegistry.IdAmpSymbol);
					Compound aCompound1;
					// Each one-element argument list is built on first use and kept in a static
					// `UpgradeAtomTable` field. Later calls from any closure reuse that same
					// `Compound` instance.
					if (UpgradeAtomTable.PendingCompound12 != null)
					{
						aCompound1 = UpgradeAtomTable.PendingCompound12;
					}
					else
					{
						aCompound1 = UpgradeAtomTable.PendingCompound12 = new Compound(UpgradeAtomTable.VbPrefix, Compound.nil);
					}
					Flowable str3 = theValue4.apply(aCompound1, null, globals);
					Flowable theValue5 = env.lookupVariable(SymbolRegistry.IdAmpSymbol);
					Compound aCompound2;
					if (UpgradeAtomTable.PendingCompound11 != null)
					{
						aCompound2 = UpgradeAtomTable.PendingCompound11;
					}
					else
					{
						aCompound2 = UpgradeAtomTable.PendingCompound11 = new Compound(UpgradeAtomTable.ControlName, Compound.nil);
					}
					Flowable theValue;
					// `theValue` is TRUE when the inheritance test fails, so a type that does
					// inherit stops here with FALSE.
					if ((object) theValue2.apply(str1.crossCons(theValue3.apply(str3.crossCons(theValue5.apply(aCompound2, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).getHead() != (object) Globals.FALSE)
					{
						theValue = Globals.FALSE;
					}
					else
					{
						theValue = Globals.TRUE;
					}
					if ((object) theValue.getHead() == (object) Globals.FALSE)
					{
						result = Globals.FALSE;
					}
					else
					{
						result = env.lookupVariable(SymbolRegistry.HashMultiElemIncludesSymbol).apply(env.lookupVariable(SymbolRegistry.IsPropValueByRefSymbol).crossCons(env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(MUtils.the_sexecuting(SymbolRegistry.GetCompleteNameSafeSymbol, env.lookupVariable(SymbolRegistry.SymbolTableSymbol)).apply(env.lookupVariable(SymbolRegistry.XTypeSymbol).crossCons(Compound.nil), null, globals).crossCons(((Sexp) UpgradeAtomTable.DotSeparator).crossCons(MUtils.the_sexecuting(SymbolRegistry.IdNameSymbol, env.lookupVariable(SymbolRegistry.IdSymbol)).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.PropertiesTableSymbol).crossCons(Compound.nil))), null, globals);
					}
				}
				else
				{
					result = Globals.FALSE;
				}
				RuleClosure z = this;
				int z_uu_ID = 6;
				object[] object_array = new object[]{env, globals};
				return (Flowable) result.flatmap(new GenericInternalFunction(z, z_uu_ID, object_array));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Label 6, the last step of `RunForAll`'s chain. It adds no alternative and only rejects a
		/// symbolic value; FALSE and every other constant come back as they are.
		/// </summary>
		public Flowable ReturnArgUnlessFalse(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((object) arg == (object) Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Same two-argument match as `BuildForAllFrame`, but the first argument is bound to `Item`
		/// rather than `X`, since `CheckNotCondition` reads `Item`.
		/// </summary>
		public Flowable BuildNotFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() == 2)
			{
				frame = (Frame) frame.addBinding(new Binding(SymbolRegistry.ItemSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				frame = (Frame) frame.addBinding(new Binding(SymbolRegistry.IdSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rule 2. `Item` must satisfy `IsToActiveX`. Next, `Dot(Item, Id)` must be a function with
		/// parameters or, through label 5, `name.Id` must be in the ByRef table. `Item` must then
		/// be neither in the web class library nor a user control. The Get-table lookup for the
		/// same key is returned as is.
		/// </summary>
		public Flowable CheckNotCondition(Environment env, Globals globals)
		{
			// `IsToActiveX` receives `Item` directly here, whereas `CheckAltCondition` passes the
			// type looked up for `Item`.
			if ((object) env.lookupVariable(SymbolRegistry.IsToActiveXSymbol).apply(env.lookupVariable(SymbolRegistry.ItemSymbol).crossCons(Compound.nil), null, globals).getHead() != (object) Globals.FALSE)
			{
				Flowable theValue = env.lookupVariable(SymbolRegistry.IsFunctionWithParamsSymbol).apply(env.lookupVariable(SymbolRegistry.DotSymbol).apply(env.lookupVariable(SymbolRegistry.ItemSymbol).crossCons(env.lookupVariable(SymbolRegistry.IdSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
				RuleClosure z = this;
				int z_uu_ID = 5;
				object[] object_array = new object[]{env, globals};
				if ((object) ((Flowable) theValue.flatmap(new GenericInternalFunction(z, z_uu_ID, object_array))).getHead() != (object) Globals.FALSE)
				{
					Flowable theValue2;
					if ((object) env.lookupVariable(SymbolRegistry.BelongsToWebClassLibrarySymbol).apply(env.lookupVariable(SymbolRegistry.ItemSymbol).crossCons(Compound.nil), null, globals).getHead() != (object) Globals.FALSE)
					{
						theValue2 = Globals.FALSE;
					}
					else
					{
						theValue2 = Globals.TRUE;
					}
					if ((object) theValue2.getHead() != (object) Globals.FALSE)
					{
						Flowable theValue3;
						if ((object) env.lookupVariable(SymbolRegistry.IsUserControlSymbol).apply(env.lookupVariable(SymbolRegistry.ItemSymbol).crossCons(Compound.nil), null, globals).getHead() != (object) Globals.FALSE)
						{
							theValue3 = Globals.FALSE;
						}
						else
						{
							theValue3 = Globals.TRUE;
						}
						if ((object) theValue3.getHead() != (object) Globals.FALSE)
						{
							// The key is `GetCompleteName` of `GetType(Item)`, the separator and
							// `Id`'s name. Whatever `HashMultiElemIncludes` returns is the rule's
							// answer, not reduced to TRUE or FALSE.
							return env.lookupVariable(SymbolRegistry.HashMultiElemIncludesSymbol).apply(env.lookupVariable(SymbolRegistry.IsPropWithGetSymbol).crossCons(env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(MUtils.the_sexecuting(SymbolRegistry.GetCompleteNameSymbol, env.lookupVariable(SymbolRegistry.SymbolTableSymbol)).apply(MUtils.the_sexecuting(SymbolRegistry.GetTypeSymbol, env.lookupVariable(SymbolRegistry.SymbolTableSymbol)).apply(env.lookupVariable(SymbolRegistry.ItemSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(((Sexp) UpgradeAtomTable.DotSeparator).crossCons(MUtils.the_sexecuting(SymbolRegistry.IdNameSymbol, env.lookupVariable(SymbolRegistry.IdSymbol)).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.PropertiesTableSymbol).crossCons(Compound.nil))), null, globals);
						}
						else
						{
							return Globals.FALSE;
						}
					}
					else
					{
						return Globals.FALSE;
					}
				}
				else
				{
					return Globals.FALSE;
				}
			}
			else
			{
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Label 5. A non-FALSE constant from the function-with-parameters test passes through.
		/// FALSE tries the ByRef table with `GetCompleteName` of `Item`'s type as the key,
		/// finishing at label 4.
		/// </summary>
		public Flowable ReduceWhenNegated(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((object) arg == (object) Globals.FALSE)
			{
				Flowable theValue = env.lookupVariable(SymbolRegistry.HashMultiElemIncludesSymbol).apply(env.lookupVariable(SymbolRegistry.IsPropValueByRefSymbol).crossCons(env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(MUtils.the_sexecuting(SymbolRegistry.GetCompleteNameSymbol, env.lookupVariable(SymbolRegistry.SymbolTableSymbol)).apply(MUtils.the_sexecuting(SymbolRegistry.GetTypeSymbol, env.lookupVariable(SymbolRegistry.SymbolTableSymbol)).apply(env.lookupVariable(SymbolRegistry.ItemSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(((Sexp) UpgradeAtomTable.DotSeparator).crossCons(MUtils.the_sexecuting(SymbolRegistry.IdNameSymbol, env.lookupVariable(SymbolRegistry.IdSymbol)).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.PropertiesTableSymbol).crossCons(Compound.nil))), null, globals);
				RuleClosure z = this;
				int z_uu_ID = 4;
				object[] object_array = new object[]{env, globals};
				return (Flowable) theValue.flatmap(new GenericInternalFunction(z, z_uu_ID, object_array));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Label 4, the end of `CheckNotCondition`'s "or"; it rejects symbolic values and returns
		/// every constant unchanged.
		/// </summary>
		public Flowable GuardNonFalse(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((object) arg == (object) Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Identical match to `BuildNotFrame`, binding `Item` and `Id` for `CheckAltCondition`.
		/// </summary>
		public Flowable BuildEitherFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() == 2)
			{
				frame = (Frame) frame.addBinding(new Binding(SymbolRegistry.ItemSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				frame = (Frame) frame.addBinding(new Binding(SymbolRegistry.IdSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rule 1. It has the same shape as `CheckNotCondition` with two differences. `IsToActiveX`
		/// is applied to `GetType(Item)`. The final test is an "or" of the Set table and then,
		/// through label 1, the Let table for `name.Id`, instead of the Get table.
		/// </summary>
		public Flowable CheckAltCondition(Environment env, Globals globals)
		{
			if ((object) env.lookupVariable(SymbolRegistry.IsToActiveXSymbol).apply(MUtils.the_sexecuting(SymbolRegistry.GetTypeSymbol, env.lookupVariable(SymbolRegistry.SymbolTableSymbol)).apply(env.lookupVariable(SymbolRegistry.ItemSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead() != (object) Globals.FALSE)
			{
				Flowable theValue = env.lookupVariable(SymbolRegistry.IsFunctionWithParamsSymbol).apply(env.lookupVariable(SymbolRegistry.DotSymbol).apply(env.lookupVariable(SymbolRegistry.ItemSymbol).crossCons(env.lookupVariable(SymbolRegistry.IdSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
				RuleClosure z = this;
				int z_uu_ID = 3;
				object[] object_array = new object[]{env, globals};
				// Labels 3 and 2 form the same "or" as labels 5 and 4 in `CheckNotCondition`,
				// except that `ReduceWhenEither` builds the ByRef key with `GetCompleteNameSafe`.
				if ((object) ((Flowable) theValue.flatmap(new GenericInternalFunction(z, z_uu_ID, object_array))).getHead() != (object) Globals.FALSE)
				{
					Flowable theValue2;
					if ((object) env.lookupVariable(SymbolRegistry.BelongsToWebClassLibrarySymbol).apply(env.lookupVariable(SymbolRegistry.ItemSymbol).crossCons(Compound.nil), null, globals).getHead() != (object) Globals.FALSE)
					{
						theValue2 = Globals.FALSE;
					}
					else
					{
						theValue2 = Globals.TRUE;
					}
					if ((object) theValue2.getHead() != (object) Globals.FALSE)
					{
						Flowable theValue3;
						if ((object) env.lookupVariable(SymbolRegistry.IsUserControlSymbol).apply(env.lookupVariable(SymbolRegistry.ItemSymbol).crossCons(Compound.nil), null, globals).getHead() != (object) Globals.FALSE)
						{
							theValue3 = Globals.FALSE;
						}
						else
						{
							theValue3 = Globals.TRUE;
						}
						if ((object) theValue3.getHead() != (object) Globals.FALSE)
						{
							Flowable theValue4 = env.lookupVariable(SymbolRegistry.HashMultiElemIncludesSymbol).apply(env.lookupVariable(SymbolRegistry.IsPropWithSetSymbol).crossCons(env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(MUtils.the_sexecuting(SymbolRegistry.GetCompleteNameSymbol, env.lookupVariable(SymbolRegistry.SymbolTableSymbol)).apply(MUtils.the_sexecuting(SymbolRegistry.GetTypeSymbol, env.lookupVariable(SymbolRegistry.SymbolTableSymbol)).apply(env.lookupVariable(SymbolRegistry.ItemSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(((Sexp) UpgradeAtomTable.DotSeparator).crossCons(MUtils.the_sexecuting(SymbolRegistry.IdNameSymbol, env.lookupVariable(SymbolRegistry.IdSymbol)).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.PropertiesTableSymbol).crossCons(Compound.nil))), null, globals);
							RuleClosure z_uu_this_uu_1 = this;
							// This is the second continuation in this method, so it has its own
							// variables and label 1. For example, a key found only in the Let
							// table gives FALSE from the Set lookup, and `ReduceWhenAll` then
							// returns the Let lookup.
							int z_uu_ID2 = 1;
							object[] object_array2 = new object[]{env, globals};
							return (Flowable) theValue4.flatmap(new GenericInternalFunction(z_uu_this_uu_1, z_uu_ID2, object_array2));
						}
						else
						{
							return Globals.FALSE;
						}
					}
					else
					{
						return Globals.FALSE;
					}
				}
				else
				{
					return Globals.FALSE;
				}
			}
			else
			{
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Label 3. FALSE moves on to the ByRef lookup keyed with `GetCompleteNameSafe` of `Item`'s
		/// type, continuing at label 2. Any other constant is returned as the answer.
		/// </summary>
		public Flowable ReduceWhenEither(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((object) arg == (object) Globals.FALSE)
			{
				Flowable theValue = env.lookupVariable(SymbolRegistry.HashMultiElemIncludesSymbol).apply(env.lookupVariable(SymbolRegistry.IsPropValueByRefSymbol).crossCons(env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(MUtils.the_sexecuting(SymbolRegistry.GetCompleteNameSafeSymbol, env.lookupVariable(SymbolRegistry.SymbolTableSymbol)).apply(MUtils.the_sexecuting(SymbolRegistry.GetTypeSymbol, env.lookupVariable(SymbolRegistry.SymbolTableSymbol)).apply(env.lookupVariable(SymbolRegistry.ItemSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(((Sexp) UpgradeAtomTable.DotSeparator).crossCons(MUtils.the_sexecuting(SymbolRegistry.IdNameSymbol, env.lookupVariable(SymbolRegistry.IdSymbol)).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.PropertiesTableSymbol).crossCons(Compound.nil))), null, globals);
				RuleClosure z = this;
				int z_uu_ID = 2;
				object[] object_array = new object[]{env, globals};
				return (Flowable) theValue.flatmap(new GenericInternalFunction(z, z_uu_ID, object_array));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Label 2, the end of the first "or" in `CheckAltCondition`; it passes constants through
		/// unchanged and rejects symbolic ones.
		/// </summary>
		public Flowable ReturnFalseUnlessTrue(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((object) arg == (object) Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Label 1. When the Set table lacks the key, the Let table is checked with the same
		/// `GetCompleteName`-based key, ending at label 0.
		/// </summary>
		public Flowable ReduceWhenAll(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((object) arg == (object) Globals.FALSE)
			{
				Flowable theValue = env.lookupVariable(SymbolRegistry.HashMultiElemIncludesSymbol).apply(env.lookupVariable(SymbolRegistry.IsPropWithLetSymbol).crossCons(env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(MUtils.the_sexecuting(SymbolRegistry.GetCompleteNameSymbol, env.lookupVariable(SymbolRegistry.SymbolTableSymbol)).apply(MUtils.the_sexecuting(SymbolRegistry.GetTypeSymbol, env.lookupVariable(SymbolRegistry.SymbolTableSymbol)).apply(env.lookupVariable(SymbolRegistry.ItemSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(((Sexp) UpgradeAtomTable.DotSeparator).crossCons(MUtils.the_sexecuting(SymbolRegistry.IdNameSymbol, env.lookupVariable(SymbolRegistry.IdSymbol)).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.PropertiesTableSymbol).crossCons(Compound.nil))), null, globals);
				RuleClosure z = this;
				int z_uu_ID = 0;
				object[] object_array = new object[]{env, globals};
				return (Flowable) theValue.flatmap(new GenericInternalFunction(z, z_uu_ID, object_array));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Label 0, the final pass-through of `CheckAltCondition`'s Set-or-Let test.
		/// </summary>
		public Flowable ReturnFalseIfNot(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((object) arg == (object) Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Rule 0 takes exactly one argument. A nil list, or a list with a second element, gives
		/// the empty stream. So does a single argument that `AMHelper.isType` does not accept as a
		/// `VbIdReference`. A match binds it to `Ref`.
		/// </summary>
		public Flowable BuildSingleFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!((object) exp == (object) Compound.nil) && (object) exp.cdr == (object) Compound.nil)
			{
				if (AMHelper.isType(SymbolRegistry.VbIdReferenceSymbol, exp.car, env, globals))
				{
					frame = (Frame) frame.addBinding(new Binding(SymbolRegistry.RefSymbol, (Flowable) exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Looks up `Ref`'s type through the symbol table and returns `IsEnum`'s result for it
		/// directly, with no continuation chain.
		/// </summary>
		public Flowable EvaluateSingle(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.IsEnumSymbol).apply(MUtils.the_sexecuting(SymbolRegistry.GetTypeSymbol, env.lookupVariable(SymbolRegistry.SymbolTableSymbol)).apply(env.lookupVariable(SymbolRegistry.RefSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Continuation entry for every `flatmap` in this class: the label picks the method, and
		/// `state` supplies `env` and `globals` in slots 0 and 1. The labels form four chains: 8,
		/// 7, 6 for rule 3; 5, 4 for rule 2; and 3, 2 and 1, 0 for rule 1. A label outside 0 to 8
		/// returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable call__rv = null;
			switch (label)
			{
				case 8: call__rv = ReduceWhenTrue(arg, (Environment) state[0], (Globals) state[1]); break;
				case 7: call__rv = ReduceWhenBound(arg, (Environment) state[0], (Globals) state[1]); break;
				case 6: call__rv = ReturnArgUnlessFalse(arg, (Environment) state[0], (Globals) state[1]); break;
				case 5: call__rv = ReduceWhenNegated(arg, (Environment) state[0], (Globals) state[1]); break;
				case 4: call__rv = GuardNonFalse(arg, (Environment) state[0], (Globals) state[1]); break;
				case 3: call__rv = ReduceWhenEither(arg, (Environment) state[0], (Globals) state[1]); break;
				case 2: call__rv = ReturnFalseUnlessTrue(arg, (Environment) state[0], (Globals) state[1]); break;
				case 1: call__rv = ReduceWhenAll(arg, (Environment) state[0], (Globals) state[1]); break;
				case 0: call__rv = ReturnFalseIfNot(arg, (Environment) state[0], (Globals) state[1]); break;
			}
			return call__rv;
		}
		/// <summary>
		/// Selects the rule `apply` runs: 3, 2, 1 or 0; the constructor assigns it.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Passes `env` to the `ClosureAtom` base, where `apply` and `getcopy` read it.
		/// </summary>
		public RuleClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Builds the frame for the chosen rule from `args` and, on a match, evaluates the rule in
		/// `env` adjoined with that frame. On no match, `exp` decides the result. For example, rule
		/// 0 called with two arguments and `exp` a symbol `s` returns `s`. An id outside 0 to 3
		/// matches no case and null is returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable theValue = null;
			Flowable evargs = null;
			switch (closureid)
			{
				case 3: 
					evargs = BuildForAllFrame(args, env, globals);
					if ((object) evargs != (object) KStream.theEmptyStream)
					{
						theValue = RunForAll(env.adjoin((Frame) evargs.getHead()), globals);
					}
					break;
				case 2: 
					evargs = BuildNotFrame(args, env, globals);
					if ((object) evargs != (object) KStream.theEmptyStream)
					{
						theValue = CheckNotCondition(env.adjoin((Frame) evargs.getHead()), globals);
					}
					break;
				case 1: 
					evargs = BuildEitherFrame(args, env, globals);
					if ((object) evargs != (object) KStream.theEmptyStream)
					{
						theValue = CheckAltCondition(env.adjoin((Frame) evargs.getHead()), globals);
					}
					break;
				case 0: 
					evargs = BuildSingleFrame(args, env, globals);
					if ((object) evargs != (object) KStream.theEmptyStream)
					{
						theValue = EvaluateSingle(env.adjoin((Frame) evargs.getHead()), globals);
					}
					break;
			}
			if ((object) evargs == (object) KStream.theEmptyStream)
			{
				// The reference check comes before the `SymbolAtom` test, so `CallXOperatorSymbol`
				// gives the empty stream even though another symbol would be returned itself. Any
				// non-symbol `exp` throws `OutOfTheLanguageException`.
				if ((object) exp == (object) SymbolRegistry.CallXOperatorSymbol)
				{
					theValue = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					theValue = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return theValue;
		}
		/// <summary>
		/// Keeps the rule id but binds a new closure to the given `env`, so its `apply` evaluates
		/// in that environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleClosure(closureid, env, null);
		}
	}
}
