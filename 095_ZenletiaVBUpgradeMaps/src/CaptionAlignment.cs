/*
 * Defines four closure atoms for a Lisp-style runtime. Each takes exactly one argument, binds it
 * to the symbol x in a new frame over the environment it captured, and builds its result by
 * looking up functions in that environment and applying them. The first closure builds a type
 * description by calling extend on three pairs made through epair. The other three each apply the
 * :id function to a one-element list holding an alignment text. The argument lists are built on
 * first use and kept in MappingTerms members, and SymbolNames supplies the symbol atoms the
 * lookups use.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_DbqujpoBmjhonfou_drarovel;

namespace Zenletia.VBUpgrade.Maps {
    #region Closure Class

    /// <summary>
    /// Closure that produces the mapping for the alignment type itself: a pair for the type, a pair
    /// for its inheritance and a pair for its type maps, all passed to extend in that order.
    /// </summary>
    [Serializable]
	public class SSDataWidgets_B_Constants_CaptionAlignment : ClosureAtom {
		public SSDataWidgets_B_Constants_CaptionAlignment(Environment env) : base(env) {
		}

        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment prc_Environment = null;
            // The env passed here is still null and BindArgument does not read it; binding depends
            // only on the shape of args.
            Flowable tmpFlowh9 = this.BindArgument(args, prc_Environment, globals);
            // The empty stream marks an argument list that is not exactly one element long, so a
            // call with zero or two arguments throws here instead of evaluating.
            if (tmpFlowh9 == KStream.theEmptyStream) {
                throw new Exception("Map out the language");
            }
            
            // The head of the bound result is used as the frame and placed over the captured
            // environment, so the lookups below see x first and the outer bindings after it.
            prc_Environment = env.adjoin((Frame)tmpFlowh9.getHead());

            Flowable extendFlow = prc_Environment.lookupVariable(SymbolNames.ExtendSymbol);
            Flowable epairFlow1 = prc_Environment.lookupVariable(SymbolNames.EnvironmentPairSymbol);
            // The quoted list is built only when MappingRule006 is still null and then stored
            // there, so every later call passes that same compound to epair.
            Compound carExp2298_raw = MappingTerms.MappingRule006;
            if (MappingTerms.MappingRule006 == null) {
              carExp2298_raw = new Compound(MappingTerms.ActiveXToIntrinsicText, new Compound(MappingTerms.HAlignTypeName, Compound.nil));
              MappingTerms.MappingRule006 = carExp2298_raw;
            }
            // First pair: epair applied to the two-element list (ActiveXToIntrinsicText
            // HAlignTypeName).
            Flowable typePairFlow = epairFlow1.apply(carExp2298_raw, null, globals);

            Flowable epairFlow2 = prc_Environment.lookupVariable(SymbolNames.EnvironmentPairSymbol);
            StringAtom inheritanceText = MappingTerms.InheritanceText;
            Flowable typeTagFlow = prc_Environment.lookupVariable(SymbolNames.TypeTagSymbol);
            Compound carExp2300_raw = MappingTerms.MappingRule005;
            if (MappingTerms.MappingRule005 == null) {
              carExp2300_raw = new Compound(MappingTerms.VbControlExtenderIntrinsicText, Compound.nil);
              MappingTerms.MappingRule005 = carExp2300_raw;
            }
            // Second pair: &type is applied to the one-element list
            // (VbControlExtenderIntrinsicText), and epair receives a two-element list of
            // InheritanceText followed by that result, built right to left with crossCons ending
            // in nil.
            Flowable inheritancePairFlow = epairFlow2.apply(inheritanceText.crossCons(typeTagFlow.apply(carExp2300_raw, null, globals).crossCons((Flowable)Compound.nil)), null, globals);

            Flowable epairFlow3 = prc_Environment.lookupVariable(SymbolNames.EnvironmentPairSymbol);
            StringAtom typeMapsText = MappingTerms.TypeMapsText;
            Flowable constructorFlow = prc_Environment.lookupVariable(SymbolNames.ConstructorSymbol);
            Compound carExp2302_raw = MappingTerms.MappingRule004;
            if (MappingTerms.MappingRule004 == null) {
              carExp2302_raw = new Compound(MappingTerms.HAlignTypeName, Compound.nil);
              MappingTerms.MappingRule004 = carExp2302_raw;
            }

            // Third pair: epair of TypeMapsText and the result of :constructor applied to
            // (HAlignTypeName). The three pairs are consed in order into a list ending in nil and
            // handed to extend, whose result is returned unchanged.
            return extendFlow.apply(typePairFlow.crossCons(inheritancePairFlow.crossCons(epairFlow3.apply(typeMapsText.crossCons(constructorFlow.apply(carExp2302_raw, null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil))), null, globals);
        }

		/// <summary>
		/// Accepts only a one-element argument list: for (a) it returns a frame with x bound to a,
		/// and for () or (a b) it returns KStream.theEmptyStream. The env and globals parameters
		/// are not used.
		/// </summary>
		public Flowable BindArgument(Compound exp, Environment env, Globals globals) {
            Frame acc_frame=PairFrame.nil;
            if(exp!=Compound.nil && exp.cdr==Compound.nil )
            {
                acc_frame = acc_frame.addBinding(new Binding(SymbolNames.XSymbol,exp.car));
                return acc_frame;
            }
            return KStream.theEmptyStream;
		}
	}

	#endregion
    #region Closure Class

    /// <summary>
    /// Closure for the center constant: after the same one-argument binding as above, it returns
    /// what :id yields for the list (HAlignCenterText).
    /// </summary>
    [Serializable]
	public class SSDataWidgets_B_Constants_CaptionAlignment_ssCaptionAlignmentCenter : ClosureAtom {
		public SSDataWidgets_B_Constants_CaptionAlignment_ssCaptionAlignmentCenter(Environment env) : base(env) {
		}

        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment prc_Environment = null;
            Flowable tmpFlowh11 = this.BindArgument(args, prc_Environment, globals);
            if (tmpFlowh11 == KStream.theEmptyStream) {
                throw new Exception("Map out the language");
            }
            
            prc_Environment = env.adjoin((Frame)tmpFlowh11.getHead());

            // The temporary is reused to hold the :id function found in the new environment; the
            // bound frame is no longer needed once adjoined.
            tmpFlowh11 = prc_Environment.lookupVariable(SymbolNames.IdSymbol);
            Compound carExp2307_raw = MappingTerms.MappingRule003;
            // Built once and kept in MappingRule003, so repeated calls share one quoted list.
            if (MappingTerms.MappingRule003 == null) {
              carExp2307_raw = new Compound(MappingTerms.HAlignCenterText, Compound.nil);
              MappingTerms.MappingRule003 = carExp2307_raw;
            }
            
            return tmpFlowh11.apply(carExp2307_raw, null, globals);
        }

		/// <summary>
		/// Same arity rule as the other closures: exactly one argument, bound to x; anything else
		/// gives the empty stream that apply turns into an exception.
		/// </summary>
		public Flowable BindArgument(Compound exp, Environment env, Globals globals) {
            Frame acc_frame=PairFrame.nil;
            if(exp!=Compound.nil && exp.cdr==Compound.nil )
            {
                acc_frame = acc_frame.addBinding(new Binding(SymbolNames.XSymbol,exp.car));
                return acc_frame;
            }
            return KStream.theEmptyStream;
		}
	}

	#endregion
    #region Closure Class

    /// <summary>
    /// Closure for the left constant; identical in shape to the center closure, but passes
    /// (HAlignLeftText) to :id and caches the list in MappingRule002.
    /// </summary>
    [Serializable]
	public class SSDataWidgets_B_Constants_CaptionAlignment_ssCaptionAlignmentLeft : ClosureAtom {
		public SSDataWidgets_B_Constants_CaptionAlignment_ssCaptionAlignmentLeft(Environment env) : base(env) {
		}

        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment prc_Environment = null;
            Flowable tmpFlowh15 = this.BindArgument(args, prc_Environment, globals);
            if (tmpFlowh15 == KStream.theEmptyStream) {
                throw new Exception("Map out the language");
            }
            
            prc_Environment = env.adjoin((Frame)tmpFlowh15.getHead());

            // The :id lookup goes through the adjoined environment, so a binding of :id in the
            // captured environment is what gets called.
            tmpFlowh15 = prc_Environment.lookupVariable(SymbolNames.IdSymbol);
            Compound carExp2316_raw = MappingTerms.MappingRule002;
            if (MappingTerms.MappingRule002 == null) {
              carExp2316_raw = new Compound(MappingTerms.HAlignLeftText, Compound.nil);
              MappingTerms.MappingRule002 = carExp2316_raw;
            }
            
            return tmpFlowh15.apply(carExp2316_raw, null, globals);
        }

		/// <summary>
		/// One-argument binder; returns a frame with x bound to the sole element, or the empty
		/// stream for any other list length.
		/// </summary>
		public Flowable BindArgument(Compound exp, Environment env, Globals globals) {
            Frame acc_frame=PairFrame.nil;
            if(exp!=Compound.nil && exp.cdr==Compound.nil )
            {
                acc_frame = acc_frame.addBinding(new Binding(SymbolNames.XSymbol,exp.car));
                return acc_frame;
            }
            return KStream.theEmptyStream;
		}
	}

	#endregion
    #region Closure Class

    /// <summary>
    /// Closure for the right constant; same steps as the left and center closures, passing
    /// (HAlignRightText) to :id and caching the list in MappingRule001.
    /// </summary>
    [Serializable]
	public class SSDataWidgets_B_Constants_CaptionAlignment_ssCaptionAlignmentRight : ClosureAtom {
		public SSDataWidgets_B_Constants_CaptionAlignment_ssCaptionAlignmentRight(Environment env) : base(env) {
		}

        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment prc_Environment = null;
            Flowable tmpFlowh19 = this.BindArgument(args, prc_Environment, globals);
            if (tmpFlowh19 == KStream.theEmptyStream) {
                throw new Exception("Map out the language");
            }
            
            prc_Environment = env.adjoin((Frame)tmpFlowh19.getHead());

            // The result of :id is returned directly with no further wrapping.
            tmpFlowh19 = prc_Environment.lookupVariable(SymbolNames.IdSymbol);
            Compound carExp2334_raw = MappingTerms.MappingRule001;
            if (MappingTerms.MappingRule001 == null) {
              carExp2334_raw = new Compound(MappingTerms.HAlignRightText, Compound.nil);
              MappingTerms.MappingRule001 = carExp2334_raw;
            }
            
            return tmpFlowh19.apply(carExp2334_raw, null, globals);
        }

		/// <summary>
		/// One-argument binder shared in form with the other closures; x is the only name it binds.
		/// </summary>
		public Flowable BindArgument(Compound exp, Environment env, Globals globals) {
            Frame acc_frame=PairFrame.nil;
            if(exp!=Compound.nil && exp.cdr==Compound.nil )
            {
                acc_frame = acc_frame.addBinding(new Binding(SymbolNames.XSymbol,exp.car));
                return acc_frame;
            }
            return KStream.theEmptyStream;
		}
	}

	#endregion
}

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_DbqujpoBmjhonfou_drarovel {
    /// <summary>
    /// Holds the symbol atoms used for environment lookups and bindings, each fetched from
    /// SymbolTable once when the class initializes; the closures above read IdSymbol,
    /// ConstructorSymbol, TypeTagSymbol, EnvironmentPairSymbol, ExtendSymbol and XSymbol.
    /// </summary>
    [Serializable]
	public class SymbolNames {
	    #region Symbol Declarations

		public static SymbolAtom IdSymbol = SymbolTable.getSymbol(":id");
		public static SymbolAtom ConstructorSymbol = SymbolTable.getSymbol(":constructor");
		public static SymbolAtom TypeTagSymbol = SymbolTable.getSymbol("&type");
		public static SymbolAtom EnvironmentPairSymbol = SymbolTable.getSymbol("epair");
		public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol("extend");
		public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
		public static SymbolAtom CallOperatorSymbol = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
		public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
		public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
		public static SymbolAtom DeffIndentationSymbol = SymbolTable.getSymbol("*deff-identation*");
		/// <summary>
		/// The name each closure binds its single argument to in the frame it adjoins.
		/// </summary>
		public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
		public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
		public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
		public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
	
	    #endregion
		public SymbolNames() {
		}
	}
}
