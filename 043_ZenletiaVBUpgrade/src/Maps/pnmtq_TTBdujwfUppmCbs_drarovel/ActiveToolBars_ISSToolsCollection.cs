/*
 * Declares a table of name atoms and lazily filled list caches, plus three closures that build
 * mapping expressions for the Kablok evaluator. Each closure's apply follows the same path: it
 * runs an arity check that accepts only a one-element argument list, throws if the check fails,
 * adjoins the resulting frame to the environment captured at construction, then looks up mapping
 * functions by symbol and applies them to lists made from constant atoms. The closures read their
 * symbols, atoms and caches through the alias to ToolsCollectionMappings, not through the
 * MapConstants class declared first. The collection closure describes
 * System.Windows.Forms.ToolStripItemCollection, the Count closure maps to a Count property, and
 * the Item closure maps an indexed element.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade.Maps;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps.pnmtq_TTBdujwfUppmCbs_drarovel {
 
/// <summary>
/// Static holder of constants: StringAtom fields name .NET types, namespaces and properties, and
/// the Compound fields start null so that code can build a list once and keep it for later calls.
/// </summary>
[Serializable]
public class MapConstants {
/// <summary>
/// Compound caches are only filled by check-then-assign expressions that build the list on first
/// use; while a field is still null, the list has not been built yet.
/// </summary>
static public Compound CachedCompound47=null;
static public Compound CachedCompound46=null;
static public Compound CachedCompound45=null;
static public Compound CachedCompound44=null;
static public Compound CachedCompound43=null;
static public Compound CachedCompound42=null;
static public Compound CachedCompound41=null;
static public Compound CachedCompound01=null;
static public Compound CachedCompound02=null;
static public Compound CachedCompound03=null;
static public Compound ToolStripTypeList=null;
static public Compound ActiveToolBarsIntrinsicList=null;
static public Compound CachedCompound06=null;
static public Compound CachedCompound07=null;
static public Compound CachedCompound08=null;
static public Compound CachedCompound09=null;
/// <summary>
/// Property-name atoms become list elements in map expressions, so the text must match the target
/// member name exactly.
/// </summary>
public static StringAtom ShowItemToolTipsPropertyName=new StringAtom("ShowItemToolTips");
public static Compound CachedCompound10=null;
public static StringAtom StdFontTypeName=new StringAtom("StdFont");
public static StringAtom StdoleName=new StringAtom("stdole");
public static StringAtom FontPropertyName=new StringAtom("Font");
public static StringAtom TopPropertyName=new StringAtom("Top");
public static StringAtom LeftPropertyName=new StringAtom("Left");
public static StringAtom BackColorPropertyName=new StringAtom("BackColor");
public static StringAtom ToolStripItemCollectionTypeName=new StringAtom("System.Windows.Forms.ToolStripItemCollection");
public static StringAtom LocationPropertyName=new StringAtom("Location");
public static StringAtom ToolStripTypeName=new StringAtom("System.Windows.Forms.ToolStrip");
public static StringAtom CountPropertyName=new StringAtom("Count");
public static StringAtom ItemsPropertyName=new StringAtom("Items");
public static StringAtom SortedPropertyName=new StringAtom("Sorted");
public static StringAtom ConstantsDisplayStyleName=new StringAtom("Constants_DisplayStyle");
public static StringAtom ActiveToolBarsName=new StringAtom("ActiveToolBars");
public static StringAtom DisplayStylePropertyName=new StringAtom("DisplayStyle");
public static StringAtom ForeColorPropertyName=new StringAtom("ForeColor");
public static StringAtom SizePropertyName=new StringAtom("Size");
public static StringAtom VisiblePropertyName=new StringAtom("Visible");
public static StringAtom ToolTipTextPropertyName=new StringAtom("ToolTipText");
public static StringAtom TextPropertyName=new StringAtom("Text");
public static StringAtom NamePropertyName=new StringAtom("Name");
public static StringAtom EnabledPropertyName=new StringAtom("Enabled");
public static StringAtom AutoSizePropertyName=new StringAtom("AutoSize");
public static Compound CachedCompound11=null;
public static Compound CachedCompound12=null;
public static StringAtom ToolStripSeparatorTypeName=new StringAtom("System.Windows.Forms.ToolStripSeparator");
public static Compound CachedCompound13=null;
public static Compound CachedCompound14=null;
public static Compound CachedCompound15=null;
public static StringAtom ToolStripTextBoxTypeName=new StringAtom("System.Windows.Forms.ToolStripTextBox");
public static Compound CachedCompound16=null;
public static StringAtom ToolStripMenuItemTypeName=new StringAtom("System.Windows.Forms.ToolStripMenuItem");
public static Compound CachedCompound17=null;
public static Compound CachedCompound18=null;
public static StringAtom ToolStripLabelTypeName=new StringAtom("System.Windows.Forms.ToolStripLabel");
public static Compound CachedCompound19=null;
public static Compound CachedCompound20=null;
public static StringAtom ToolStripComboBoxTypeName=new StringAtom("System.Windows.Forms.ToolStripComboBox");
public static Compound CachedCompound21=null;
public static Compound CachedCompound22=null;
public static StringAtom ToolStripButtonTypeName=new StringAtom("System.Windows.Forms.ToolStripButton");
public static Compound CachedCompound23=null;
public static Compound CachedCompound24=null;
public static StringAtom ToolStripDropDownButtonTypeName=new StringAtom("System.Windows.Forms.ToolStripDropDownButton");
public static Compound CachedCompound25=null;
public static Compound CachedCompound26=null;
public static Compound CachedCompound27=null;
public static StringAtom ToolStripItemTypeName=new StringAtom("System.Windows.Forms.ToolStripItem");
public static StringAtom ElementName=new StringAtom("E");
public static StringAtom ControlName=new StringAtom("Control");
public static StringAtom KeysName=new StringAtom("Keys");
public static StringAtom FormsName=new StringAtom("Forms");
public static StringAtom WindowsName=new StringAtom("Windows");
public static StringAtom SystemName=new StringAtom("System");
public static StringAtom KeysTypeName=new StringAtom("System.Windows.Forms.Keys");
public static StringAtom ToolStripDisplayStyleTextName=new StringAtom("System.Windows.Forms.ToolStripItemDisplayStyle.Text");
public static StringAtom ToolStripDisplayStyleImageAndTextName=new StringAtom("System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText");
public static StringAtom ToolStripDisplayStyleImageName=new StringAtom("System.Windows.Forms.ToolStripItemDisplayStyle.Image");
public static Compound CachedCompound28=null;
public static Compound CachedCompound29=null;
public static Compound CachedCompound30=null;
public static Compound CachedCompound31=null;
public static Compound CachedCompound32=null;
public static Compound CachedCompound33=null;
/// <summary>
/// Key atom placed at the head of the type-map pair, in the same way that the constructor entry is
/// paired with it in the collection closure.
/// </summary>
public static StringAtom TypeMapsKey=new StringAtom("TYPEMAPS");
public static Compound CachedCompound34=null;
public static Compound CachedCompound35=null;
public static Compound CachedCompound36=null;
public static StringAtom ToolStripDisplayStyleTypeName=new StringAtom("System.Windows.Forms.ToolStripItemDisplayStyle");
/// <summary>
/// Key atom placed at the head of the intrinsic-type pair, followed by the ToolStripItemCollection
/// type name.
/// </summary>
public static StringAtom ActiveXToIntrinsicName=new StringAtom("ACTIVEXTOINTRINSIC");
public static Compound CachedCompound37=null;
public static Compound CachedCompound38=null;
public static Compound CachedCompound39=null;
public static Compound CachedCompound40=null;
public static StringAtom EmptyText=new StringAtom("");
}
}
namespace Zenletia.VBUpgrade.Maps {
using pnmtq_JTTUppmtDpmmfdujpo_drarovel = Zenletia.VBUpgrade.Maps.ToolsCollectionMappings;
 
/// <summary>
/// Closure that yields the type description for the collection itself; each call rebuilds the
/// expression, but the constant lists inside it are cached.
/// </summary>
[Serializable]
public class ActiveToolBars_ISSToolsCollection : ClosureAtom {
   
    /// <summary>
    /// The environment passed here is the base scope that each apply call extends with its argument
    /// frame.
    /// </summary>
    public ActiveToolBars_ISSToolsCollection(Environment env ) : base( env) { }
    
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
      Flowable bFlowable=null;
      Environment envNew=null; 
      // envNew is still null at this point, so the check receives no environment.
      bFlowable = CheckNoArguments(args, envNew, globals);
      // Arity failure is signalled by the shared empty-stream sentinel rather than by null, and
      // the call aborts with an exception.
      if (bFlowable == KStream.theEmptyStream) {
         throw new System.Exception("Map out the language");
      }   
      // Takes the frame as the head of whatever the check returned.
      Frame frame=   ((Frame)(   bFlowable.getHead())); 
      // The frame from CheckNoArguments carries no bindings, so the lookups that follow add
      // nothing from the argument.
      envNew= env.adjoin(frame);
 
      // Builds (EPair (ACTIVEXTOINTRINSIC "System.Windows.Forms.ToolStripItemCollection")) and
      // (EPair (TYPEMAPS <constructor result for that type name>)), conses them into a two-element
      // list and applies Extend to it; CachedCompound03 and CachedCompound02 are created on the
      // first call and reused afterwards.
      return envNew.lookupVariable(pnmtq_JTTUppmtDpmmfdujpo_drarovel.SymbolConstants.ExtendSymbol).apply(envNew.lookupVariable(pnmtq_JTTUppmtDpmmfdujpo_drarovel.SymbolConstants.EPairSymbol).apply( pnmtq_JTTUppmtDpmmfdujpo_drarovel.MapConstants.CachedCompound03==null?pnmtq_JTTUppmtDpmmfdujpo_drarovel.MapConstants.CachedCompound03=new Compound( pnmtq_JTTUppmtDpmmfdujpo_drarovel.MapConstants.ActiveXToIntrinsicName,new Compound( pnmtq_JTTUppmtDpmmfdujpo_drarovel.MapConstants.ToolStripItemCollectionTypeName,Compound.nil)): pnmtq_JTTUppmtDpmmfdujpo_drarovel.MapConstants.CachedCompound03, null,  globals ).crossCons(envNew.lookupVariable(pnmtq_JTTUppmtDpmmfdujpo_drarovel.SymbolConstants.EPairSymbol).apply(((Atom)( pnmtq_JTTUppmtDpmmfdujpo_drarovel.MapConstants.TypeMapsKey)).crossCons(envNew.lookupVariable(pnmtq_JTTUppmtDpmmfdujpo_drarovel.SymbolConstants.ConstructorKeywordSymbol).apply(pnmtq_JTTUppmtDpmmfdujpo_drarovel.MapConstants.CachedCompound02==null?pnmtq_JTTUppmtDpmmfdujpo_drarovel.MapConstants.CachedCompound02=new Compound( pnmtq_JTTUppmtDpmmfdujpo_drarovel.MapConstants.ToolStripItemCollectionTypeName,Compound.nil): pnmtq_JTTUppmtDpmmfdujpo_drarovel.MapConstants.CachedCompound02,null,  globals).crossCons(Compound.nil)),null,  globals).crossCons(Compound.nil)),null,  globals); 
  }
    
	/// <summary>
	/// Despite its name, this check succeeds only for exactly one argument, and it binds nothing:
	/// for (x) it returns the empty PairFrame, while for () or (x y) it returns the empty stream.
	/// </summary>
	public Flowable CheckNoArguments( Compound exp , Environment env, Globals globals ) {
			Frame frame=   Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
			// The negated test is true only when exp is non-nil and its tail is nil, which means
			// exactly one element.
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil|| exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return frame; 
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
	}

}


/// <summary>
/// Closure that maps a Count access on its single argument to an integer-typed property mapping.
/// </summary>
[Serializable]
public class ActiveToolBars_ISSToolsCollection_Count : ClosureAtom {
   
    public ActiveToolBars_ISSToolsCollection_Count(Environment env ) : base( env) { }
    
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
      Flowable bFlowable=null;
      Environment envNew=null; 
      // On success this binds the argument under ExpressionMarkerSymbol, and that value is looked
      // up again below.
      bFlowable = BindSingleArgument(args, envNew, globals);
      if (bFlowable == KStream.theEmptyStream) {
         throw new System.Exception("Map out the language");
      }   
      Frame frame=   ((Frame)(   bFlowable.getHead())); 
      envNew= env.adjoin(frame);
 
      // Applies StandardMap to the three-element list (bound argument, "Count", IntegerType());
      // IntegerType is applied to an empty argument list, and its result becomes the third
      // element.
      return envNew.lookupVariable(pnmtq_JTTUppmtDpmmfdujpo_drarovel.SymbolConstants.StandardMapSymbol).apply(envNew.lookupVariable(pnmtq_JTTUppmtDpmmfdujpo_drarovel.SymbolConstants.ExpressionMarkerSymbol).crossCons(((Atom)( pnmtq_JTTUppmtDpmmfdujpo_drarovel.MapConstants.CountPropertyName)).crossCons(envNew.lookupVariable(pnmtq_JTTUppmtDpmmfdujpo_drarovel.SymbolConstants.IntegerTypeSymbol).apply(Compound.nil,null,  globals).crossCons(Compound.nil))),null,  globals); 
  }
    
	/// <summary>
	/// Same arity rule as CheckNoArguments, but on success the frame also carries the argument: for
	/// (obj), ExpressionMarkerSymbol is bound to obj.
	/// </summary>
	public Flowable BindSingleArgument( Compound exp , Environment env, Globals globals ) {
			Frame frame=   Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil|| exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				// Only the first element is bound; the arity test has already ensured that there
				// is no second one.
				frame=frame.addBinding(new Binding(pnmtq_JTTUppmtDpmmfdujpo_drarovel.SymbolConstants.ExpressionMarkerSymbol, exp.car));
				return frame; 
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
	}

}


/// <summary>
/// Closure that maps an indexed Item access, with the index bound under ElementSymbol.
/// </summary>
[Serializable]
public class ActiveToolBars_ISSToolsCollection_Item : ClosureAtom {
   
    public ActiveToolBars_ISSToolsCollection_Item(Environment env ) : base( env) { }
    
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
      Flowable bFlowable=null;
      Environment envNew=null; 
      // For (i), this yields a frame that binds ElementSymbol to i; any other length throws below.
      bFlowable = BindIndexArgument(args, envNew, globals);
      if (bFlowable == KStream.theEmptyStream) {
         throw new System.Exception("Map out the language");
      }   
      Frame frame=   ((Frame)(   bFlowable.getHead())); 
      envNew= env.adjoin(frame);
 
      // Works in two stages: Segment is applied to the cached one-element list (TRUE), and the
      // result, appended to nil, is passed to CollectionReferenceMapping; whatever that returns is
      // then applied to the one-element list holding the bound index.
      return envNew.lookupVariable(pnmtq_JTTUppmtDpmmfdujpo_drarovel.SymbolConstants.CollectionReferenceMappingSymbol).apply(envNew.lookupVariable(pnmtq_JTTUppmtDpmmfdujpo_drarovel.SymbolConstants.SegmentSymbol).apply(pnmtq_JTTUppmtDpmmfdujpo_drarovel.MapConstants.CachedCompound01==null?pnmtq_JTTUppmtDpmmfdujpo_drarovel.MapConstants.CachedCompound01=new Compound(Globals.TRUE,Compound.nil):pnmtq_JTTUppmtDpmmfdujpo_drarovel.MapConstants.CachedCompound01,null,  globals).crossAppend(Compound.nil),null,  globals).apply(envNew.lookupVariable(pnmtq_JTTUppmtDpmmfdujpo_drarovel.SymbolConstants.ElementSymbol).crossCons(Compound.nil),null,  globals); 
  }
    
	/// <summary>
	/// Accepts exactly one argument and binds it under ElementSymbol, so the Item mapping can read
	/// the index back by symbol.
	/// </summary>
	public Flowable BindIndexArgument( Compound exp , Environment env, Globals globals ) {
			Frame frame=   Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; 
			// Fails for () because exp is nil, and for (a b) because the tail is not nil.
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil|| exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				frame=frame.addBinding(new Binding(pnmtq_JTTUppmtDpmmfdujpo_drarovel.SymbolConstants.ElementSymbol, exp.car));
				return frame; 
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
	}

}
}
