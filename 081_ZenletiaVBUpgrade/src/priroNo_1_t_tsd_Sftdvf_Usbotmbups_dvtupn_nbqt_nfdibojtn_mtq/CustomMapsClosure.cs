/*
 * Implements a closure whose apply chooses, by closureid, one of four custom-mapping procedures:
 * declaration mapping (3), a catch-all (2), method declaration lookup (1) and reference lookup
 * (0). Each procedure first matches the argument list into a Frame of bindings, or returns
 * theEmptyStream on failure. It then evaluates a body in env adjoined with that frame. The bodies
 * define variables such as CompleteName, Info and CmSymbol in that environment, then query mapping
 * data. The result is tested against an ordered list of Bag-functor shapes, and unrecognised
 * shapes are reported through ReportErrorToConsole. Under CallXOperator, cases 3 and 2 stream
 * their body over every match through GenericInternalFunction objects that call dispatches by
 * label.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.kni;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvtupn_nbqt_nfdibojtn_mtq
{

	[Serializable]
	public class CustomMapsClosure : ClosureAtom
	{
		public int closureid;

		/// <summary>
		/// Only cid is kept; env goes to ClosureAtom and globals is not stored, which is why
		/// getcopy can pass null.
		/// </summary>
		public CustomMapsClosure(int cid, Environment env, Globals globals):
			base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Cases 1 and 0 always run their body once, on the head frame, whatever exp is. Cases 3
		/// and 2 do so only for a plain call; under CallXOperator they flatmap every frame through
		/// labels 2 and 0. When the matcher fails, CallXOperator gets an empty stream, a SymbolAtom
		/// exp is returned as is, and anything else raises OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable matchresult = null;
			switch (closureid)
			{
				case 3:

					matchresult = MatchDeclarationArgs(args, env, globals);
					if (matchresult != KStream.theEmptyStream)
					{
						if (exp != CustomMappingSymbols.CallXOperator)
						{
							// These direct returns skip the fallback below; only the CallXOperator
							// branches leave the switch through result.
							return GetMapForDeclarationBody(env.adjoin(matchresult.getHead() as Frame), globals);
						}
						else
						{
							result = matchresult.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
						}
					}
					break;
				case 2:

					matchresult = MatchAnythingArgs(args, env, globals);
					if (matchresult != KStream.theEmptyStream)
					{
						if (exp != CustomMappingSymbols.CallXOperator)
						{
							return AnythingBody(env.adjoin(matchresult.getHead() as Frame), globals);
						}
						else
						{
							result = matchresult.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
						}
					}
					break;
				case 1:

					matchresult = MatchMethodDeclarationArgs(args, env, globals);
					if (matchresult != KStream.theEmptyStream)
					{
						return GetMethodDeclarationBody(env.adjoin(matchresult.getHead() as Frame), globals);
					}
					break;
				case 0:

					matchresult = MatchReferenceArgs(args, env, globals);
					if (matchresult != KStream.theEmptyStream)
					{
						return GetMapForReferenceBody(env.adjoin(matchresult.getHead() as Frame), globals);
					}
					break;
			}

			if (matchresult == KStream.theEmptyStream)
			{
				if (exp == CustomMappingSymbols.CallXOperator)
				{
					return KStream.theEmptyStream;
				}
				else if (exp as SymbolAtom != null)
				{
					return exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}

			return result;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			return new CustomMapsClosure(closureid, env, null);
		}

		/// <summary>
		/// Needs exactly two arguments: the first becomes ProjectName and the second CompleteName.
		/// CheckCustomMapsEnabled then keeps the frame only while IsCustomMapsEnabledVar is not
		/// FALSE.
		/// </summary>
		public Flowable MatchDeclarationArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(CustomMappingSymbols.ProjectName, exp.car as Flowable));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}

			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return CheckCustomMapsEnabled(BindCompleteName(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// matchresult is the frame returned by BindCompleteName, so it is adjoined directly. A
		/// single flag value is compared with Globals.FALSE; a multi-valued flag is filtered value
		/// by value through label 1 in call.
		/// </summary>
		public Flowable CheckCustomMapsEnabled(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable result2;
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}

			result2 = null;
			result2 = IsCustomMapsEnabled(env.adjoin(matchresult as Frame), globals);
			if (result2 == KStream.theEmptyStream)
			{
				result2 = KStream.theEmptyStream;
			}
			else
			{
				if (result2.isSingletonStream())
				{
					if (result2 != Globals.FALSE)
					{
						result2 = matchresult;
					}
					else
					{
						result2 = KStream.theEmptyStream;
					}
				}
				else
				{
					result2 = result2.flatmap(new GenericInternalFunction(this, 1, new object[] { matchresult }));
				}
			}

			return result2;
		}

		public Flowable IsCustomMapsEnabled(Environment env, Globals globals)
		{
			return env.lookupVariable(CustomMappingSymbols.IsCustomMapsEnabledVar);
		}

		public Flowable BindCompleteName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(CustomMappingSymbols.CompleteName, exp as Flowable));
			return cframe;
		}

		/// <summary>
		/// Body of case 3: CmSymbol starts as Compound.nil, and Info holds the wrapped string from
		/// CustomMaps.GetMapForDeclaration for ProjectName and CompleteName. Only when NullQuery is
		/// FALSE for Info is the string parsed with ReadFromString, evaluated by Eval in
		/// env.optimize() and stored in CmSymbol. MatchDeclarationMap then classifies CmSymbol.
		/// </summary>
		public Flowable GetMapForDeclarationBody(Environment env, Globals globals)
		{
			// CmSymbol is defined first so that MatchDeclarationMap finds Compound.nil, and
			// returns nil, when there is no map text.
			env.defineVariable(CustomMappingSymbols.CmSymbol, Compound.nil).forceAllSolutions();
			env.defineVariable(CustomMappingSymbols.Info, ImportUtils.wrapString(CustomMaps.GetMapForDeclaration(ImportUtils.unWrapAsString(env.lookupVariable(CustomMappingSymbols.ProjectName)), ImportUtils.unWrapAsString(env.lookupVariable(CustomMappingSymbols.CompleteName))))).forceAllSolutions();
			Flowable hasInfo;
			if (env.lookupVariable(CustomMappingSymbols.NullQuery).apply(env.lookupVariable(CustomMappingSymbols.Info).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
			{
				hasInfo = Globals.FALSE;
			}
			else
			{
				hasInfo = Globals.TRUE;
			}
			(hasInfo.getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(CustomMappingSymbols.CmSymbol, env.lookupVariable(CustomMappingSymbols.Eval).apply(env.lookupVariable(CustomMappingSymbols.ReadFromString).apply(env.lookupVariable(CustomMappingSymbols.Info).crossCons(Compound.nil), null, globals).crossCons(env.optimize().crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			return MatchDeclarationMap(env, globals);
		}

		/// <summary>
		/// Tries the shapes of CmSymbol in a fixed order and returns from the first that matches:
		/// nil, then a three-argument Bag that is all nil, name only, name and type, and finally
		/// name, type and modifiers. The order matters because the later matchers check less. (Bag
		/// nil nil nil) would also pass the name-only test with TargetName nil, so it must reach
		/// the empty case first and map to DeleteDeclAtom. Anything else is reported by
		/// ReportWrongMap and gives Compound.nil.
		/// </summary>
		public Flowable MatchDeclarationMap(Environment env, Globals globals)
		{
			Sexp candidate10 = env.lookupVariable(CustomMappingSymbols.CmSymbol).getHead();
			Flowable matchresult = null;
			Frame cframe = PairFrame.nil;
			matchresult = MatchNilDeclaration(candidate10, PairFrame.nil, env, globals);
			if (matchresult != KStream.theEmptyStream)
			{
				return Compound.nil;
			}

			matchresult = MatchEmptyBag(candidate10, cframe, env, globals);
			if (matchresult != KStream.theEmptyStream)
			{
				env = env.adjoin(matchresult.getHead() as Frame);
				// A deletion: CustomDeclMappingArrow receives DeleteDeclAtom and two empty Segment
				// values.
				return env.lookupVariable(CustomMappingSymbols.CustomDeclMappingArrow).apply(SyntaxAtoms.DeleteDeclAtom.crossCons(env.lookupVariable(CustomMappingSymbols.Segment).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(CustomMappingSymbols.Segment).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals);
			}

			matchresult = MatchBagWithName(candidate10, cframe, env, globals);
			if (matchresult != KStream.theEmptyStream)
			{
				env = env.adjoin(matchresult.getHead() as Frame);
				return env.lookupVariable(CustomMappingSymbols.CustomDeclMappingArrow).apply(env.lookupVariable(CustomMappingSymbols.TargetName).crossCons(env.lookupVariable(CustomMappingSymbols.Segment).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(CustomMappingSymbols.Segment).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals);
			}

			matchresult = MatchBagWithType(candidate10, cframe, env, globals);
			if (matchresult != KStream.theEmptyStream)
			{
				env = env.adjoin(matchresult.getHead() as Frame);
				// StringToTypeRescue converts the TargetType value before it is passed on; the
				// third part is still an empty Segment.
				return env.lookupVariable(CustomMappingSymbols.CustomDeclMappingArrow).apply(env.lookupVariable(CustomMappingSymbols.TargetName).crossCons(env.lookupVariable(CustomMappingSymbols.StringToTypeRescue).apply(env.lookupVariable(CustomMappingSymbols.TargetType).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(CustomMappingSymbols.Segment).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals);
			}

			matchresult = MatchBagWithModifiers(candidate10, cframe, env, globals);
			if (matchresult != KStream.theEmptyStream)
			{
				env = env.adjoin(matchresult.getHead() as Frame);
				return env.lookupVariable(CustomMappingSymbols.CustomDeclMappingArrow).apply(env.lookupVariable(CustomMappingSymbols.TargetName).crossCons(env.lookupVariable(CustomMappingSymbols.StringToTypeRescue).apply(env.lookupVariable(CustomMappingSymbols.TargetType).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(CustomMappingSymbols.StringToModifiersRescue).apply(env.lookupVariable(CustomMappingSymbols.TargetVisibilityModifiers).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
			}

			matchresult = BindDeclarationOther(candidate10, PairFrame.nil, env, globals);
			if (matchresult != KStream.theEmptyStream)
			{
				env = env.adjoin(matchresult.getHead() as Frame);
				return ReportWrongMap(env, globals);
			}

			throw new OutOfTheLanguageException(SyntaxAtoms.MatchCaseAtom);
		}

		/// <summary>
		/// Sends WrongMapAtom, the CompleteName and the unmatched value to ReportErrorToConsole and
		/// forces the call. It then yields Compound.nil, the same result as having no map.
		/// </summary>
		public Flowable ReportWrongMap(Environment env, Globals globals)
		{
			env.lookupVariable(CustomMappingSymbols.ReportErrorToConsole).apply(SyntaxAtoms.WrongMapAtom.crossCons(env.lookupVariable(CustomMappingSymbols.CompleteName).crossCons(env.lookupVariable(CustomMappingSymbols.OtherSymbol).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			return Compound.nil;
		}

		public Flowable BindDeclarationOther(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(CustomMappingSymbols.OtherSymbol, expr as Flowable));
			return cframe;
		}

		/// <summary>
		/// A non-null result from wfeFunctorCheckExpression is treated as a Bag form whose cdr is
		/// the argument list. The Bag matchers below differ only in their argument checks.
		/// </summary>
		public Flowable MatchBagWithModifiers(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CustomMappingSymbols.Bag)) != null)
			{
				return MatchBagWithModifiersArgs((exp as Compound).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts any three arguments and binds them to TargetName, TargetType and
		/// TargetVisibilityModifiers, with no check on their values.
		/// </summary>
		public Flowable MatchBagWithModifiersArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(CustomMappingSymbols.TargetName, exp.car as Flowable));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(CustomMappingSymbols.TargetType, exp.car as Flowable));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(CustomMappingSymbols.TargetVisibilityModifiers, exp.car as Flowable));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchBagWithType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CustomMappingSymbols.Bag)) != null)
			{
				return MatchBagWithTypeArgs((exp as Compound).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Three arguments, and the third must be Compound.nil (compared by reference); binds name
		/// and type.
		/// </summary>
		public Flowable MatchBagWithTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(CustomMappingSymbols.TargetName, exp.car as Flowable));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(CustomMappingSymbols.TargetType, exp.car as Flowable));
				exp = exp.cdr;
				if (exp.car != Compound.nil)
				{
					return KStream.theEmptyStream;
				}
				else
				{
					exp = exp.cdr;
					return cframe;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchBagWithName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CustomMappingSymbols.Bag)) != null)
			{
				return MatchBagWithNameArgs((exp as Compound).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Three arguments: binds TargetName from the first without checking it, and requires the
		/// other two to be Compound.nil.
		/// </summary>
		public Flowable MatchBagWithNameArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(CustomMappingSymbols.TargetName, exp.car as Flowable));
				exp = exp.cdr;
				if (exp.car != Compound.nil)
				{
					return KStream.theEmptyStream;
				}
				else
				{
					exp = exp.cdr;
					if (exp.car != Compound.nil)
					{
						return KStream.theEmptyStream;
					}
					else
					{
						exp = exp.cdr;
						return cframe;
					}
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchEmptyBag(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CustomMappingSymbols.Bag)) != null)
			{
				return MatchEmptyBagArgs((exp as Compound).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Three arguments that must all be Compound.nil; binds nothing.
		/// </summary>
		public Flowable MatchEmptyBagArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				if (exp.car != Compound.nil)
				{
					return KStream.theEmptyStream;
				}
				else
				{
					exp = exp.cdr;
					if (exp.car != Compound.nil)
					{
						return KStream.theEmptyStream;
					}
					else
					{
						exp = exp.cdr;
						if (exp.car != Compound.nil)
						{
							return KStream.theEmptyStream;
						}
						else
						{
							exp = exp.cdr;
							return cframe;
						}
					}
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches only Compound.nil itself and leaves cframe as given.
		/// </summary>
		public Flowable MatchNilDeclaration(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (expr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}

			return cframe;
		}

		/// <summary>
		/// Case 2 matcher: binds Anything to a segment over all arguments and never fails, so case
		/// 2 answers every call with Compound.nil from AnythingBody.
		/// </summary>
		public Flowable MatchAnythingArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return BindAnythingSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindAnythingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(CustomMappingSymbols.Anything, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable AnythingBody(Environment env, Globals globals)
		{
			return Compound.nil;
		}

		/// <summary>
		/// Case 1 matcher: exactly two arguments, bound to EnumCompleteName and FieldName.
		/// </summary>
		public Flowable MatchMethodDeclarationArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(CustomMappingSymbols.EnumCompleteName, exp.car as Flowable));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(CustomMappingSymbols.FieldName, exp.car as Flowable));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body of case 1: CompleteName becomes StringAppend of EnumCompleteName, DotStringAtom and
		/// FieldName, and CmSymbol becomes the GetInfoForMethodDeclaration result for it. The
		/// result is the value that the_sexecuting gives for NewMethodName in CmSymbol. It is
		/// Compound.nil instead when NullQuery accepts CmSymbol, or when EqualQuery finds
		/// NewMethodName equal to DeleteDeclAtom.
		/// </summary>
		public Flowable GetMethodDeclarationBody(Environment env, Globals globals)
		{
			env.defineVariable(CustomMappingSymbols.CompleteName, env.lookupVariable(CustomMappingSymbols.StringAppend).apply(env.lookupVariable(CustomMappingSymbols.EnumCompleteName).crossCons(SyntaxAtoms.DotStringAtom.crossCons(env.lookupVariable(CustomMappingSymbols.FieldName).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
			env.defineVariable(CustomMappingSymbols.CmSymbol, env.lookupVariable(CustomMappingSymbols.GetInfoForMethodDeclaration).apply(env.lookupVariable(CustomMappingSymbols.CompleteName).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			return env.lookupVariable(CustomMappingSymbols.NullQuery).apply(env.lookupVariable(CustomMappingSymbols.CmSymbol).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(CustomMappingSymbols.EqualQuery).apply(MUtils.the_sexecuting(CustomMappingSymbols.NewMethodName, env.lookupVariable(CustomMappingSymbols.CmSymbol)).crossCons(SyntaxAtoms.DeleteDeclAtom.crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? MUtils.the_sexecuting(CustomMappingSymbols.NewMethodName, env.lookupVariable(CustomMappingSymbols.CmSymbol)) : Compound.nil : Compound.nil;
		}

		/// <summary>
		/// Case 0 matcher: the same two-argument check and bindings as MatchMethodDeclarationArgs.
		/// </summary>
		public Flowable MatchReferenceArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(CustomMappingSymbols.EnumCompleteName, exp.car as Flowable));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(CustomMappingSymbols.FieldName, exp.car as Flowable));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body of case 0: builds CompleteName the same way as GetMethodDeclarationBody, then
		/// MatchReferenceMap interprets the lookup for it.
		/// </summary>
		public Flowable GetMapForReferenceBody(Environment env, Globals globals)
		{
			env.defineVariable(CustomMappingSymbols.CompleteName, env.lookupVariable(CustomMappingSymbols.StringAppend).apply(env.lookupVariable(CustomMappingSymbols.EnumCompleteName).crossCons(SyntaxAtoms.DotStringAtom.crossCons(env.lookupVariable(CustomMappingSymbols.FieldName).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
			return MatchReferenceMap(env, globals);
		}

		/// <summary>
		/// Classifies the value InvokeGetMapForReference returns for CompleteName; the first match
		/// wins. nil or (Bag MemberAtom nil) give Compound.nil, (Bag MemberAtom name) gives name,
		/// and anything else is reported by ReportWrongMapFile.
		/// </summary>
		public Flowable MatchReferenceMap(Environment env, Globals globals)
		{
			Sexp candidate11 = env.lookupVariable(CustomMappingSymbols.InvokeGetMapForReference).apply(env.lookupVariable(CustomMappingSymbols.CompleteName).crossCons(Compound.nil), null, globals).getHead();
			Flowable matchresult = null;
			Frame cframe = PairFrame.nil;
			matchresult = MatchNilReference(candidate11, PairFrame.nil, env, globals);
			if (matchresult != KStream.theEmptyStream)
			{
				return Compound.nil;
			}

			matchresult = MatchEmptyMemberBag(candidate11, cframe, env, globals);
			if (matchresult != KStream.theEmptyStream)
			{
				return Compound.nil;
			}

			matchresult = MatchMemberBag(candidate11, cframe, env, globals);
			if (matchresult != KStream.theEmptyStream)
			{
				env = env.adjoin(matchresult.getHead() as Frame);
				return env.lookupVariable(CustomMappingSymbols.TargetName);
			}

			matchresult = BindReferenceOther(candidate11, PairFrame.nil, env, globals);
			if (matchresult != KStream.theEmptyStream)
			{
				env = env.adjoin(matchresult.getHead() as Frame);
				return ReportWrongMapFile(env, globals);
			}

			throw new OutOfTheLanguageException(SyntaxAtoms.MatchCaseAtom);
		}

		/// <summary>
		/// Same as ReportWrongMap but with WrongMapFileAtom as the message tag.
		/// </summary>
		public Flowable ReportWrongMapFile(Environment env, Globals globals)
		{
			env.lookupVariable(CustomMappingSymbols.ReportErrorToConsole).apply(SyntaxAtoms.WrongMapFileAtom.crossCons(env.lookupVariable(CustomMappingSymbols.CompleteName).crossCons(env.lookupVariable(CustomMappingSymbols.OtherSymbol).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			return Compound.nil;
		}

		public Flowable BindReferenceOther(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(CustomMappingSymbols.OtherSymbol, expr as Flowable));
			return cframe;
		}

		public Flowable MatchMemberBag(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CustomMappingSymbols.Bag)) != null)
			{
				return MatchMemberBagArgs((exp as Compound).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Exactly two arguments, and the first must be equalp to MemberAtom; the second is bound
		/// to TargetName.
		/// </summary>
		public Flowable MatchMemberBagArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				if (!exp.car.equalp(SyntaxAtoms.MemberAtom))
				{
					return KStream.theEmptyStream;
				}
				else
				{
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(CustomMappingSymbols.TargetName, exp.car as Flowable));
					exp = exp.cdr;
					return cframe;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchEmptyMemberBag(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CustomMappingSymbols.Bag)) != null)
			{
				return MatchEmptyMemberBagArgs((exp as Compound).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Like MatchMemberBagArgs, but the second argument must be Compound.nil and nothing is
		/// bound.
		/// </summary>
		public Flowable MatchEmptyMemberBagArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				if (!exp.car.equalp(SyntaxAtoms.MemberAtom))
				{
					return KStream.theEmptyStream;
				}
				else
				{
					exp = exp.cdr;
					if (exp.car != Compound.nil)
					{
						return KStream.theEmptyStream;
					}
					else
					{
						exp = exp.cdr;
						return cframe;
					}
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchNilReference(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (expr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}

			return cframe;
		}

		/// <summary>
		/// Continuations created in this class. Label 2 runs GetMapForDeclarationBody and label 0
		/// runs AnythingBody on each streamed frame. Label 1 keeps the captured frame in state[0]
		/// only when the flag value arg is not Globals.FALSE.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 2:

					// The adjoined environment passes through the shared
					// InternalFunction.addjoinresult field and is read back on the next line, so
					// nothing that writes that field should go between them.
					InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Frame);
					result = GetMapForDeclarationBody(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 1:

					if (arg != Globals.FALSE)
					{
						result = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 0:

					InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Frame);
					result = AnythingBody(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
			}

			return result;
		}
	}
}
