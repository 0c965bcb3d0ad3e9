/*
 * Implements four closure bodies for the Kablok evaluator, chosen in apply by closureid: a
 * not-supported test on the current type's complete name (3), a rewrite of a single constructor
 * call whose name string has no dot (2), a pass-through of one argument bound as TypeResult (1),
 * and a lookup of one argument bound as Id through ResRefAsType (0). Steps that return a Flowable
 * are chained with flatmap over GenericInternalFunction objects, each carrying a label and
 * captured state, and call maps each label back to the next method. Pattern matches pass a Frame
 * of bindings along through addBinding. A failed match yields KStream.theEmptyStream, which apply
 * turns into its fallback result.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

using Object = System.Object;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq {
/// <summary>
/// A closure whose argument pattern and body are selected by closureid. The environment passed to
/// the base constructor is the env that every body extends with adjoin.
/// </summary>
[System.Serializable()]
	public class StringBuiltin:ClosureAtom
	{
		/// <summary>
		/// Body for closureid 3. It first applies the GetCompleteName slot of SymbolTableCache to
		/// the result of Reduce and defines that value as CompleteName in env. All solutions are
		/// forced so the binding exists before any link of the chain below looks it up.
		/// </summary>
		public Flowable IsNotSupportedBody(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 (env.defineVariable(SymbolCatalog.CompleteName, 
				  (Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.SymbolTableCache)).apply(
					  env.lookupVariable(SymbolCatalog.Reduce).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals)))  ).forceAllSolutions();
			
			
			// First test of the or-chain: IsNotSupportedType applied to CompleteName.
			Flowable prems =  (env.lookupVariable(SymbolCatalog.IsNotSupportedType).apply(
				  env.lookupVariable(SymbolCatalog.CompleteName).crossCons(Compound.nil), null, globals));
			// Label 13 resumes in OrAncestorsNotSupported, which chains labels 12, 11, 10 and 9 in
			// turn. The tests therefore run in that order, and the first non-false value passes
			// through the remaining links unchanged.
			return prems.flatmap( new GenericInternalFunction(this, 13, new Object[]{env, globals} ));
		}

		/// <summary>
		/// Or-link: a non-false arg is already the answer and is returned unchanged, and only FALSE
		/// makes the link evaluate its own test. Here the test negates AncestorsSupported applied
		/// to Reduce's result: it is TRUE when that call's head is FALSE, and FALSE otherwise.
		/// </summary>
		public Flowable OrAncestorsNotSupported(Sexp arg, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A symbolic value cannot be compared with FALSE, so every or-link rejects it with
			// UnknownErrorException instead of picking a branch.
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			
			
			if (arg == Globals.FALSE)
			{
				// The negated value continues through label 12 into OrIsVbAppType.
				return  (env.lookupVariable(SymbolCatalog.AncestorsSupported).apply(
					  env.lookupVariable(SymbolCatalog.Reduce).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).getHead()!=Globals.FALSE?Globals.FALSE:Globals.TRUE).flatmap( new GenericInternalFunction(this, 12, new Object[]{env, globals} ));
			}
			else
			{	return arg;}
		}

		/// <summary>
		/// Or-link that tests, through IsEqual, whether CompleteName equals VbAppTypeName, then
		/// continues with label 11.
		/// </summary>
		public Flowable OrIsVbAppType(Sexp arg, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			
			
			if (arg == Globals.FALSE)
			{
				return  (env.lookupVariable(SymbolCatalog.IsEqual).apply(
					  env.lookupVariable(SymbolCatalog.CompleteName).crossCons(UpgradeAtoms.VbAppTypeName.crossCons(Compound.nil)), null, globals)).flatmap( new GenericInternalFunction(this, 11, new Object[]{env, globals} ));
			}
			else
			{	return arg;}
		}

		/// <summary>
		/// Or-link that tests CompleteName against VbScreenTypeName, then continues with label 10.
		/// </summary>
		public Flowable OrIsVbScreenType(Sexp arg, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			
			
			if (arg == Globals.FALSE)
			{
				return  (env.lookupVariable(SymbolCatalog.IsEqual).apply(
					  env.lookupVariable(SymbolCatalog.CompleteName).crossCons(UpgradeAtoms.VbScreenTypeName.crossCons(Compound.nil)), null, globals)).flatmap( new GenericInternalFunction(this, 10, new Object[]{env, globals} ));
			}
			else
			{	return arg;}
		}

		/// <summary>
		/// Or-link for a library type without a mapping. It yields the IsNull test of
		/// GetTypeMapsAllSources on CompleteName only when IsMapping is non-false and IsFromUser on
		/// Reduce's result is FALSE; in any other case it yields FALSE. Either way the result
		/// continues with label 9.
		/// </summary>
		public Flowable OrIsUnmappedLibraryType(Sexp arg, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			
			
			if (arg == Globals.FALSE)
			{
				return (env.lookupVariable(SymbolCatalog.IsMapping).getHead()!=Globals.FALSE? ((env.lookupVariable(SymbolCatalog.IsFromUser).apply(
					  env.lookupVariable(SymbolCatalog.Reduce).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).getHead()!=Globals.FALSE?Globals.FALSE:Globals.TRUE).getHead()==Globals.FALSE? Globals.FALSE:
					  env.lookupVariable(SymbolCatalog.IsNull).apply(
						  env.lookupVariable(SymbolCatalog.GetTypeMapsAllSources).apply(
							  env.lookupVariable(SymbolCatalog.CompleteName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)): Globals.FALSE).flatmap( new GenericInternalFunction(this, 9, new Object[]{env, globals} ));
			}
			else
			{	return arg;}
		}

		/// <summary>
		/// Last link of the not-supported chain. It only repeats the symbolic check and returns arg
		/// as it arrived, whether FALSE or not.
		/// </summary>
		public Flowable EndNotSupportedChain(Sexp arg, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			
			
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{	return arg;}
		}
		
		/// <summary>
		/// Argument pattern for closureid 2. The argument list must hold exactly one element, which
		/// is matched starting from an empty frame; an empty or longer list fails with the empty
		/// stream.
		/// </summary>
		public Flowable MatchConstructorCall(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe=PairFrame.nil;
			
			
			if (exp != Compound.nil&&exp.cdr == Compound.nil)
			{
				return MatchConstructorExp(exp.car, cframe, env, globals);
			}
			else
			{
				return  (KStream.theEmptyStream);}
		}

		/// <summary>
		/// Matches the constructor form, then label 7 binds MapResult to the whole expression for
		/// each resulting frame. MapResult is therefore added after Name.
		/// </summary>
		public Flowable MatchConstructorExp(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable premises = default(Flowable);
			premises = MatchConstructorFunctor(exp, cframe, env, globals);
			return premises.flatmap( new GenericInternalFunction(this, 7, new Object[]{exp, env, globals} ));
		}

		/// <summary>
		/// Adds MapResult bound to the full matched constructor expression. ConstructorCallBody
		/// returns this value whenever it does not rewrite the call.
		/// </summary>
		public Flowable BindMapResult(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				cframe =  cframe.addBinding(new Binding(SymbolCatalog.MapResult, (Flowable)exp));
				return cframe;
			}
			
		}

		/// <summary>
		/// Accepts exp only if WfeHelper.wfeFunctorCheckExpression finds it headed by
		/// ConstructorKeyword, then matches the arguments after the functor.
		/// </summary>
		public Flowable MatchConstructorFunctor(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (( (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ConstructorKeyword)) )!=null)
			{
				return  MatchConstructorArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return  (KStream.theEmptyStream);}
		}

		/// <summary>
		/// The constructor form must have exactly one argument.
		/// </summary>
		public Flowable MatchConstructorArgs(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil&&exp.cdr == Compound.nil)
			{
				return MatchNameArg(exp.car, cframe, env, globals);
			}
			else
			{
				return  (KStream.theEmptyStream);}
		}

		/// <summary>
		/// Checks that the argument is a dot-free string, then label 6 binds Name to the original
		/// string atom rather than to its character list.
		/// </summary>
		public Flowable MatchNameArg(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable premises = default(Flowable);
			premises = MatchNameString(exp, cframe, env, globals);
			return premises.flatmap( new GenericInternalFunction(this, 6, new Object[]{exp, env, globals} ));
		}

		public Flowable BindName(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			{
				cframe =  cframe.addBinding(new Binding(SymbolCatalog.Name, (Flowable)exp));
				return cframe;
			}
			
		}

		/// <summary>
		/// Non-string arguments fail; a string is turned into a list of character atoms for the dot
		/// scan.
		/// </summary>
		public Flowable MatchNameString(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is StringAtom)
			{
				return  MatchNameChars(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return  (KStream.theEmptyStream);}
		}
		
		/// <summary>
		/// Starts the scan with the full list given both as the remaining input and as iseg.
		/// </summary>
		public Flowable MatchNameChars(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  MatchCharsWithoutDot(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Walks the characters one at a time and rejects a dot anywhere. For "Foo", each
		/// MatchNotDot returns the frame, the list empties, and MatchCharsEnd returns cframe. For
		/// "A.B", the loop stops at the dot with (. B) still left, and MatchCharsEnd on that
		/// non-empty rest gives the empty stream.
		/// </summary>
		public Flowable MatchCharsWithoutDot(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable premises = default(Flowable);
			for (Frame iframe = cframe; !(exp == Compound.nil);)
			{
				premises = MatchNotDot(exp.car, iframe, env, globals);
				if (premises != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// A single resulting frame is carried on inside the loop. Several frames need
					// a stream, so the scan resumes for each of them through label 5 with the list
					// already advanced.
					if (premises.isSingletonStream())
					{
						iframe = (Frame) premises.getHead();
					}
					else
					{
						return  premises.flatmap( new GenericInternalFunction(this, 5, new Object[]{exp, iseg, env, globals} ));
					}
				}
				else
				{
					// A failed character leaves exp non-empty, so this call returns the empty
					// stream.
					return  MatchCharsEnd(exp, cframe, env, globals);
				}
			}
			
			
			return  MatchCharsEnd(exp, cframe, env, globals);
		}

		/// <summary>
		/// Negates MatchDot: a dot fails, and any other character keeps the frame unchanged.
		/// </summary>
		public Flowable MatchNotDot(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (MatchDot(exp, cframe, env, globals) != KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			
			
			return cframe;
		}

		/// <summary>
		/// Succeeds only when no input is left.
		/// </summary>
		public Flowable MatchCharsEnd(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return  (KStream.theEmptyStream);}
		}

		/// <summary>
		/// Uses equalp to compare the character with UpgradeAtoms.CharAtomDot.
		/// </summary>
		public Flowable MatchDot(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(UpgradeAtoms.CharAtomDot))
			{
				return KStream.theEmptyStream;
			}
			
			
			return cframe;
		}

		/// <summary>
		/// Body for closureid 2, run with Name and MapResult bound. It rewrites to ConstructorDot
		/// applied to ToRes of Item and IdKeyword of Name only when three conditions hold: the type
		/// test below is non-false, IsMigratingAWebclass is FALSE, and IsFromUserLibrary on Item is
		/// FALSE. In every other case it returns MapResult, the call as it was matched.
		/// </summary>
		public Flowable ConstructorCallBody(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Type test: the Gethash of Id's IdName in UserTypes must be non-null, with a
			// SegmentLength greater than OneAtom. If that test gives FALSE, label 4 falls back to
			// OrHasSingleTypeInfo, and label 3 ends that chain.
			return ((env.lookupVariable(SymbolCatalog.IsNull).apply(
				  env.lookupVariable(SymbolCatalog.Gethash).apply(
					  MUtils.the_sexecuting(SymbolCatalog.IdName, env.lookupVariable(SymbolCatalog.Id)).crossCons(
					  env.lookupVariable(SymbolCatalog.UserTypes).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead()!=Globals.FALSE?Globals.FALSE:
				  env.lookupVariable(SymbolCatalog.GreaterThan).apply(
					  env.lookupVariable(SymbolCatalog.SegmentLength).apply(
						  env.lookupVariable(SymbolCatalog.Gethash).apply(
							  MUtils.the_sexecuting(SymbolCatalog.IdName, env.lookupVariable(SymbolCatalog.Id)).crossCons(
							  env.lookupVariable(SymbolCatalog.UserTypes).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(
						  UpgradeAtoms.OneAtom.crossCons(Compound.nil)), null, globals)).flatmap( new GenericInternalFunction(this, 4, new Object[]{env, globals} )).getHead()!=Globals.FALSE?((env.lookupVariable(SymbolCatalog.IsMigratingAWebclass).getHead()!=Globals.FALSE?Globals.FALSE:
				  Globals.TRUE).getHead()==Globals.FALSE? Globals.FALSE:
				  ( env.lookupVariable(SymbolCatalog.IsFromUserLibrary).apply(
					  env.lookupVariable(SymbolCatalog.Item).crossCons(Compound.nil), null, globals).getHead()!=Globals.FALSE?Globals.FALSE:
					  Globals.TRUE)):
				  Globals.FALSE).getHead()==Globals.FALSE? env.lookupVariable(SymbolCatalog.MapResult):
				  env.lookupVariable(SymbolCatalog.ConstructorDot).apply(
					  env.lookupVariable(SymbolCatalog.ToRes).apply(
						  env.lookupVariable(SymbolCatalog.Item).crossCons(Compound.nil), null, globals).crossCons(
					  env.lookupVariable(SymbolCatalog.IdKeyword).apply(
						  env.lookupVariable(SymbolCatalog.Name).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}

		/// <summary>
		/// Or-link used when the UserTypes entry is missing or too short. It yields TRUE only when
		/// three conditions hold: GethashMultPair for Id's IdName in UserTypes is not null,
		/// GetTypeInfoFromClass for that IdName is not null, and HasNullMatch is FALSE. The first
		/// failing condition makes it FALSE without evaluating the rest.
		/// </summary>
		public Flowable OrHasSingleTypeInfo(Sexp arg, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			
			
			if (arg == Globals.FALSE)
			{
				return ( (env.lookupVariable(SymbolCatalog.IsNull).apply(
					  env.lookupVariable(SymbolCatalog.GethashMultPair).apply(
						  MUtils.the_sexecuting(SymbolCatalog.IdName, env.lookupVariable(SymbolCatalog.Id)).crossCons(
						  env.lookupVariable(SymbolCatalog.UserTypes).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead()!=Globals.FALSE?Globals.FALSE:
					  Globals.TRUE).getHead()==Globals.FALSE? Globals.FALSE:
					  (( env.lookupVariable(SymbolCatalog.IsNull).apply(
						  env.lookupVariable(SymbolCatalog.GetTypeInfoFromClass).apply(
							  MUtils.the_sexecuting(SymbolCatalog.IdName, env.lookupVariable(SymbolCatalog.Id)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead()!=Globals.FALSE?Globals.FALSE:
						  Globals.TRUE).getHead()==Globals.FALSE? Globals.FALSE:
						  ( HasNullMatch(env, globals).getHead()!=Globals.FALSE?Globals.FALSE:
						  Globals.TRUE))).flatmap( new GenericInternalFunction(this, 3, new Object[]{env, globals} ));
			}
			else
			{	return arg;}
		}

		/// <summary>
		/// Fetches the type info for Id's IdName from GetTypeInfoFromClass. It returns TRUE when
		/// the head of that info matches the MatchNull pattern, and FALSE when it does not.
		/// </summary>
		public Flowable HasNullMatch(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp thesch = env.lookupVariable(SymbolCatalog.GetTypeInfoFromClass).apply(
				  MUtils.the_sexecuting(SymbolCatalog.IdName, env.lookupVariable(SymbolCatalog.Id)).crossCons(Compound.nil), null, globals).getHead();
			Flowable premises = default(Flowable);
			Frame cframe = PairFrame.nil;
			if (!( (premises = MatchNullFunctor(thesch, cframe, env, globals)) == KStream.theEmptyStream))
			{
				return Globals.TRUE;
			}
			else
			{
				return Globals.FALSE;
			}
		}

		/// <summary>
		/// The matched shape, as traced through the methods below, is (MatchNull (GethashMultPair X
		/// U) ((Epair M D) (Bag M D TRUE))). X must match the current Id through matchingSchThe, U
		/// is bound as UserTypes, and M and D are bound as Module and Definition. The Bag entry
		/// must repeat M and D and end with TRUE.
		/// </summary>
		public Flowable MatchNullFunctor(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (( (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.MatchNull)) )!=null)
			{
				return  MatchNullArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return  (KStream.theEmptyStream);}
		}

		/// <summary>
		/// Matches the GethashMultPair call first; label 2 then requires exactly one remaining
		/// argument.
		/// </summary>
		public Flowable MatchNullArgs(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				return  MatchMultPairFunctor(exp.car, cframe, env, globals).flatmap( new GenericInternalFunction(this, 2, new Object[]{exp.cdr, env, globals} ));
			}
			else
			{
				return  (KStream.theEmptyStream);}
		}

		public Flowable MatchEpairListArg(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil&&exp.cdr == Compound.nil)
			{
				return MatchEpairList(exp.car, cframe, env, globals);
			}
			else
			{
				return  (KStream.theEmptyStream);}
		}

		/// <summary>
		/// wfeCheckExpression must accept the element before it is treated as a compound list.
		/// </summary>
		public Flowable MatchEpairList(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (( (exp = WfeHelper.wfeCheckExpression(exp)) )!=null)
			{
				return  MatchEpairHead(((Compound) exp), cframe, env, globals);
			}
			else
			{
				return  (KStream.theEmptyStream);}
		}

		/// <summary>
		/// The list's first item must be an Epair; label 1 then requires exactly one further item,
		/// the Bag.
		/// </summary>
		public Flowable MatchEpairHead(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				return  MatchEpairFunctor(exp.car, cframe, env, globals).flatmap( new GenericInternalFunction(this, 1, new Object[]{exp.cdr, env, globals} ));
			}
			else
			{
				return  (KStream.theEmptyStream);}
		}

		public Flowable MatchBagArg(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil&&exp.cdr == Compound.nil)
			{
				return MatchBagFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return  (KStream.theEmptyStream);}
		}

		public Flowable MatchBagFunctor(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (( (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Bag)) )!=null)
			{
				return  MatchBagArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return  (KStream.theEmptyStream);}
		}

		/// <summary>
		/// Needs exactly three arguments, checked in order against the frame. Module and Definition
		/// must already be bound by BindModuleAndDefinition, which is why the Epair is matched
		/// before the Bag.
		/// </summary>
		public Flowable MatchBagArgs(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 3)
			{
				if (!cframe.getBinding(SymbolCatalog.Module).firstValue().equalp(exp.car))
				{
					return KStream.theEmptyStream;
				}
				
				
				exp = exp.cdr;
				if (!cframe.getBinding(SymbolCatalog.Definition).firstValue().equalp(exp.car))
				{
					return KStream.theEmptyStream;
				}
				
				
				exp = exp.cdr;
				// The third argument must equal Globals.TRUE.
				if (!exp.car.equalp(Globals.TRUE))
				{
					return KStream.theEmptyStream;
				}
				
				
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return  (KStream.theEmptyStream);}
		}
		
		public Flowable MatchEpairFunctor(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (( (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) )!=null)
			{
				return  BindModuleAndDefinition(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return  (KStream.theEmptyStream);}
		}

		/// <summary>
		/// Binds the two Epair arguments, the first as Module and the second as Definition; any
		/// other count fails.
		/// </summary>
		public Flowable BindModuleAndDefinition(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe =  cframe.addBinding(new Binding(SymbolCatalog.Module, (Flowable)exp.car));
				exp = exp.cdr;
				cframe =  cframe.addBinding(new Binding(SymbolCatalog.Definition, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return  (KStream.theEmptyStream);}
		}

		public Flowable MatchMultPairFunctor(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (( (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.GethashMultPair)) )!=null)
			{
				return MatchMultPairArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return  (KStream.theEmptyStream);}
		}

		/// <summary>
		/// Matches the first argument with SchTheMHelper.matchingSchThe, given the IdName accessor,
		/// the value 1 and the current Id looked up in env extended by cframe. Label 0 then binds
		/// the single remaining argument as UserTypes.
		/// </summary>
		public Flowable MatchMultPairArgs(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				return  Zenletia.Kablok.Runtime.matcher.SchTheMHelper.matchingSchThe(new Compound(SymbolCatalog.IdName, Compound.nil), 1, LookupId(env.adjoin(cframe), globals), exp.car, cframe, env).flatmap( new GenericInternalFunction(this, 0, new Object[]{exp.cdr, env, globals} ));
			}
			else
			{
				return  (KStream.theEmptyStream);}
		}

		/// <summary>
		/// Exactly one argument must remain, and it is bound as UserTypes.
		/// </summary>
		public Flowable BindUserTypes(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil&&exp.cdr == Compound.nil)
			{
				cframe =  cframe.addBinding(new Binding(SymbolCatalog.UserTypes, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return  (KStream.theEmptyStream);}
		}
		
		/// <summary>
		/// Reads Id from the environment it is given; the caller passes env adjoined with the
		/// current frame.
		/// </summary>
		public Flowable LookupId(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return  (env.lookupVariable(SymbolCatalog.Id));
		}

		/// <summary>
		/// Closes the single-type-info chain. It only checks for a symbolic value and passes arg
		/// through.
		/// </summary>
		public Flowable EndSingleTypeInfoChain(Sexp arg, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			
			
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{	return arg;}
		}

		/// <summary>
		/// Argument pattern for closureid 1: exactly one argument, bound as TypeResult in a fresh
		/// frame.
		/// </summary>
		public Flowable BindTypeResult(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe=PairFrame.nil;
			
			
			if (exp != Compound.nil&&exp.cdr == Compound.nil)
			{
				
				cframe =  cframe.addBinding(new Binding(SymbolCatalog.TypeResult, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return  (KStream.theEmptyStream);}
		}

		/// <summary>
		/// Body for closureid 1, which returns the bound argument unchanged.
		/// </summary>
		public Flowable TypeResultBody(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (env.lookupVariable(SymbolCatalog.TypeResult));
		}

		/// <summary>
		/// Argument pattern for closureid 0: exactly one argument, bound as Id in a fresh frame.
		/// </summary>
		public Flowable BindId(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame cframe=PairFrame.nil;
			
			
			if (exp != Compound.nil&&exp.cdr == Compound.nil)
			{
				
				cframe =  cframe.addBinding(new Binding(SymbolCatalog.Id, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return  (KStream.theEmptyStream);}
		}

		/// <summary>
		/// Body for closureid 0: applies ResRefAsType to Id and to the current value of
		/// IsForcedToComInterop.
		/// </summary>
		public Flowable ResolveIdBody(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (env.lookupVariable(SymbolCatalog.ResRefAsType).apply(
				  env.lookupVariable(SymbolCatalog.Id).crossCons(
				  env.lookupVariable(SymbolCatalog.IsForcedToComInterop).crossCons(Compound.nil)), null, globals));
		}
		
		/// <summary>
		/// Selects which of the four argument patterns and bodies apply runs. The constructor sets
		/// it, and getcopy carries it over.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is not stored; the bodies receive globals from apply or from
		/// captured state instead.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
public StringBuiltin(int cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env )
		{
			closureid = cid;
		}

		/// <summary>
		/// Continuation dispatcher for GenericInternalFunction. The label picks the method to
		/// resume, and state holds, in the same order, what was captured when the continuation was
		/// built. arg is the value or frame produced by the previous step.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable retval = default(Flowable);
			switch (label)
			{
				case 13: 
				retval = OrAncestorsNotSupported(arg, (Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]); break;
				case 12: 
				retval = OrIsVbAppType(arg, (Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]); break;
				case 11: 
				retval = OrIsVbScreenType(arg, (Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]); break;
				case 10: 
				retval = OrIsUnmappedLibraryType(arg, (Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]); break;
				case 9: 
				retval = EndNotSupportedChain(arg, (Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]); break;
				case 8: 
				// Label 8 comes from apply's Callxoperator path. Each frame from the constructor
				// match extends the closure's own env before ConstructorCallBody runs, and
				// state[0] holds globals.
				InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
				 retval  = ConstructorCallBody(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
				case 7: 
				retval = BindMapResult((Sexp) state[0], (Frame) (object) arg, (Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
				case 6: 
				retval = BindName((Sexp) state[0], (Frame) (object) arg, (Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
				case 5: 
				retval = MatchCharsWithoutDot((Compound) state[0], (Compound) state[1], (Frame) (object) arg, (Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); break;
				case 4: 
				retval = OrHasSingleTypeInfo(arg, (Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]); break;
				case 3: 
				retval = EndSingleTypeInfoChain(arg, (Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]); break;
				case 2: 
				retval = MatchEpairListArg((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
				case 1: 
				retval = MatchBagArg((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
				case 0: 
				retval = BindUserTypes((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
			}
			return  retval ;
		}
		
		/// <summary>
		/// Matches args against the pattern for closureid, then runs the body on env adjoined with
		/// the first matched frame.
		/// </summary>
		public override Flowable apply( Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 Flowable retval = null;
			Flowable premises = null;
			switch (closureid)
			{
				// closureid 3 accepts only an empty argument list; any argument makes the match
				// fail.
				case 3: 
				if (args == Compound.nil)
				{
					premises = PairFrame.nil;
					retval =  IsNotSupportedBody(env.adjoin((Frame) (object) premises.getHead()), globals);
				}
				else     premises = KStream.theEmptyStream;
				break;
				case 2: 
				premises = MatchConstructorCall(args, env, globals);
				if (premises != KStream.theEmptyStream)
				{
					// Outside Callxoperator only the first frame is used. Under Callxoperator
					// every frame goes to the body through label 8, which gives a stream of
					// results.
					if (exp != SymbolCatalog.Callxoperator)
					{
						retval =  ConstructorCallBody(env.adjoin((Frame) (object) premises.getHead()), globals);
					}
					else
					{
						retval =  premises.flatmap( new GenericInternalFunction(this, 8, new Object[]{globals} ));
					}}
				break;
				case 1: 
				premises = BindTypeResult(args, env, globals);
				if (premises != KStream.theEmptyStream)
				{
					retval =  TypeResultBody(env.adjoin((Frame) (object) premises.getHead()), globals);
				}
				break;
				case 0: 
				premises = BindId(args, env, globals);
				if (premises != KStream.theEmptyStream)
				{
					retval =  ResolveIdBody(env.adjoin((Frame) (object) premises.getHead()), globals);
				}break;
			}
			// Fallback when the arguments do not match. Under Callxoperator the result is the
			// empty stream, a symbol expression is returned as it is, and any other expression
			// raises OutOfTheLanguageException.
			if (premises == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.Callxoperator)
				{
					retval =  KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						retval =  exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}}}
			return retval;
		}

		/// <summary>
		/// Makes a closure of the same kind bound to another environment. globals is passed as null
		/// because the constructor does not use it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
{
			return new StringBuiltin(this.closureid, env, null);
		}
	}
}
