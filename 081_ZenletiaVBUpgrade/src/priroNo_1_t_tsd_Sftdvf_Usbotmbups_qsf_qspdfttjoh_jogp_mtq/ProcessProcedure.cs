/*
 * Implements four one-argument procedures over enum names that read preprocessing info; each
 * instance is fixed to one of them by closureid. They report whether an enum name has an entry in
 * the qualification table, return the access modifier or the class name stored in that entry, or
 * build a type name from the enum's class name. apply picks the matcher and body for the id. Each
 * matcher accepts a single argument and binds it to EnumName in a frame, and the body runs in env
 * adjoined with that frame. When argument matching fails, apply falls back on exp itself.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Constants = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_OfxJoefy_mtq.Constants;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsf_qspdfttjoh_jogp_mtq
{
		/// <summary>
		/// A closure whose behavior depends only on closureid; getcopy keeps the id when rebinding
		/// to a new environment.
		/// </summary>
		[Serializable]
		public class ProcessProcedure: 
			ClosureAtom{
				
				public override Flowable apply(Compound args, Flowable exp, Globals globals)
				{
					Flowable value = null;
					Flowable flowtemp0 = null;
					// Ids are tested from 3 down to 0. An id outside 0..3 leaves flowtemp0 null,
					// so no body runs and value stays null.
					bool flowtemp1 = ((closureid == 3));
					if (flowtemp1)
					{
						flowtemp0 = MatchEnumQualifiedArgs(args, env, globals);
						// A failed match is signalled by reference equality with the shared empty
						// stream.
						flowtemp1 = (!((flowtemp0 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)));
						if (flowtemp1)
						{
							// The frame holding EnumName is layered over env, so the body sees
							// that binding along with the enclosing definitions it looks up.
							value = EnumQualifiedBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flowtemp0.getHead()), globals);
						}
					}
					else
					{
						flowtemp1 = (((closureid == 2)));
						if (flowtemp1)
						{
							flowtemp0 = MatchEnumAccessModifierArgs(args, env, globals);
							flowtemp1 = (!((flowtemp0 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)));
							if (flowtemp1)
							{
								value = EnumAccessModifierBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flowtemp0.getHead()), globals);
							}
						}
						else
						{
							flowtemp1 = (((closureid == 1)));
							if (flowtemp1)
							{
								flowtemp0 = MatchEnumClassNameArgs(args, env, globals);
								flowtemp1 = (!((flowtemp0 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)));
								if (flowtemp1)
								{
									value = EnumClassNameBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flowtemp0.getHead()), globals);
								}
							}
							else
							{
								flowtemp1 = (((closureid == 0)));
								if (flowtemp1)
								{
									flowtemp0 = MatchEnumTypeNameArgs(args, env, globals);
									flowtemp1 = (!((flowtemp0 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)));
									if (flowtemp1)
									{
										value = EnumTypeNameBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) flowtemp0.getHead()), globals);
									}
								}
							}
						}
					}
					// Reached for failed matches. For example, a call with two arguments makes
					// every matcher return the empty stream, and the result then depends on exp.
					flowtemp1 = (!((flowtemp0 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)));
					if (!flowtemp1)
					{
						// When exp is CallxOperator the result is the empty stream, a symbol exp
						// is returned as it is, and any other exp is rejected.
						flowtemp1 = (!((exp == Symbols.CallxOperator)));
						if (!flowtemp1)
						{
							value = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
						else
						{
							flowtemp1 = (!((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)));
							if (!flowtemp1)
							{
								value = exp;
							}
							else
							{
								throw new OutOfTheLanguageException(exp);
							}
						}
					}
					return value;
				}
				
				public override ClosureAtom getcopy(Environment env)
				{
					// globals is passed as null, which the constructor does not use.
					return new ProcessProcedure(closureid, env, null);
				}
				
				/// <summary>
				/// Selects the procedure apply runs: 0 type name, 1 class name, 2 access modifier,
				/// 3 qualified check.
				/// </summary>
				public int closureid = 0;
				
				public ProcessProcedure(int cid, Environment env, Globals globals) : 
					base(env)
				{
					this.closureid = cid;
				}
				
				/// <summary>
				/// Accepts exactly one argument: a non-nil list whose cdr is nil. For example (X)
				/// binds EnumName to X, while () or (X Y) give the empty stream.
				/// </summary>
				public Flowable MatchEnumQualifiedArgs(Compound exp, Environment env, Globals globals)
				{
					Frame cframe = PairFrame.nil;
					if ((((exp != Compound.nil) && (((Compound) exp.cdr) == Compound.nil))))
					{
						cframe = cframe.addBinding(new Binding(Symbols.EnumName, (Flowable) exp.car));
						return cframe;
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				
				/// <summary>
				/// Answers TRUE when gethash finds a non-null entry for EnumName in the
				/// qualification table, and FALSE when IsNull reports the lookup result as null.
				/// </summary>
				public Flowable EnumQualifiedBody(Environment env, Globals globals)
				{
					Flowable flowtemp2 = default(Flowable);
					if ((env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.Gethash).apply(env.lookupVariable(Symbols.EnumName).crossCons(env.lookupVariable(Symbols.PpinfoEnumsQualificationTable).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals).getHead() != Globals.FALSE))
					{
						Flowable flowtemp3 = Globals.FALSE;
						flowtemp2 = flowtemp3;
					}
					else
					{
						flowtemp2 = Globals.TRUE;
					}
					return flowtemp2;
				}
				
				/// <summary>
				/// Same single-argument check as MatchEnumQualifiedArgs.
				/// </summary>
				public Flowable MatchEnumAccessModifierArgs(Compound exp, Environment env, Globals globals)
				{
					Frame cframe = PairFrame.nil;
					if ((((exp != Compound.nil) && (((Compound) exp.cdr) == Compound.nil))))
					{
						cframe = cframe.addBinding(new Binding(Symbols.EnumName, (Flowable) exp.car));
						return cframe;
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				
				public Flowable EnumAccessModifierBody(Environment env, Globals globals)
				{
					return EnumAccessModifierLookup(env, globals);
				}
				
				/// <summary>
				/// Fetches the table entry for EnumName. If that entry is an Epair of two elements,
				/// the first one is bound as AccessModifier and returned; an entry of any other
				/// shape yields Constants.NoValue.
				/// </summary>
				public Flowable EnumAccessModifierLookup(Environment env, Globals globals)
				{
					Sexp result = env.lookupVariable(Symbols.Gethash).apply(env.lookupVariable(Symbols.EnumName).crossCons(env.lookupVariable(Symbols.PpinfoEnumsQualificationTable).crossCons((Flowable) Compound.nil)), null, globals).getHead();
					Flowable _D1 = null;
					Frame cframe = PairFrame.nil;
					if ((!(((_D1 = MatchAccessModifierPair(result, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
					{
						env = env.adjoin((Frame) _D1.getHead());
						return env.lookupVariable(Symbols.AccessModifier);
					}
					_D1 = PairFrame.nil;
					return Constants.NoValue;
				}
				
				/// <summary>
				/// A non-null result from wfeFunctorCheckExpression means exp has the Epair
				/// functor, and that result's cdr holds the pair's elements.
				/// </summary>
				public Flowable MatchAccessModifierPair(Sexp exp, Frame cframe, Environment env, Globals globals)
				{
					if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Symbols.Epair)) != null)))
					{
						return MatchAccessModifierPairArgs(((Compound) exp).cdr, cframe, env, globals);
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				
				/// <summary>
				/// Needs exactly two elements. For (M C), M is bound to AccessModifier and C to
				/// ClassName; one or three elements give the empty stream.
				/// </summary>
				public Flowable MatchAccessModifierPairArgs(Compound exp, Frame cframe, Environment env, Globals globals)
				{
					if ((exp.Length() == 2))
					{
						cframe = cframe.addBinding(new Binding(Symbols.AccessModifier, (Flowable) exp.car));
						exp = exp.cdr;
						cframe = cframe.addBinding(new Binding(Symbols.ClassName, (Flowable) exp.car));
						exp = exp.cdr;
						return cframe;
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				
				/// <summary>
				/// Same single-argument check as MatchEnumQualifiedArgs.
				/// </summary>
				public Flowable MatchEnumClassNameArgs(Compound exp, Environment env, Globals globals)
				{
					Frame cframe = PairFrame.nil;
					if ((((exp != Compound.nil) && (((Compound) exp.cdr) == Compound.nil))))
					{
						cframe = cframe.addBinding(new Binding(Symbols.EnumName, (Flowable) exp.car));
						return cframe;
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				
				public Flowable EnumClassNameBody(Environment env, Globals globals)
				{
					return EnumClassNameLookup(env, globals);
				}
				
				/// <summary>
				/// Same table lookup and pair match as EnumAccessModifierLookup, but returns the
				/// second element, which is bound as ClassName.
				/// </summary>
				public Flowable EnumClassNameLookup(Environment env, Globals globals)
				{
					Sexp result = env.lookupVariable(Symbols.Gethash).apply(env.lookupVariable(Symbols.EnumName).crossCons(env.lookupVariable(Symbols.PpinfoEnumsQualificationTable).crossCons((Flowable) Compound.nil)), null, globals).getHead();
					Flowable _D1 = null;
					Frame cframe = PairFrame.nil;
					if ((!(((_D1 = MatchClassNamePair(result, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
					{
						env = env.adjoin((Frame) _D1.getHead());
						return env.lookupVariable(Symbols.ClassName);
					}
					_D1 = PairFrame.nil;
					return Constants.NoValue;
				}
				
				public Flowable MatchClassNamePair(Sexp exp, Frame cframe, Environment env, Globals globals)
				{
					if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Symbols.Epair)) != null)))
					{
						return MatchClassNamePairArgs(((Compound) exp).cdr, cframe, env, globals);
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				
				/// <summary>
				/// Binds both pair elements exactly as MatchAccessModifierPairArgs does, so each
				/// lookup reads its own variable from an identical frame.
				/// </summary>
				public Flowable MatchClassNamePairArgs(Compound exp, Frame cframe, Environment env, Globals globals)
				{
					if ((exp.Length() == 2))
					{
						cframe = cframe.addBinding(new Binding(Symbols.AccessModifier, (Flowable) exp.car));
						exp = exp.cdr;
						cframe = cframe.addBinding(new Binding(Symbols.ClassName, (Flowable) exp.car));
						exp = exp.cdr;
						return cframe;
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				
				/// <summary>
				/// Same single-argument check as MatchEnumQualifiedArgs.
				/// </summary>
				public Flowable MatchEnumTypeNameArgs(Compound exp, Environment env, Globals globals)
				{
					Frame cframe = PairFrame.nil;
					if ((((exp != Compound.nil) && (((Compound) exp.cdr) == Compound.nil))))
					{
						cframe = cframe.addBinding(new Binding(Symbols.EnumName, (Flowable) exp.car));
						return cframe;
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				
				/// <summary>
				/// Starts Result at Constants.InitialResult and ClassName at nil. If
				/// PpinfoExistsEnumName answers FALSE, ClassName stays nil, IsStringQuery then
				/// answers FALSE, and the initial result is returned unchanged. Otherwise ClassName
				/// is set from PpinfoGetEnumClassName, and when that value is a string
				/// AppendCoclassSuffix rewrites Result. Each step is forced with forceAllSolutions,
				/// so its assignment is in place before the next step reads it.
				/// </summary>
				public Flowable EnumTypeNameBody(Environment env, Globals globals)
				{
					((Sexp) env.defineVariable(Symbols.Result, Constants.InitialResult)).forceAllSolutions();
					((Sexp) env.defineVariable(Symbols.ClassName, (Flowable) Compound.nil)).forceAllSolutions();
					((Flowable) env.lookupVariable(Symbols.PpinfoExistsEnumName).apply(env.lookupVariable(Symbols.EnumName).crossCons((Flowable) Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(Symbols.ClassName, env.lookupVariable(Symbols.PpinfoGetEnumClassName).apply(env.lookupVariable(Symbols.EnumName).crossCons((Flowable) Compound.nil), null, globals))).forceAllSolutions();
					((Flowable) env.lookupVariable(Symbols.IsStringQuery).apply(env.lookupVariable(Symbols.ClassName).crossCons((Flowable) Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : AppendCoclassSuffix(env, globals)).forceAllSolutions();
					// Read back from the environment, because AppendCoclassSuffix changes Result
					// by assignment and its return value is discarded.
					return env.lookupVariable(Symbols.Result);
				}
				
				/// <summary>
				/// Asks the InterfacesManager's IsAClassWithInterface about ClassName. If the
				/// answer is not FALSE, Result becomes ClassName followed by CoclassSufixStr
				/// through StringAppend; otherwise Result stays the bare class name.
				/// </summary>
				public Flowable AppendCoclassSuffix(Environment env, Globals globals)
				{
					// Assigned first so that the append below extends the class name and not the
					// initial result.
					env.setVariable(Symbols.Result, env.lookupVariable(Symbols.ClassName)).forceAllSolutions();
					return (Flowable) MUtils.the_sexecuting(Symbols.IsAClassWithInterface, env.lookupVariable(Symbols.InterfacesManager)).apply(env.lookupVariable(Symbols.ClassName).crossCons((Flowable) Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(Symbols.Result, env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.Result).crossCons(env.lookupVariable(Symbols.CoclassSufixStr).crossCons((Flowable) Compound.nil)), null, globals));
				}
			}
		}
