/*
 * Rewrites four kinds of call expression, chosen by closureid, into new expression trees built by
 * keyword functions from the environment. apply binds the single argument to Expression in a fresh
 * frame, adjoins it to the closure's env and runs the chosen rule body. Each body matches
 * Expression against a bare &paramlist form or an &call form whose second item is an &paramlist,
 * binds the captured parts (Charcode, Idx and Choice, Index and Opts, Drive, Path) and adjoins
 * them before building output. Matching yields lazy streams of frames: alternatives are merged
 * with interleave over a GenericPromise, and later steps are chained with flatmap over a
 * GenericInternalFunction. Both kinds of deferred step come back through call with an integer
 * label and a state array, so each label and state layout created in a matcher must match its case
 * in call.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.SpecialForms {
/// <summary>
/// Serializable ClosureAtom subclass whose one added instance field is closureid, which decides the
/// rule apply runs and which getcopy carries into the copy it returns.
/// </summary>
[System.Serializable()]
public class MatchClosure2: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    /// <summary>
    /// Accepts exactly one argument. For nil or a list with a second element it returns the empty
    /// stream, which sends apply to its fallback. Otherwise it starts from the empty PairFrame and
    /// binds Expression to that single argument, so args (x) gives a frame with Expression = x.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindChrArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {Zenletia.Kablok.Runtime.evaluator.environments.Frame i_frame_1081_9_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // The negated test passes only for a one-element list: exp is not nil and exp.cdr is nil.
      // For (a b) the cdr is (b), the test fails, and the else branch returns the empty stream.
      if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
        {i_frame_1081_9_ = i_frame_1081_9_.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car)));
        return i_frame_1081_9_;
      }
    else
      {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Entry point that apply calls for closureid 3 once BindChrArgs has succeeded. It hands the
    /// environment, which must already bind Expression, straight to ChrRuleBody.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChrRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {return ChrRuleBody(env, globals);
    }
    
    /// <summary>
    /// Looks up Expression and matches it with MatchChrCall from an empty frame; on success it
    /// adjoins the head frame, which binds Charcode, and builds output. Only the first match is
    /// used. When GenerateCsharp is not FALSE and NumberQuery accepts Charcode, four cached values
    /// map to fixed two-character strings and any other value becomes a call expression. Otherwise
    /// Charcode is wrapped in ForceType with AmpLong before the same call shape is built. With no
    /// match the result is Compound.nil.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChrRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {Zenletia.Kablok.Runtime.parser.sexpressions.Sexp i_Capture_642_9_ = env.lookupVariable(SymbolCatalog.Expression).getHead();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable i_bresult_1098_9_;
      Zenletia.Kablok.Runtime.evaluator.environments.Frame i_cframe_1099_9_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // The assignment inside the test keeps the match stream for the next line. A failed match
      // equals KStream.theEmptyStream and sends control to the else branch.
      if (!((i_bresult_1098_9_ = MatchChrCall(i_Capture_642_9_, i_cframe_1099_9_, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
        {env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)i_bresult_1098_9_.getHead()));
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_11830_3_;
// The ternary calls NumberQuery only when GenerateCsharp is not FALSE. Example: with
// GenerateCsharp bound to FALSE the condition is FALSE, NumberQuery is never applied, and control
// goes to the ForceType branch at the end.
if (((env.lookupVariable(SymbolCatalog.GenerateCsharp).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(SymbolCatalog.NumberQuery).apply(env.lookupVariable(SymbolCatalog.Charcode).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals) : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
          {if (env.lookupVariable(SymbolCatalog.EqualsSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.Value9).crossCons(env.lookupVariable(SymbolCatalog.Charcode).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {temp_11830_3_ = env.lookupVariable(SymbolCatalog.CsStringKeyword).apply(env.lookupVariable(SymbolCatalog.StringSymbol).apply((CachedLists.CompoundSlot100 ?? (CachedLists.CompoundSlot100 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.CharBackslash, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.CharT, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);}
          else if (env.lookupVariable(SymbolCatalog.EqualsSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.Value10).crossCons(env.lookupVariable(SymbolCatalog.Charcode).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {temp_11830_3_ = env.lookupVariable(SymbolCatalog.CsStringKeyword).apply(env.lookupVariable(SymbolCatalog.StringSymbol).apply((CachedLists.CompoundSlot101 ?? (CachedLists.CompoundSlot101 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.CharBackslash, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.CharN, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);}
          else if (env.lookupVariable(SymbolCatalog.EqualsSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.Value13).crossCons(env.lookupVariable(SymbolCatalog.Charcode).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {temp_11830_3_ = env.lookupVariable(SymbolCatalog.CsStringKeyword).apply(env.lookupVariable(SymbolCatalog.StringSymbol).apply((CachedLists.CompoundSlot102 ?? (CachedLists.CompoundSlot102 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.CharBackslash, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.CharR, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);}
          else if (env.lookupVariable(SymbolCatalog.EqualsSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.Value34).crossCons(env.lookupVariable(SymbolCatalog.Charcode).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {temp_11830_3_ = env.lookupVariable(SymbolCatalog.CsStringKeyword).apply(env.lookupVariable(SymbolCatalog.StringSymbol).apply((CachedLists.CompoundSlot103 ?? (CachedLists.CompoundSlot103 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.CharBackslash, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.CharQuote, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);}
          else if (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {temp_11830_3_ = env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply((CachedLists.CompoundSlot105 ?? (CachedLists.CompoundSlot105 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.ChrName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.Charcode).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply((CachedLists.CompoundSlot104 ?? (CachedLists.CompoundSlot104 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.ToStringName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);}
          else
            {temp_11830_3_ = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;}
          }
        else
          {temp_11830_3_ = env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply((CachedLists.CompoundSlot105 ?? (CachedLists.CompoundSlot105 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.ChrName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpLong).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.Charcode).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply((CachedLists.CompoundSlot104 ?? (CachedLists.CompoundSlot104 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.ToStringName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);}
        // Every branch of the chain above assigns temp_11830_3_, so exactly one built expression
        // is returned.
        return temp_11830_3_;}
    else
      {i_cframe_1099_9_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // No pattern matched. Compound.nil becomes the rule result, and apply returns it unchanged
      // because bfbresult was not empty.
      return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
      }
    }
    
    /// <summary>
    /// Tries two patterns. The bare &amp;paramlist form is matched at once by
    /// MatchChrDirectParamList. The &amp;call form is deferred in a GenericPromise with label 13,
    /// which call routes to MatchChrCallDelayed. interleave merges the two result streams, and
    /// i_aframe_1073_9_ keeps the incoming frame for the promise.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChrCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {Zenletia.Kablok.Runtime.evaluator.environments.Frame i_aframe_1073_9_ = cframe;
      // Evaluated eagerly. If exp is not an &paramlist form this is the empty stream, and any
      // result must come from the &call alternative.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable i_bresult_1075_9_ = null;i_bresult_1075_9_ = MatchChrDirectParamList(exp, cframe, env, globals);
      // The state array order exp, frame, env, globals must match the casts in call case 13.
      return ((i_bresult_1075_9_).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 13, new object[]{exp,i_aframe_1073_9_,env,globals})));
    }
    
    /// <summary>
    /// Target of promise label 13. It runs only when the interleaved stream is forced that far, and
    /// then tries the &amp;call form.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChrCallDelayed(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {return MatchChrAmpCall(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Checks through WfeHelper that exp is an AmpCall form. A non-null result is cast to Compound
    /// and its cdr goes to MatchChrCallArgs; null yields the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChrAmpCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.AmpCall))) != null))
        {return MatchChrCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      }
    else
      {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Expects at least two items. The first is skipped without inspection, the second must be an
    /// &amp;paramlist matched by MatchChrParamList, and each frame from that match goes through
    /// flatmap label 12 to MatchChrRestArgs with the remaining items. Example: (f (&amp;paramlist
    /// c) a b) skips f, binds Charcode = c and then walks (a b). An empty or one-item list gives
    /// the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChrCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {exp = exp.cdr;
      }
    else
      {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      // Reached with exp at the second item. The flatmap state holds exp.cdr, env and globals in
      // that order, and call case 12 takes the frame from its arg.
      if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {return MatchChrParamList(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[]{exp.cdr,env,globals}));}

        // Nothing followed the skipped first item, so there is no parameter list to match.
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Starts the rest walk, passing exp both as the list to walk and as iseg.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChrRestArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {return MatchChrRestSegment(exp, exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Walks the remaining items with MatchChrRestItem, threading one frame through. A one-frame
    /// result is kept and the loop continues in place. A result with several frames is split with
    /// flatmap label 11, which re-enters this method for each frame on the already advanced list.
    /// The walk ends through EndChrRest, which succeeds only once the list is used up.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChrRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {Zenletia.Kablok.Runtime.evaluator.streams.Flowable i_fmresult_1081_5_ = null;
      // Starts the threaded frame from the frame the caller passed in.
      Zenletia.Kablok.Runtime.evaluator.environments.Frame i_aframe_657_9_ = cframe;
      // Loop invariant: exp is the unvisited tail and i_aframe_657_9_ is the frame after the
      // visited items.
      while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {if (((i_fmresult_1081_5_ = MatchChrRestItem(exp.car, i_aframe_657_9_, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
          {exp = exp.cdr;
          // A single frame continues the loop without building a stream. Otherwise the flatmap
          // state exp, iseg, env, globals must match call case 11, and exp has already been
          // advanced past the current item.
          if (i_fmresult_1081_5_.isSingletonStream())
            {i_aframe_657_9_ = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)i_fmresult_1081_5_.getHead());
          }
        else
          {return i_fmresult_1081_5_.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[]{exp,iseg,env,globals}));
          }
      }
    else
      {return EndChrRest(exp, cframe, env, globals);
      }
    }
    
    // Normal end: exp is nil, so EndChrRest returns cframe, the frame this method was called with.
    return EndChrRest(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Accepts any item and returns the frame unchanged. Every trailing item after the parameter
    /// list is therefore allowed and binds nothing, so (f (&amp;paramlist c) a b) keeps only
    /// Charcode.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChrRestItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {return cframe;}
    
    /// <summary>
    /// Succeeds with the given frame only when exp is nil. Any leftover item yields the empty
    /// stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EndChrRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {return cframe;
      }
    else
      {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Requires the item to be an &amp;paramlist form for the &amp;call path. Its cdr, the
    /// parameter items, goes to BindChrParam; anything else yields the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChrParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.AmpParamList))) != null))
        {return BindChrParam(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      }
    else
      {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Requires exactly one parameter and binds it to Charcode. Example: (c) binds Charcode = c,
    /// while () or (c d) yield the empty stream and the whole &amp;call match fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindChrParam(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    else
      {cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Charcode, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car)));
      // This frame is the element that flatmap in MatchChrCallArgs hands to MatchChrRestArgs.
      return cframe;
      }
    }
    
    /// <summary>
    /// The same &amp;paramlist check as MatchChrParamList, applied to the expression itself rather
    /// than to an item inside &amp;call. MatchChrCall runs it eagerly.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChrDirectParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.AmpParamList))) != null))
        {return BindChrDirectParam(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      }
    else
      {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// The same one-parameter rule and Charcode binding as BindChrParam, on the bare form. Example:
    /// (&amp;paramlist x) yields Charcode = x, and (&amp;paramlist x y) yields the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindChrDirectParam(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    else
      {cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Charcode, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car)));
      // Goes straight back to MatchChrCall. No rest walk follows on the bare path.
      return cframe;
      }
    }
    
    /// <summary>
    /// The same one-argument rule as BindChrArgs. A single argument becomes Expression, and
    /// anything else yields the empty stream, which triggers apply's fallback.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindChooseArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {Zenletia.Kablok.Runtime.evaluator.environments.Frame i_frame_1081_9_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
        {i_frame_1081_9_ = i_frame_1081_9_.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car)));
        return i_frame_1081_9_;
      }
    else
      {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Entry point for closureid 2. It forwards the adjoined environment to ChooseRuleBody.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChooseRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {return ChooseRuleBody(env, globals);
    }
    
    /// <summary>
    /// Tries three alternatives in order and returns the first that succeeds. First, a form with
    /// exactly an index and a VbIdentifier choice becomes an array lookup with a rounded,
    /// integer-cast index. Second, an &amp;paramlist with an index and any number of options, kept
    /// only while CurrentMigrationToNetCoreQuery answers FALSE, becomes a VbChoose call. Third, the
    /// whole expression is bound to Expr and the result of LogWasNotUpgraded is returned.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChooseRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {Zenletia.Kablok.Runtime.parser.sexpressions.Sexp i_Capture_642_9_ = env.lookupVariable(SymbolCatalog.Expression).getHead();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable i_bresult_1098_9_;
      // All three alternatives below are given this same empty frame.
      Zenletia.Kablok.Runtime.evaluator.environments.Frame i_cframe_1099_9_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // First alternative: MatchChooseIndexedCall binds Idx and Choice.
      if (!((i_bresult_1098_9_ = MatchChooseIndexedCall(i_Capture_642_9_, i_cframe_1099_9_, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
        {env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)i_bresult_1098_9_.getHead()));
        // Builds ValInArray(ArrowRes(Choice), Cast(Funcall(Id(MathRound),
        // Cast(Minus(ForceType(AmpDouble(), Idx), Value1), Double())), Integer())). Idx is forced
        // to AmpDouble, CachedLists.Value1 is subtracted, and the difference is cast to Double and
        // passed to the MathRound call. That result, cast to Integer, indexes ArrowRes of Choice.
        // The MathRound name list is cached in CompoundSlot107.
        return env.lookupVariable(SymbolCatalog.ValInArrayKeyword).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.Choice).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.CastKeyword).apply(env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply((CachedLists.CompoundSlot107 ?? (CachedLists.CompoundSlot107 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.MathRound, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.CastKeyword).apply(env.lookupVariable(SymbolCatalog.MinusKeyword).apply(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpDouble).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.Idx).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.Value1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.DoubleKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.IntegerKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);}
    else
      {Zenletia.Kablok.Runtime.evaluator.streams.Flowable i_vresult_1141_5_;
      // Second alternative, reached only when the indexed form did not match. MatchChooseOptions
      // binds Index and Opts, and FilterChooseMatch applies the migration check to the frame.
      if (!((i_vresult_1141_5_ = MatchChooseOptions(i_Capture_642_9_, i_cframe_1099_9_, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
        {env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)i_vresult_1141_5_.getHead()));
          // Builds Funcall(Id(VbChoose), ForceType(AmpLong(), Index), ...). crossAppend onto
          // Compound.nil splices the items returned by ArrowRes(Opts) into the argument list one
          // by one instead of nesting them as a single list. The VbChoose name list is cached in
          // CompoundSlot106.
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_9956_1_ = env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply((CachedLists.CompoundSlot106 ?? (CachedLists.CompoundSlot106 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.VbChoose, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpLong).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.Index).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.Opts).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        return temp_9956_1_;
        }
      else
        {Zenletia.Kablok.Runtime.evaluator.streams.Flowable i_tresult_1162_5_;
      // Last alternative. BindChooseExpr adds its binding with no test, so a Choose expression
      // that both patterns reject arrives here.
      if (!((i_tresult_1162_5_ = BindChooseExpr(i_Capture_642_9_, i_cframe_1099_9_, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
        {env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)i_tresult_1162_5_.getHead()));
        // Applies LogWasNotUpgraded to CachedLists.ChooseName and the whole expression bound to
        // Expr. Whatever that function returns becomes the rule result.
        return env.lookupVariable(SymbolCatalog.LogWasNotUpgraded).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.ChooseName).crossCons(env.lookupVariable(SymbolCatalog.Expr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);}
      else
        {i_cframe_1099_9_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
      }
      }
    }
    }
    
    /// <summary>
    /// Binds Expr to the entire expression without inspecting it, which makes it the catch-all of
    /// ChooseRuleBody.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindChooseExpr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expr, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)expr)));
      return cframe;
    }
    
    /// <summary>
    /// Requires an &amp;paramlist form, and its parameter items go to MatchChooseOptionsArgs.
    /// Unlike MatchChooseIndexedCall, no &amp;call wrapping is tried for this pattern.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChooseOptions(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.AmpParamList))) != null))
        {return MatchChooseOptionsArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      }
    else
      {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Needs at least one parameter. The first is bound to Index without a check, and
    /// FilterChooseMatch drops the frame when CurrentMigrationToNetCoreQuery answers non-FALSE.
    /// Each surviving frame goes through flatmap label 10 to MatchChooseRest with the remaining
    /// items. Example: (i a b) binds Index = i and then Opts to a segment over (a b). (i) alone
    /// yields Opts over an empty list.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChooseOptionsArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {return FilterChooseMatch(BindChooseIndex(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[]{exp.cdr,env,globals}));}

        // An empty parameter list cannot supply Index.
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Target of flatmap label 10. It passes the remaining items as both list arguments of
    /// BindChooseOpts.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChooseRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {return BindChooseOpts(exp, exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Binds Opts to a SegmentAtom built from exp and Compound.nil, so all remaining items, however
    /// many, are captured in one binding. This step cannot fail, even for an empty list.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindChooseOpts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Opts, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
    }
    
    /// <summary>
    /// Keeps matchresult only where IsNotNetCoreMigration, evaluated with matchresult adjoined as a
    /// frame, yields a value other than FALSE. An empty input, an empty test result or a FALSE
    /// singleton all give the empty stream. A test stream with several values goes through flatmap
    /// label 9, which returns matchresult once for each non-FALSE value.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterChooseMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {if ((matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
        {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    else
      {{Zenletia.Kablok.Runtime.evaluator.streams.Flowable i_mresult_213_9_ = null;
      // matchresult is cast to Frame and adjoined, so the test runs with Index in scope.
      // IsNotNetCoreMigration as shown does not look Index up.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable i_bresult_210_9_ = i_mresult_213_9_ = IsNotNetCoreMigration(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult)), globals);
      // A singleton is compared directly with Globals.FALSE, which works because
      // IsNotNetCoreMigration returns the Globals constants themselves.
      if ((i_bresult_210_9_ == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
        {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    else
      {if ((i_bresult_210_9_.isSingletonStream()))
        {if ((i_bresult_210_9_ != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
          {return matchresult;
        }
      else
        {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
      }
    else
      {return i_bresult_210_9_.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[]{matchresult}));}

        }
      }
      }
    }
    
    /// <summary>
    /// Calls CurrentMigrationToNetCoreQuery with no arguments and inverts the answer. A non-FALSE
    /// head gives Globals.FALSE and a FALSE head gives Globals.TRUE, so the Options pattern
    /// succeeds only while that query answers FALSE.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsNotNetCoreMigration(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {if ((((env.lookupVariable(SymbolCatalog.CurrentMigrationToNetCoreQuery).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
        {return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;}
    else
      {return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;}
    }
    
    /// <summary>
    /// Binds Index to the first parameter with no test, so any expression is accepted as the index.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindChooseIndex(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Index, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
      return cframe;
    }
    
    /// <summary>
    /// Uses the same two-pattern scheme as MatchChrCall. The bare &amp;paramlist form is matched
    /// eagerly, and the &amp;call form is deferred in a promise with label 8. The state order exp,
    /// frame, env, globals matches the casts in call case 8.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChooseIndexedCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {Zenletia.Kablok.Runtime.evaluator.environments.Frame i_aframe_1132_9_ = cframe;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable i_bresult_1134_9_ = null;i_bresult_1134_9_ = MatchChooseDirectParamList(exp, cframe, env, globals);
      return ((i_bresult_1134_9_).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new object[]{exp,i_aframe_1132_9_,env,globals})));
    }
    
    /// <summary>
    /// Target of promise label 8. It runs the &amp;call attempt only when the interleaved stream is
    /// forced.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChooseIndexedCallDelayed(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {return MatchChooseAmpCall(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Checks for an AmpCall form. The cdr of the checked result goes to MatchChooseCallArgs;
    /// otherwise the empty stream is returned.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChooseAmpCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.AmpCall))) != null))
        {return MatchChooseCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      }
    else
      {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Skips the first item and requires a second one that MatchChooseParamList accepts. The items
    /// after it, with env and globals, go through flatmap label 7 to MatchChooseRestArgs. Example:
    /// (f (&amp;paramlist i x) y) binds Idx = i and Choice = x, then walks (y).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChooseCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {exp = exp.cdr;
      }
    else
      {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      // The state order exp.cdr, env, globals must match the casts in call case 7.
      if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {return MatchChooseParamList(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[]{exp.cdr,env,globals}));}

        // No item followed the skipped first one.
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Target of label 7. It starts the rest walk with exp as both the list and iseg.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChooseRestArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {return MatchChooseRestSegment(exp, exp, cframe, env, globals);
    }
    
    /// <summary>
    /// The same frame-threading walk as MatchChrRestSegment. Label 6 resumes it for each frame when
    /// an item yields several frames.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChooseRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {Zenletia.Kablok.Runtime.evaluator.streams.Flowable i_fmresult_1141_5_ = null;
      Zenletia.Kablok.Runtime.evaluator.environments.Frame i_aframe_657_9_ = cframe;
      // exp is the unvisited tail, and i_aframe_657_9_ is the frame reached so far.
      while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {if (((i_fmresult_1141_5_ = MatchChooseRestItem(exp.car, i_aframe_657_9_, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
          {exp = exp.cdr;
          // A single frame continues in place. Several frames are split through call case 6 with
          // the advanced tail.
          if (i_fmresult_1141_5_.isSingletonStream())
            {i_aframe_657_9_ = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)i_fmresult_1141_5_.getHead());
          }
        else
          {return i_fmresult_1141_5_.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{exp,iseg,env,globals}));
          }
      }
    else
      {return EndChooseRest(exp, cframe, env, globals);
      }
    }
    
    // The list is used up, so EndChooseRest returns the frame this method received.
    return EndChooseRest(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Accepts every trailing item and leaves the frame as it is, so extra arguments after the
    /// parameter list do not block the indexed form.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChooseRestItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {return cframe;}
    
    /// <summary>
    /// Succeeds only on an empty remainder, returning the frame. Leftover items give the empty
    /// stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EndChooseRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {return cframe;
      }
    else
      {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// The &amp;paramlist check on the &amp;call path. Its parameters go to
    /// BindChooseIndexAndChoice.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChooseParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.AmpParamList))) != null))
        {return BindChooseIndexAndChoice(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      }
    else
      {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Requires exactly two parameters, measured with Length. The first is bound to Idx without a
    /// test, and the second must pass AMHelper.isType with VbIdentifier, or the frame holding Idx
    /// is discarded. Example: (i x) with x a VbIdentifier binds Idx = i and Choice = x. (i 3) fails
    /// when 3 is not such an identifier, letting ChooseRuleBody try MatchChooseOptions.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindChooseIndexAndChoice(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {if ((exp.Length() == 2))
        {cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Idx, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car)));
        // Advances to the second parameter for the type test.
        exp = exp.cdr;
        // The type test on the second parameter is the only content check in this binder.
        if ((((!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbIdentifier, exp.car, env, globals))))))
          {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
      else
        {cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Choice, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car)));
        exp = exp.cdr;
        return cframe;
        }
      }
    else
      {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChooseDirectParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.AmpParamList))) != null))
        {return BindChooseDirectIndexAndChoice(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      }
    else
      {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// The same two-parameter rule as BindChooseIndexAndChoice, for the bare form from
    /// MatchChooseIndexedCall. MatchChooseOptions accepts the same bare form afterwards, so a
    /// two-item list whose second item fails the VbIdentifier test can still match there as an
    /// index plus one option.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindChooseDirectIndexAndChoice(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {if ((exp.Length() == 2))
        {cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Idx, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car)));
        exp = exp.cdr;
        if ((((!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbIdentifier, exp.car, env, globals))))))
          {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
      else
        {cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Choice, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car)));
        exp = exp.cdr;
        return cframe;
        }
      }
    else
      {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// The same one-argument rule as BindChrArgs: the single argument becomes Expression, and
    /// anything else sends apply to its fallback.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindChDriveArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {Zenletia.Kablok.Runtime.evaluator.environments.Frame i_frame_1081_9_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
        {i_frame_1081_9_ = i_frame_1081_9_.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car)));
        return i_frame_1081_9_;
      }
    else
      {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Entry point for closureid 1. It passes the adjoined environment to ChDriveRuleBody.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChDriveRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {return ChDriveRuleBody(env, globals);
    }
    
    /// <summary>
    /// Matches Expression with MatchChDriveCall, which binds Drive, and builds Call(Id(VbChDrive),
    /// StrictForceType(AmpString(), Drive)). With no match it returns Compound.nil.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChDriveRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {Zenletia.Kablok.Runtime.parser.sexpressions.Sexp i_Capture_642_9_ = env.lookupVariable(SymbolCatalog.Expression).getHead();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable i_bresult_1098_9_;
      Zenletia.Kablok.Runtime.evaluator.environments.Frame i_cframe_1099_9_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if (!((i_bresult_1098_9_ = MatchChDriveCall(i_Capture_642_9_, i_cframe_1099_9_, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
        {env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)i_bresult_1098_9_.getHead()));
        // Unlike ChDirRuleBody, the argument goes through StrictForceType rather than ForceType.
        // The VbChDrive name list is cached in CompoundSlot108.
        return env.lookupVariable(SymbolCatalog.CallKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply((CachedLists.CompoundSlot108 ?? (CachedLists.CompoundSlot108 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.VbChDrive, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.StrictForceType).apply(env.lookupVariable(SymbolCatalog.AmpString).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.Drive).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);}
    else
      {i_cframe_1099_9_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // No pattern matched, so Compound.nil is the rule result that apply returns.
      return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
      }
    }
    
    /// <summary>
    /// The bare &amp;paramlist form is matched now, and the &amp;call form is deferred in a promise
    /// with label 5. The two streams are interleaved and the body uses only the head.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChDriveCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {Zenletia.Kablok.Runtime.evaluator.environments.Frame i_aframe_1073_9_ = cframe;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable i_bresult_1075_9_ = null;i_bresult_1075_9_ = MatchChDriveDirectParamList(exp, cframe, env, globals);
      return ((i_bresult_1075_9_).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object[]{exp,i_aframe_1073_9_,env,globals})));
    }
    
    /// <summary>
    /// Target of promise label 5. It tries the &amp;call form only when forced.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChDriveCallDelayed(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {return MatchChDriveAmpCall(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Checks for an AmpCall form and passes the cdr of the result to MatchChDriveCallArgs;
    /// otherwise it returns the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChDriveAmpCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.AmpCall))) != null))
        {return MatchChDriveCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      }
    else
      {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Skips the first item, requires a second that MatchChDriveParamList accepts, and passes each
    /// frame through flatmap label 4 with the items after it. Example: (f (&amp;paramlist d)) binds
    /// Drive = d and then walks an empty rest.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChDriveCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {exp = exp.cdr;
      }
    else
      {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      // The state order exp.cdr, env, globals must match call case 4.
      if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {return MatchChDriveParamList(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{exp.cdr,env,globals}));}

        // A list with only one item has no parameter list.
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Target of label 4. It walks the trailing items with exp as both list and iseg.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChDriveRestArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {return MatchChDriveRestSegment(exp, exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Threads the frame through the trailing items. Label 3 resumes the walk for each frame when
    /// an item yields several frames.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChDriveRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {Zenletia.Kablok.Runtime.evaluator.streams.Flowable i_fmresult_1081_5_ = null;
      Zenletia.Kablok.Runtime.evaluator.environments.Frame i_aframe_657_9_ = cframe;
      // exp is the unvisited tail.
      while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {if (((i_fmresult_1081_5_ = MatchChDriveRestItem(exp.car, i_aframe_657_9_, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
          {exp = exp.cdr;
          // A single frame continues the loop. Otherwise the state exp, iseg, env, globals is
          // passed to call case 3.
          if (i_fmresult_1081_5_.isSingletonStream())
            {i_aframe_657_9_ = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)i_fmresult_1081_5_.getHead());
          }
        else
          {return i_fmresult_1081_5_.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{exp,iseg,env,globals}));
          }
      }
    else
      {return EndChDriveRest(exp, cframe, env, globals);
      }
    }
    
    // The list is exhausted, so EndChDriveRest returns cframe.
    return EndChDriveRest(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Accepts any trailing item without binding anything.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChDriveRestItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {return cframe;}
    
    /// <summary>
    /// Succeeds only when no items remain.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EndChDriveRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {return cframe;
      }
    else
      {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// &amp;paramlist check on the &amp;call path, passing the parameters to BindChDriveParam.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChDriveParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.AmpParamList))) != null))
        {return BindChDriveParam(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      }
    else
      {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Requires exactly one parameter and binds it to Drive. () or (a b) fail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindChDriveParam(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    else
      {cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Drive, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car)));
      return cframe;
      }
    }
    
    /// <summary>
    /// &amp;paramlist check on the bare form, run eagerly by MatchChDriveCall.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChDriveDirectParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.AmpParamList))) != null))
        {return BindChDriveDirectParam(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      }
    else
      {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// The same one-parameter Drive binding as BindChDriveParam, for the bare form.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindChDriveDirectParam(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    else
      {cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Drive, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car)));
      return cframe;
      }
    }
    
    /// <summary>
    /// The same one-argument rule as BindChrArgs, binding Expression for closureid 0.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindChDirArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {Zenletia.Kablok.Runtime.evaluator.environments.Frame i_frame_1081_9_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
        {i_frame_1081_9_ = i_frame_1081_9_.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car)));
        return i_frame_1081_9_;
      }
    else
      {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Entry point for closureid 0. It passes the adjoined environment to ChDirRuleBody.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChDirRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {return ChDirRuleBody(env, globals);
    }
    
    /// <summary>
    /// Matches Expression with MatchChDirCall, which binds Path, and builds Call(Id(VbChDir),
    /// ForceType(AmpString(), Path)). With no match it returns Compound.nil.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChDirRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {Zenletia.Kablok.Runtime.parser.sexpressions.Sexp i_Capture_642_9_ = env.lookupVariable(SymbolCatalog.Expression).getHead();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable i_bresult_1098_9_;
      Zenletia.Kablok.Runtime.evaluator.environments.Frame i_cframe_1099_9_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if (!((i_bresult_1098_9_ = MatchChDirCall(i_Capture_642_9_, i_cframe_1099_9_, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
        {env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)i_bresult_1098_9_.getHead()));
        // The Path argument uses ForceType, not the StrictForceType used for Drive. The VbChDir
        // name list is cached in CompoundSlot109.
        return env.lookupVariable(SymbolCatalog.CallKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply((CachedLists.CompoundSlot109 ?? (CachedLists.CompoundSlot109 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.VbChDir, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpString).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.Path).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);}
    else
      {i_cframe_1099_9_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // No pattern matched, so the result is Compound.nil.
      return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
      }
    }
    
    /// <summary>
    /// The bare &amp;paramlist form is matched eagerly, and the &amp;call form is deferred in a
    /// promise with label 2. The state order exp, frame, env, globals matches call case 2.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChDirCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {Zenletia.Kablok.Runtime.evaluator.environments.Frame i_aframe_1073_9_ = cframe;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable i_bresult_1075_9_ = null;i_bresult_1075_9_ = MatchChDirDirectParamList(exp, cframe, env, globals);
      return ((i_bresult_1075_9_).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[]{exp,i_aframe_1073_9_,env,globals})));
    }
    
    /// <summary>
    /// Target of promise label 2. It runs the &amp;call attempt lazily.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChDirCallDelayed(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {return MatchChDirAmpCall(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Checks for an AmpCall form and sends the cdr of the result to MatchChDirCallArgs.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChDirAmpCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.AmpCall))) != null))
        {return MatchChDirCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      }
    else
      {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Skips the first item, matches the second with MatchChDirParamList, and uses flatmap label 1
    /// for the rest. Example: (f (&amp;paramlist p) z) binds Path = p and accepts z.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChDirCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {exp = exp.cdr;
      }
    else
      {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      // The state order exp.cdr, env, globals must match call case 1.
      if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {return MatchChDirParamList(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{exp.cdr,env,globals}));}

        // Nothing followed the first item.
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Target of label 1. It starts the trailing-item walk.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChDirRestArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {return MatchChDirRestSegment(exp, exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Threads the frame through the trailing items. Label 0 resumes the walk for each frame when
    /// an item yields several.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChDirRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {Zenletia.Kablok.Runtime.evaluator.streams.Flowable i_fmresult_1081_5_ = null;
      Zenletia.Kablok.Runtime.evaluator.environments.Frame i_aframe_657_9_ = cframe;
      // Loops until the tail is empty or an item fails.
      while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {if (((i_fmresult_1081_5_ = MatchChDirRestItem(exp.car, i_aframe_657_9_, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
          {exp = exp.cdr;
          // A single frame stays in the loop. Several frames go through call case 0 with the
          // advanced tail.
          if (i_fmresult_1081_5_.isSingletonStream())
            {i_aframe_657_9_ = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)i_fmresult_1081_5_.getHead());
          }
        else
          {return i_fmresult_1081_5_.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{exp,iseg,env,globals}));
          }
      }
    else
      {return EndChDirRest(exp, cframe, env, globals);
      }
    }
    
    // The list is exhausted, so EndChDirRest returns cframe.
    return EndChDirRest(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Accepts any trailing item and returns the frame unchanged.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChDirRestItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {return cframe;}
    
    /// <summary>
    /// Returns the frame only for an empty remainder.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EndChDirRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {return cframe;
      }
    else
      {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// &amp;paramlist check on the &amp;call path, passing the parameters to BindChDirParam.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChDirParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.AmpParamList))) != null))
        {return BindChDirParam(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      }
    else
      {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Requires exactly one parameter and binds it to Path.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindChDirParam(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    else
      {cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Path, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car)));
      return cframe;
      }
    }
    
    /// <summary>
    /// &amp;paramlist check on the bare form.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChDirDirectParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.AmpParamList))) != null))
        {return BindChDirDirectParam(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      }
    else
      {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// The same one-parameter Path binding as BindChDirParam, for the bare form.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindChDirDirectParam(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    else
      {cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Path, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car)));
      // Returned directly to MatchChDirCall, with no rest walk.
      return cframe;
      }
    }
    
    /// <summary>
    /// Resumes deferred work from the GenericPromise and GenericInternalFunction objects this class
    /// creates, casting the state array back by position. Promise labels 13, 8, 5 and 2 rebuild
    /// (exp, frame, env, globals) and run a delayed &amp;call matcher. Labels 12, 10, 7, 4 and 1
    /// take a frame from arg and the list, env and globals from state. Labels 11, 6, 3 and 0 resume
    /// a rest walk with (list, iseg, env, globals) and the frame in arg. A label with no case
    /// returns null.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
      {Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
      switch (label)
      {case 13 : retval = MatchChrCallDelayed(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
      break;
    // arg is a frame from MatchChrParamList, and state[0] holds the items after the parameter
    // list.
    case 12 : retval = MatchChrRestArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
      break;
    // state[0] is the tail already advanced past the item that produced several frames, and
    // state[1] is iseg.
    case 11 : retval = MatchChrRestSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
      break;
    // Continues the Choose options path with a frame that passed FilterChooseMatch.
    case 10 : retval = MatchChooseRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
      break;
    // Filter step for FilterChooseMatch. arg is one value of the migration test: a value other
    // than FALSE yields the saved match stream in state[0], and FALSE returns the empty stream at
    // once.
    case 9 : if ((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
          {retval = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);}

        else
          {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

        break;
    // Delayed &call attempt for the Choose indexed pattern.
    case 8 : retval = MatchChooseIndexedCallDelayed(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
      break;
    // Rest walk after BindChooseIndexAndChoice on the &call path.
    case 7 : retval = MatchChooseRestArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
      break;
    // Resumes the Choose rest walk for one frame.
    case 6 : retval = MatchChooseRestSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
      break;
    // Delayed &call attempt for ChDrive.
    case 5 : retval = MatchChDriveCallDelayed(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
      break;
    // Rest walk after the Drive binding.
    case 4 : retval = MatchChDriveRestArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
      break;
    // Resumes the ChDrive rest walk.
    case 3 : retval = MatchChDriveRestSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
      break;
    // Delayed &call attempt for ChDir.
    case 2 : retval = MatchChDirCallDelayed(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
      break;
    // Rest walk after the Path binding.
    case 1 : retval = MatchChDirRestArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
      break;
    // Resumes the ChDir rest walk.
    case 0 : retval = MatchChDirRestSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
      break;
      }
      return retval;}
    /// <summary>
    /// Selects the rule apply runs: 3 is Chr, 2 is Choose, 1 is ChDrive and 0 is ChDir. getcopy
    /// carries the value into its copy.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// Passes env to ClosureAtom, which apply later reads as env, and records cid as closureid.
    /// </summary>
    public MatchClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {closureid = cid;}
    /// <summary>
    /// Binds the argument list for the rule chosen by closureid and runs that rule in env adjoined
    /// with the new frame. When binding fails, exp equal to CallXOperator yields the empty stream,
    /// a SymbolAtom exp is returned itself, and anything else throws OutOfTheLanguageException
    /// carrying exp. For a closureid outside 0 to 3 no case runs, bfbresult stays null, the
    /// fallback is skipped, and apply returns null.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
              {Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;Zenletia.Kablok.Runtime.evaluator.streams.Flowable bfbresult = null;
// Each case runs its Bind method first, so a rule body only ever sees an Expression bound from
// exactly one argument.
switch (closureid)
    {case 3 :
      {if
        ((bfbresult = BindChrArgs(args, env, globals)) !=
                   Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                     theEmptyStream)
          {retval = ChrRule(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bfbresult.getHead())), globals);}
        }
      break;
    case 2 :
      {if
        ((bfbresult = BindChooseArgs(args, env, globals)) !=
                   Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                     theEmptyStream)
          {retval = ChooseRule(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bfbresult.getHead())), globals);}
        }
      break;
    case 1 :
      {if
        ((bfbresult = BindChDriveArgs(args, env, globals)) !=
                   Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                     theEmptyStream)
          {retval = ChDriveRule(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bfbresult.getHead())), globals);}
        }
      break;
    case 0 :
      {if
        ((bfbresult = BindChDirArgs(args, env, globals)) !=
                   Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                     theEmptyStream)
          {retval = ChDirRule(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bfbresult.getHead())), globals);}
        }
      break;
    }
// The (object) cast makes this a reference comparison with the shared empty-stream instance. It
// holds only when a Bind method rejected the arguments.
if
        ((object) bfbresult ==
             Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
          {if ((exp == SymbolCatalog.CallXOperator)) {retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.
              theEmptyStream;}
    else
          {if
            ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.
              SymbolAtom))
              {retval = exp;}
            else
          {throw new Zenletia.Kablok.Runtime.exceptions.
            OutOfTheLanguageException(exp);}
        }
      }
    
    // Returns the rule body's result, the fallback value, or null when closureid matched no case.
    return retval;
    }
    
    /// <summary>
    /// Returns a new closure with the same closureid bound to the given env. The constructor does
    /// not keep globals, so the null passed for it changes nothing.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
            {return new MatchClosure2(this.closureid, env, null);
    }
  }
}
