/*
 * Builds the runtime type object for a VB user-defined type in the Kablok evaluator. Define binds
 * a new constructor instance to a symbol, and constructing it also binds VbUserType to that same
 * instance. match accepts only a two-element compound, binding its first element to Item and its
 * second to Id. execbody installs the type's methods when the environment is not yet initialized,
 * resets the per-instance variables to defaults, and runs InitReferences. It then applies
 * SetIsType to Item and to Id when each is a VbIdReference, which IdIsReference and
 * ItemIsReference decide by turning the Match* frame-or-empty-stream result into Globals.TRUE or
 * Globals.FALSE.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq
{
	  /// <summary>
	  /// A type constructor keyed on AmpTypeDot whose instances keep the environment and globals
	  /// they were created with.
	  /// </summary>
	  [System.Serializable]
	public class VbUserTypeConstructor:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{


					/// <summary>
					/// Binds functor in env to a fresh constructor and returns the result of that
					/// definition. The constructor also binds VbUserType in the same env to the new
					/// instance, so both symbols resolve to one object.
					/// </summary>
					public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
					{
										return env.defineVariable(functor, new VbUserTypeConstructor(env, globals));
					}




					  /// <summary>
					  /// Runs on each execution of the type body. The method table is guarded, but
					  /// the variable defaults and the reference marking after it are not.
					  /// </summary>
					  public override void  execbody(Environment env, Globals globals)
					  {
						// Methods are installed only when env reports it is not initialized.
						// Everything after this block runs on every call, so each execution resets
						// the instance variables below.
						if (!env.IsInitialized())
						{

										// Each builtin is constructed with an integer from 0 to 3
										// plus the shared env and globals. Instances of one
										// builtin class are bound to successive symbols in the
										// order listed here.
										env.defineMethod(SymbolCatalog.SetOriginalType, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.NegationAtom(1, env, globals));
										env.defineMethod(SymbolCatalog.SetDoNotApplyAlias, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.NegationAtom(2, env, globals));
										env.defineMethod(SymbolCatalog.ForceToComInterop, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.NegationAtom(3, env, globals));
										env.defineMethod(SymbolCatalog.MarkIdIsInDot, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.FindAllAtom2(0, env, globals));
										env.defineMethod(SymbolCatalog.SetProcessedAsp, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.FindAllAtom2(1, env, globals));
										env.defineMethod(SymbolCatalog.GetStr2, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.FindAllAtom2(2, env, globals));
										env.defineMethod(SymbolCatalog.Lprint, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.FindAllAtom2(3, env, globals));
										env.defineMethod(SymbolCatalog.SetTyperDeclaredWithNew, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.FrameBuiltin(0, env, globals));
										env.defineMethod(SymbolCatalog.SetRequiresAClass, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.FrameBuiltin(1, env, globals));
										env.defineMethod(SymbolCatalog.SetInfo, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.FrameBuiltin(2, env, globals));
										env.defineMethod(SymbolCatalog.SetInfo, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.FrameBuiltin(3, env, globals));
										env.defineMethod(SymbolCatalog.SetType, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.GuardClosureAtom(0, env, globals));
										env.defineMethod(SymbolCatalog.GetTypeSymbol, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.GuardClosureAtom(1, env, globals));
										env.defineMethod(SymbolCatalog.GetStr, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.GuardClosureAtom(2, env, globals));
										env.defineMethod(SymbolCatalog.SetModule, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.GuardClosureAtom(3, env, globals));
										env.defineMethod(SymbolCatalog.SetModule, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.LoopClosureAtom(0, env, globals));
										env.defineMethod(SymbolCatalog.Clone, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.LoopClosureAtom(1, env, globals));
										env.defineMethod(SymbolCatalog.ChangeToInterface, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.LoopClosureAtom(2, env, globals));
										env.defineMethod(SymbolCatalog.Reduce, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.LoopClosureAtom(3, env, globals));
										env.defineMethod(SymbolCatalog.ResItemAsId, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.StringBuiltin(0, env, globals));
										env.defineMethod(SymbolCatalog.ExistTypeOtherFiles, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.StringBuiltin(1, env, globals));
										env.defineMethod(SymbolCatalog.ExistTypeOtherFiles, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.StringBuiltin(2, env, globals));
										env.defineMethod(SymbolCatalog.NotSupported, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.StringBuiltin(3, env, globals));
										env.defineMethod(SymbolCatalog.AddRef, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.FindAllClosure(0, env, globals));
										env.defineMethod(SymbolCatalog.IsItemType, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.FindAllClosure(1, env, globals));
										env.defineMethod(SymbolCatalog.IsItemType, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.FindAllClosure(2, env, globals));
										env.defineMethod(SymbolCatalog.ItemType, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.FindAllClosure(3, env, globals));
										env.defineMethod(SymbolCatalog.ItemType, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.CompoundBuiltin(0, env, globals));
										env.defineMethod(SymbolCatalog.ItemType, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.CompoundBuiltin(1, env, globals));
										env.defineMethod(SymbolCatalog.ItemType, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.CompoundBuiltin(2, env, globals));
										env.defineMethod(SymbolCatalog.ToResult, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.CompoundBuiltin(3, env, globals));
										env.defineMethod(SymbolCatalog.ToResult, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.ExecuteClosure(0, env, globals));




						}



										// Defaults are nil for OriginalType and Info,
										// UpgradeAtoms.NegativeOneAtom for Module, SymbolType and
										// CompleteName, and Globals.FALSE for every flag.
										env.defineVariable(SymbolCatalog.OriginalType, Compound.nil);
										env.defineVariable(SymbolCatalog.DoNotApplyAlias, Globals.FALSE);
										env.defineVariable(SymbolCatalog.IsForcedToComInterop, Globals.FALSE);
										env.defineVariable(SymbolCatalog.ProcessedAsp, Globals.FALSE);
										env.defineVariable(SymbolCatalog.Module, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.UpgradeAtoms.NegativeOneAtom);
										env.defineVariable(SymbolCatalog.SymbolType, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.UpgradeAtoms.NegativeOneAtom);
										env.defineVariable(SymbolCatalog.IsMapping, Globals.FALSE);
										env.defineVariable(SymbolCatalog.CompleteName, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.UpgradeAtoms.NegativeOneAtom);
										env.defineVariable(SymbolCatalog.Info, Compound.nil);
										env.defineVariable(SymbolCatalog.TyperDeclaredWithNew, Globals.FALSE);
										env.defineVariable(SymbolCatalog.RequiresAClass, Globals.FALSE);
										env.defineVariable(SymbolCatalog.ChangeInterface, Globals.FALSE);



										// InitReferences runs first, and the two conditional
										// statements that follow then test Item and Id through
										// ItemIsReference and IdIsReference. When the value is a
										// VbIdReference, SetIsType is applied to it with a
										// one-element compound: FALSE for Item and TRUE for Id.
										// Each compound is created on first use and cached in
										// UpgradeAtoms.ReservedCompound13 or ReservedCompound9.
										// Otherwise the expression yields Globals.TRUE and nothing
										// is called. Each result is driven with forceAllSolutions.
										InitReferences(env, globals).forceAllSolutions();


										((Globals.FALSE != ItemIsReference(env, globals).getHead()) ? (Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.SetIsType, env.lookupVariable(SymbolCatalog.Item)).apply(((priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.UpgradeAtoms.ReservedCompound13 != null) ? (priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.UpgradeAtoms.ReservedCompound13) : (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.UpgradeAtoms.ReservedCompound13 = new Compound(Globals.FALSE, Compound.nil))), null, globals)) : Globals.TRUE).forceAllSolutions();

										((Globals.FALSE != IdIsReference(env, globals).getHead()) ? (Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.SetIsType, env.lookupVariable(SymbolCatalog.Id)).apply(((priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.UpgradeAtoms.ReservedCompound9 != null) ? (priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.UpgradeAtoms.ReservedCompound9) : (Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.UpgradeAtoms.ReservedCompound9 = new Compound(Globals.TRUE, Compound.nil))), null, globals)) : Globals.TRUE).forceAllSolutions();




					   }
					  /// <summary>
					  /// Reads the head of the Id variable and matches it against an empty frame
					  /// with MatchIdReference. Any result other than KStream.theEmptyStream counts
					  /// as a match and gives Globals.TRUE; otherwise it gives Globals.FALSE.
					  /// Returning a boolean atom lets execbody compare its head against
					  /// Globals.FALSE.
					  /// </summary>
					  public Flowable IdIsReference(Environment env, Globals globals)
					  {
						Sexp image = env.lookupVariable(SymbolCatalog.Id).getHead();
						Flowable r=null;
						Frame bindings=PairFrame.nil;
						if ((r = MatchIdReference(image, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
						{
							return Globals.TRUE;
						}
						else
						{
							r = PairFrame.nil;
							return Globals.FALSE;
						}
					  }


					  /// <summary>
					  /// Follows the frame-or-empty-stream convention. It returns cframe unchanged
					  /// when expr is of type VbIdReference, otherwise KStream.theEmptyStream, and
					  /// it adds no bindings either way.
					  /// </summary>
					  public Flowable MatchIdReference(Sexp expr, Frame cframe, Environment env, Globals globals)
					  {
							if ((!AMHelper.isType(SymbolCatalog.VbIdReference, expr, env, globals)))
							{
										return KStream.theEmptyStream;
							}
							else
							   return cframe;
					  }


					  /// <summary>
					  /// Performs the same test as IdIsReference, but on the head of the Item
					  /// variable, and returns Globals.TRUE or Globals.FALSE.
					  /// </summary>
					  public Flowable ItemIsReference(Environment env, Globals globals)
					  {
						Sexp image = env.lookupVariable(SymbolCatalog.Item).getHead();
						Flowable r=null;
						Frame bindings=PairFrame.nil;
						if ((r = MatchItemReference(image, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
						{
							return Globals.TRUE;
						}
						else
						{
							r = PairFrame.nil;
							return Globals.FALSE;
						}
					  }


					  /// <summary>
					  /// Tests against VbIdReference, the same type MatchIdReference uses. It
					  /// returns cframe on success and the empty stream otherwise.
					  /// </summary>
					  public Flowable MatchItemReference(Sexp expr, Frame cframe, Environment env, Globals globals)
					  {
							if ((!AMHelper.isType(SymbolCatalog.VbIdReference, expr, env, globals)))
							{
										return KStream.theEmptyStream;
							}
							else
							   return cframe;
					  }


					  /// <summary>
					  /// Sets RefAdded to FALSE, then binds AddReference to a NegationAtom with
					  /// index 0. It returns the result of that last definition, which execbody
					  /// forces.
					  /// </summary>
					  public Flowable InitReferences(Environment env, Globals globals)
					  {


										((Sexp)env.defineVariable(SymbolCatalog.RefAdded, Globals.FALSE)).forceAllSolutions();



										return env.defineVariable(SymbolCatalog.AddReference, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq.NegationAtom(0, env, globals));



				      }



					  /// <summary>
					  /// Only a compound of exactly length 2 matches the constructor call. Example:
					  /// for (x y), Item is bound to x and Id to y in a new frame. A compound of
					  /// length 1 or 3 returns KStream.theEmptyStream, meaning no match.
					  /// </summary>
					  public override Flowable match(Compound exp, Environment env, Globals globals)
					  {
							Frame bindings=PairFrame.nil;

							if (exp.Length() == 2)
							{
									     // car is the current first element. Advancing exp to cdr
									     // makes the next car the second element, which becomes
									     // Id.
									     bindings = bindings.addBinding(new Binding(SymbolCatalog.Item,exp.car));
									     exp=exp.cdr;
									     bindings = bindings.addBinding(new Binding(SymbolCatalog.Id,exp.car));
									     exp=exp.cdr;

							     return bindings;
							}
							else
							{
								   return KStream.theEmptyStream;
							}

				      }




					  /// <summary>
					  /// Passes AmpTypeDot to the base, stores e and g in the inherited env and
					  /// globals fields, and sets type to VbUserType.
					  /// </summary>
					  public VbUserTypeConstructor(Environment e, Globals g):base(SymbolCatalog.AmpTypeDot)
					   {
							   env = e;
							   globals = g;
							   type = SymbolCatalog.VbUserType;


								  // Registers this instance under VbUserType in the environment it
								  // was created with, alongside any symbol Define binds to it.
								  e.defineVariable(SymbolCatalog.VbUserType, this);

					   }
	}



}
