/*
 * Rewrites one call expression into a new expression by pattern matching. apply takes exactly one
 * operand, binds it under ExprSymbol in a frame placed over the closure's environment, defines
 * TargetOptionSymbol in that environment, and hands off to BuildReplacement. BuildReplacement
 * tries eight call-shaped patterns in a fixed order. Each pattern is a chain of TryMatch, Match
 * and Bind methods that returns either an extended Frame or KStream.theEmptyStream for no match,
 * and later steps are reached through flatmap continuations dispatched by call on numeric labels.
 * The first pattern that yields a frame has its bindings adjoined to the environment, and the
 * replacement is built from functions looked up there; if none fits, an OutOfTheLanguageException
 * is thrown.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.Maps {
  /// <summary>
  /// Closure the evaluator applies to a single expression. It declares no fields of its own, so
  /// each apply call builds its own environment chain on top of the inherited env.
  /// </summary>
  [Serializable()]
  public class RichTextLib_RichTextBox_Find: ClosureAtom {
    /// <summary>
    /// The given environment becomes the inherited env, which apply uses as the parent of every
    /// operand frame it adjoins.
    /// </summary>
    public RichTextLib_RichTextBox_Find(Environment env): base(env) {
    }
    /// <summary>
    /// Entry point. args must hold exactly one element, the expression to rewrite. With zero
    /// operands, or two or more, the operand frame cannot be built and this method throws before
    /// any pattern is tried.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
      Environment kablok_tmp_env = null;
      // kablok_tmp_env is still null here. BindOperandFrame builds a fresh frame from
      // PairFrame.nil using only args.
      Flowable kablok_enclosed_2131 = BindOperandFrame(args, kablok_tmp_env, globals);
      // Throughout this class the empty stream is the failure marker, compared by reference with
      // the shared KStream.theEmptyStream instance. Here it means the operand count was not one,
      // so args of length 0 or 2 both reach this throw.
      if(kablok_enclosed_2131 == KStream.theEmptyStream) {
        throw new System.Exception("Map out the language");
      }
      // A successful bind returns the Frame itself as the Flowable, so getHead yields that frame.
      // Adjoining it puts ExprSymbol in scope above the closure's env.
      kablok_tmp_env = env.adjoin((Frame)kablok_enclosed_2131.getHead());
      // TargetOptionSymbol must be defined before BuildReplacement runs, because the replacements
      // for clauses AG, Z, U and A look it up and apply it to the matched Option. It is defined in
      // the per-call environment, not in the closure's own env.
      kablok_tmp_env.defineVariable(SymbolCatalog.TargetOptionSymbol, (Flowable)(new m1420(0, kablok_tmp_env, globals)));
      // The result of apply is the replacement expression; when no pattern fits, an exception
      // propagates instead.
      return BuildReplacement(kablok_tmp_env, globals);
    }
    /// <summary>
    /// Tries the patterns in the order AG, Z, U, Q, M, H, E, A and returns the first replacement
    /// that can be built. The order matters. A parameter list such as (Str default default Option)
    /// also has the four items clause A accepts, and (Str default End) has the three items clause E
    /// accepts, so the patterns that demand default-value markers must run before the general ones.
    /// Each attempt starts from the same empty frame. If all eight fail, OutOfTheLanguageException
    /// is thrown with MatchCaseBangName.
    /// </summary>
    public Flowable BuildReplacement(Environment env, Globals globals) {
    // Reads back the single operand stored by apply. getHead takes the expression out of its
    // Flowable wrapper.
    Sexp exp__162088 = env.lookupVariable(SymbolCatalog.ExprSymbol).getHead();
    Flowable result__162089 = null;
    // Every pattern attempt below receives this same PairFrame.nil as its starting frame.
    Frame cframe__162090 = PairFrame.nil;
    // Clause AG accepts (call (dot X _) (params Str (default) (default) Option) ...). That is a
    // dot form of exactly two items whose first item is bound to X, followed by a parameter list
    // of exactly four items whose second and third items are empty default-value forms. Any
    // further call operands are captured as a segment.
    if((result__162089 = TryMatchClauseAG(exp__162088, cframe__162090, env, globals)) != KStream.theEmptyStream) {
    // Only the head frame of the match stream is adjoined, so X, Str, Option and the segment
    // become visible to the lookups that build the result.
    env = env.adjoin((Frame)result__162089.getHead());
    // In these shapes each name stands for the function looked up under that SymbolCatalog key.
    // Result: Funcall(Dot(ArrowRes(X), Id(FindName)), ForceType(StringMarker(), Str), NoneValue,
    // TargetOption(Option)). The two defaulted positions collapse into a single NoneValue
    // argument. CompoundMap013 is built from FindName on first use and then reused by every branch
    // and later call.
    return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ArrowResSymbol).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(((RichTextMappings.CompoundMap013) != null ? (RichTextMappings.CompoundMap013) : (RichTextMappings.CompoundMap013 = new Compound((Sexp)(RichTextMappings.FindName), (Compound)(Compound.nil)))), (Flowable)null, globals).crossCons(((Compound)(Compound.nil)))), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringMarker).apply(((Compound)(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.StrSymbol).crossCons((Compound)(Compound.nil))), (Flowable)null, globals).crossCons((RichTextMappings.NoneValue).crossCons(env.lookupVariable(SymbolCatalog.TargetOptionSymbol).apply(env.lookupVariable(SymbolCatalog.OptionSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(((Compound)(Compound.nil)))))), (Flowable)null, globals);
    } else { if((result__162089 = TryMatchClauseZ(exp__162088, cframe__162090, env, globals)) != KStream.theEmptyStream) {
    // Clause Z matched (call (dot X _) (params Str (default) End Option) ...), a four-item list
    // with only the second item defaulted. End and Option come from MatchClauseADFields.
    env = env.adjoin((Frame)result__162089.getHead());
    // Result: Funcall(Dot(ArrowRes(X), Id(FindName)), ForceType(StringMarker(), Str), NoneValue,
    // ForceType(IntegerMarker(), End), TargetOption(Option)). The defaulted second position
    // becomes NoneValue, and End is forced to an integer.
    return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ArrowResSymbol).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(((RichTextMappings.CompoundMap013) != null ? (RichTextMappings.CompoundMap013) : (RichTextMappings.CompoundMap013 = new Compound((Sexp)(RichTextMappings.FindName), (Compound)(Compound.nil)))), (Flowable)null, globals).crossCons(((Compound)(Compound.nil)))), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringMarker).apply(((Compound)(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.StrSymbol).crossCons((Compound)(Compound.nil))), (Flowable)null, globals).crossCons((RichTextMappings.NoneValue).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.IntegerMarker).apply(((Compound)(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.EndSymbol).crossCons((Compound)(Compound.nil))), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.TargetOptionSymbol).apply(env.lookupVariable(SymbolCatalog.OptionSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(((Compound)(Compound.nil))))))), (Flowable)null, globals);
    } else { if((result__162089 = TryMatchClauseU(exp__162088, cframe__162090, env, globals)) != KStream.theEmptyStream) {
    // Clause U matched (call (dot X _) (params Str Start (default) Option) ...). The third item is
    // an empty default-value form, so only Str, Start and Option are bound.
    env = env.adjoin((Frame)result__162089.getHead());
    // Result: Funcall(Dot(ArrowRes(X), Id(FindName)), ForceType(StringMarker(), Str),
    // ForceType(IntegerMarker(), Start), TargetOption(Option)). Here the defaulted third position
    // is dropped rather than replaced by NoneValue.
    return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ArrowResSymbol).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(((RichTextMappings.CompoundMap013) != null ? (RichTextMappings.CompoundMap013) : (RichTextMappings.CompoundMap013 = new Compound((Sexp)(RichTextMappings.FindName), (Compound)(Compound.nil)))), (Flowable)null, globals).crossCons(((Compound)(Compound.nil)))), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringMarker).apply(((Compound)(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.StrSymbol).crossCons((Compound)(Compound.nil))), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.IntegerMarker).apply(((Compound)(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.StartSymbol).crossCons((Compound)(Compound.nil))), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.TargetOptionSymbol).apply(env.lookupVariable(SymbolCatalog.OptionSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(((Compound)(Compound.nil)))))), (Flowable)null, globals);
    } else { if((result__162089 = TryMatchClauseQ(exp__162088, cframe__162090, env, globals)) != KStream.theEmptyStream) {
    // Clause Q matched (call (dot X _) (params Str (default) End) ...), three parameters with the
    // middle one defaulted and no Option.
    env = env.adjoin((Frame)result__162089.getHead());
    // Result: Funcall(Dot(ArrowRes(X), Id(FindName)), Funcall(Dot(ForceType(StringMarker(), Str),
    // Id(ToCharArrayName))), NoneValue, ForceType(IntegerMarker(), End)). The inner Funcall has
    // nothing after its Dot, so the string operand is passed as a zero-argument ToCharArrayName
    // call. CompoundMap012 is cached on first use, the same way as CompoundMap013.
    return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ArrowResSymbol).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(((RichTextMappings.CompoundMap013) != null ? (RichTextMappings.CompoundMap013) : (RichTextMappings.CompoundMap013 = new Compound((Sexp)(RichTextMappings.FindName), (Compound)(Compound.nil)))), (Flowable)null, globals).crossCons(((Compound)(Compound.nil)))), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringMarker).apply(((Compound)(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.StrSymbol).crossCons((Compound)(Compound.nil))), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(((RichTextMappings.CompoundMap012) != null ? (RichTextMappings.CompoundMap012) : (RichTextMappings.CompoundMap012 = new Compound((Sexp)(RichTextMappings.ToCharArrayName), (Compound)(Compound.nil)))), (Flowable)null, globals).crossCons(((Compound)(Compound.nil)))), (Flowable)null, globals).crossCons(((Compound)(Compound.nil))), (Flowable)null, globals).crossCons((RichTextMappings.NoneValue).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.IntegerMarker).apply(((Compound)(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.EndSymbol).crossCons((Compound)(Compound.nil))), (Flowable)null, globals).crossCons(((Compound)(Compound.nil)))))), (Flowable)null, globals);
    } else { if((result__162089 = TryMatchClauseM(exp__162088, cframe__162090, env, globals)) != KStream.theEmptyStream) {
    // Clause M matched (call (dot X _) (params Str) ...), a parameter list of exactly one item.
    env = env.adjoin((Frame)result__162089.getHead());
    // Result: Funcall(Dot(ArrowRes(X), Id(FindName)), ForceType(StringMarker(), Str)), the
    // shortest replacement here.
    return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ArrowResSymbol).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(((RichTextMappings.CompoundMap013) != null ? (RichTextMappings.CompoundMap013) : (RichTextMappings.CompoundMap013 = new Compound((Sexp)(RichTextMappings.FindName), (Compound)(Compound.nil)))), (Flowable)null, globals).crossCons(((Compound)(Compound.nil)))), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringMarker).apply(((Compound)(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.StrSymbol).crossCons((Compound)(Compound.nil))), (Flowable)null, globals).crossCons(((Compound)(Compound.nil)))), (Flowable)null, globals);
    } else { if((result__162089 = TryMatchClauseH(exp__162088, cframe__162090, env, globals)) != KStream.theEmptyStream) {
    // Clause H matched (call (dot X _) (params Str Start) ...), a parameter list of exactly two
    // items.
    env = env.adjoin((Frame)result__162089.getHead());
    // Result: Funcall(Dot(ArrowRes(X), Id(FindName)), ForceType(StringMarker(), Str),
    // ForceType(IntegerMarker(), Start)).
    return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ArrowResSymbol).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(((RichTextMappings.CompoundMap013) != null ? (RichTextMappings.CompoundMap013) : (RichTextMappings.CompoundMap013 = new Compound((Sexp)(RichTextMappings.FindName), (Compound)(Compound.nil)))), (Flowable)null, globals).crossCons(((Compound)(Compound.nil)))), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringMarker).apply(((Compound)(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.StrSymbol).crossCons((Compound)(Compound.nil))), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.IntegerMarker).apply(((Compound)(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.StartSymbol).crossCons((Compound)(Compound.nil))), (Flowable)null, globals).crossCons(((Compound)(Compound.nil))))), (Flowable)null, globals);
    } else { if((result__162089 = TryMatchClauseE(exp__162088, cframe__162090, env, globals)) != KStream.theEmptyStream) {
    // Clause E matched (call (dot X _) (params Str Start End) ...), exactly three parameters with
    // no default-value check. That is why Q, whose list also has three items, is tried earlier.
    env = env.adjoin((Frame)result__162089.getHead());
    // Result: Funcall(Dot(ArrowRes(X), Id(FindName)), Funcall(Dot(ForceType(StringMarker(), Str),
    // Id(ToCharArrayName))), ForceType(IntegerMarker(), Start), ForceType(IntegerMarker(), End)).
    // As in Q, the string is passed through the ToCharArrayName call.
    return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ArrowResSymbol).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(((RichTextMappings.CompoundMap013) != null ? (RichTextMappings.CompoundMap013) : (RichTextMappings.CompoundMap013 = new Compound((Sexp)(RichTextMappings.FindName), (Compound)(Compound.nil)))), (Flowable)null, globals).crossCons(((Compound)(Compound.nil)))), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringMarker).apply(((Compound)(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.StrSymbol).crossCons((Compound)(Compound.nil))), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(((RichTextMappings.CompoundMap012) != null ? (RichTextMappings.CompoundMap012) : (RichTextMappings.CompoundMap012 = new Compound((Sexp)(RichTextMappings.ToCharArrayName), (Compound)(Compound.nil)))), (Flowable)null, globals).crossCons(((Compound)(Compound.nil)))), (Flowable)null, globals).crossCons(((Compound)(Compound.nil))), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.IntegerMarker).apply(((Compound)(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.StartSymbol).crossCons((Compound)(Compound.nil))), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.IntegerMarker).apply(((Compound)(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.EndSymbol).crossCons((Compound)(Compound.nil))), (Flowable)null, globals).crossCons(((Compound)(Compound.nil)))))), (Flowable)null, globals);
    } else { if((result__162089 = TryMatchClauseA(exp__162088, cframe__162090, env, globals)) != KStream.theEmptyStream) {
    // Clause A is the most general four-parameter form, (call (dot X _) (params Str Start End
    // Option) ...). It is tried last because it would also accept the AG, Z and U lists. If it
    // fails too, the final else throws OutOfTheLanguageException.
    env = env.adjoin((Frame)result__162089.getHead());
    // Result: Funcall(Dot(ArrowRes(X), Id(FindName)), ForceType(StringMarker(), Str),
    // ForceType(IntegerMarker(), Start), ForceType(IntegerMarker(), End), TargetOption(Option)).
    return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ArrowResSymbol).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(((RichTextMappings.CompoundMap013) != null ? (RichTextMappings.CompoundMap013) : (RichTextMappings.CompoundMap013 = new Compound((Sexp)(RichTextMappings.FindName), (Compound)(Compound.nil)))), (Flowable)null, globals).crossCons(((Compound)(Compound.nil)))), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringMarker).apply(((Compound)(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.StrSymbol).crossCons((Compound)(Compound.nil))), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.IntegerMarker).apply(((Compound)(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.StartSymbol).crossCons((Compound)(Compound.nil))), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.IntegerMarker).apply(((Compound)(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.EndSymbol).crossCons((Compound)(Compound.nil))), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.TargetOptionSymbol).apply(env.lookupVariable(SymbolCatalog.OptionSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(((Compound)(Compound.nil))))))), (Flowable)null, globals);
    } else { throw new OutOfTheLanguageException((RichTextMappings.MatchCaseBangName)); } } } } } } } }
    }
    /// <summary>
    /// First step of clause A. The expression must have CallMarker as its functor, and its operands
    /// (the cdr) go on to MatchClauseAElements. Any other expression yields the empty stream, and
    /// BuildReplacement moves on to the next clause.
    /// </summary>
    public Flowable TryMatchClauseA(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if((exp = (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.CallMarker)))) != null) {
        return MatchClauseAElements(((Compound)(exp)).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Matches the first call operand with the dot pattern D. For each frame that produces, label
    /// 20 continues into TryMatchClauseB with the remaining operands. An empty operand list fails
    /// at once. The label passed here must match its case in call.
    /// </summary>
    public Flowable MatchClauseAElements(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp != Compound.nil) {
        Flowable enclosed_2122 = TryMatchClauseD(exp.car, cframe, env, globals);
        return enclosed_2122.flatmap((InternalFunction)(new GenericInternalFunction(this, 20, new object[]{exp.cdr, env, globals})));
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// The second call operand must be a parameter list matched by C. The label 19 continuation
    /// then binds all remaining operands as the PlainSSymbol segment, so extra trailing operands
    /// never stop a match.
    /// </summary>
    public Flowable TryMatchClauseB(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp != Compound.nil) {
        Flowable enclosed_2119 = TryMatchClauseC(exp.car, cframe, env, globals);
        return enclosed_2119.flatmap((InternalFunction)(new GenericInternalFunction(this, 19, new object[]{exp.cdr, env, globals})));
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Segment step for clause A. It binds all remaining call operands, zero or more, and cannot
    /// fail.
    /// </summary>
    public Flowable BindClauseBSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
      return BindClauseBSegmentTail(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// The SegmentAtom spans from exp to Compound.nil, so it covers the whole remaining list. The
    /// extended frame itself is returned as the one-frame match result.
    /// </summary>
    public Flowable BindClauseBSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      return (cframe = cframe.addBinding(new Binding(SymbolCatalog.PlainSSymbol, (Flowable)(new SegmentAtom(exp, (Compound)(Compound.nil))))));
    }
    /// <summary>
    /// Clause C: the second call operand must have ParamListMarker as its functor.
    /// </summary>
    public Flowable TryMatchClauseC(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if((exp = (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.ParamListMarker)))) != null) {
        return MatchClauseCFields(((Compound)(exp)).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Requires exactly four parameters, bound in order to Str, Start, End and Option. For example,
    /// (params s 1 5 o) binds Str=s, Start=1, End=5 and Option=o, while a list of three or five
    /// items gives the empty stream. Values are bound as they are, without checking for
    /// default-value forms.
    /// </summary>
    public Flowable MatchClauseCFields(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp.Length() == 4) {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.StrSymbol, (Flowable)(exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolCatalog.StartSymbol, (Flowable)(exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolCatalog.EndSymbol, (Flowable)(exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolCatalog.OptionSymbol, (Flowable)(exp.car)));
        exp = exp.cdr;
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Dot pattern for clause A. The first call operand must have DotMarker as its functor. Clauses
    /// F, L, P, T, Y, AF and AM use the same shape.
    /// </summary>
    public Flowable TryMatchClauseD(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if((exp = (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.DotMarker)))) != null) {
        return MatchClauseDFields(((Compound)(exp)).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Requires exactly two dot operands. The first is bound to X, and the second is neither
    /// checked nor bound, so any second item passes. The two cdr steps only walk past the operands.
    /// </summary>
    public Flowable MatchClauseDFields(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp.Length() == 2) {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable)(exp.car)));
        exp = exp.cdr;
        exp = exp.cdr;
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Clause E starts like clause A: a CallMarker functor, then the call operands.
    /// </summary>
    public Flowable TryMatchClauseE(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if((exp = (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.CallMarker)))) != null) {
        return MatchClauseEElements(((Compound)(exp)).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Runs the dot pattern F on the first operand, then label 18 continues into
    /// MatchClauseFElements with the remaining operands.
    /// </summary>
    public Flowable MatchClauseEElements(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp != Compound.nil) {
        Flowable enclosed_2104 = TryMatchClauseF(exp.car, cframe, env, globals);
        return enclosed_2104.flatmap((InternalFunction)(new GenericInternalFunction(this, 18, new object[]{exp.cdr, env, globals})));
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Runs the parameter pattern G on the second operand. Label 17 then binds the remaining
    /// operands as the segment.
    /// </summary>
    public Flowable MatchClauseFElements(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp != Compound.nil) {
        Flowable enclosed_2101 = TryMatchClauseG(exp.car, cframe, env, globals);
        return enclosed_2101.flatmap((InternalFunction)(new GenericInternalFunction(this, 17, new object[]{exp.cdr, env, globals})));
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Segment step for clause E. It always succeeds, including when no operands remain.
    /// </summary>
    public Flowable BindClauseGSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
      return BindClauseGSegmentTail(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Binds PlainSSymbol to a segment of the whole remaining list and returns the frame.
    /// </summary>
    public Flowable BindClauseGSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      return (cframe = cframe.addBinding(new Binding(SymbolCatalog.PlainSSymbol, (Flowable)(new SegmentAtom(exp, (Compound)(Compound.nil))))));
    }
    /// <summary>
    /// Clause G: the parameter list of clause E must have ParamListMarker as its functor.
    /// </summary>
    public Flowable TryMatchClauseG(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if((exp = (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.ParamListMarker)))) != null) {
        return MatchClauseGFields(((Compound)(exp)).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Requires exactly three parameters, bound to Str, Start and End. (params s 1 5) succeeds,
    /// while a list of two or four items fails here and is left to H or A.
    /// </summary>
    public Flowable MatchClauseGFields(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp.Length() == 3) {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.StrSymbol, (Flowable)(exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolCatalog.StartSymbol, (Flowable)(exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolCatalog.EndSymbol, (Flowable)(exp.car)));
        exp = exp.cdr;
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Dot pattern for clause E. It uses the field matcher named H, which reads the dot operands
    /// the same way as the other two-item dot matchers.
    /// </summary>
    public Flowable TryMatchClauseF(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if((exp = (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.DotMarker)))) != null) {
        return MatchClauseHFields(((Compound)(exp)).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Binds X from a two-item dot form. Lists of any other length fail.
    /// </summary>
    public Flowable MatchClauseHFields(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp.Length() == 2) {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable)(exp.car)));
        exp = exp.cdr;
        exp = exp.cdr;
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Clause H: a CallMarker functor, with the operands handed to MatchClauseIElements.
    /// </summary>
    public Flowable TryMatchClauseH(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if((exp = (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.CallMarker)))) != null) {
        return MatchClauseIElements(((Compound)(exp)).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Runs the dot pattern L on the first operand. Label 16 passes the remaining operands to
    /// MatchClauseJElements.
    /// </summary>
    public Flowable MatchClauseIElements(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp != Compound.nil) {
        Flowable enclosed_2086 = TryMatchClauseL(exp.car, cframe, env, globals);
        return enclosed_2086.flatmap((InternalFunction)(new GenericInternalFunction(this, 16, new object[]{exp.cdr, env, globals})));
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Runs the parameter pattern K on the second operand. Label 15 binds the remaining operands as
    /// the segment.
    /// </summary>
    public Flowable MatchClauseJElements(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp != Compound.nil) {
        Flowable enclosed_2083 = TryMatchClauseK(exp.car, cframe, env, globals);
        return enclosed_2083.flatmap((InternalFunction)(new GenericInternalFunction(this, 15, new object[]{exp.cdr, env, globals})));
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Segment step for clause H. It always succeeds.
    /// </summary>
    public Flowable BindClauseJSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
      return BindClauseJSegmentTail(exp, exp, cframe, env, globals);
    }
    public Flowable BindClauseJSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      return (cframe = cframe.addBinding(new Binding(SymbolCatalog.PlainSSymbol, (Flowable)(new SegmentAtom(exp, (Compound)(Compound.nil))))));
    }
    /// <summary>
    /// Clause K: the second operand must have ParamListMarker as its functor.
    /// </summary>
    public Flowable TryMatchClauseK(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if((exp = (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.ParamListMarker)))) != null) {
        return MatchClauseKFields(((Compound)(exp)).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Requires exactly two parameters, bound to Str and then Start. For example, (params s 3)
    /// gives Str=s and Start=3.
    /// </summary>
    public Flowable MatchClauseKFields(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp.Length() == 2) {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.StrSymbol, (Flowable)(exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolCatalog.StartSymbol, (Flowable)(exp.car)));
        exp = exp.cdr;
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Dot pattern for clause H.
    /// </summary>
    public Flowable TryMatchClauseL(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if((exp = (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.DotMarker)))) != null) {
        return MatchClauseLFields(((Compound)(exp)).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Binds X from the first of exactly two dot operands.
    /// </summary>
    public Flowable MatchClauseLFields(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp.Length() == 2) {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable)(exp.car)));
        exp = exp.cdr;
        exp = exp.cdr;
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Clause M: a CallMarker functor, with the operands handed to MatchClauseMElements.
    /// </summary>
    public Flowable TryMatchClauseM(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if((exp = (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.CallMarker)))) != null) {
        return MatchClauseMElements(((Compound)(exp)).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Runs the dot pattern P on the first operand. Label 14 sends the remaining operands to
    /// MatchClauseNElements.
    /// </summary>
    public Flowable MatchClauseMElements(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp != Compound.nil) {
        Flowable enclosed_2065 = TryMatchClauseP(exp.car, cframe, env, globals);
        return enclosed_2065.flatmap((InternalFunction)(new GenericInternalFunction(this, 14, new object[]{exp.cdr, env, globals})));
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Runs the parameter pattern N on the second operand. Label 13 binds the remaining operands as
    /// the segment.
    /// </summary>
    public Flowable MatchClauseNElements(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp != Compound.nil) {
        Flowable enclosed_2062 = TryMatchClauseN(exp.car, cframe, env, globals);
        return enclosed_2062.flatmap((InternalFunction)(new GenericInternalFunction(this, 13, new object[]{exp.cdr, env, globals})));
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Segment step for clause M. It always succeeds.
    /// </summary>
    public Flowable BindClauseOSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
      return BindClauseOSegmentTail(exp, exp, cframe, env, globals);
    }
    public Flowable BindClauseOSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      return (cframe = cframe.addBinding(new Binding(SymbolCatalog.PlainSSymbol, (Flowable)(new SegmentAtom(exp, (Compound)(Compound.nil))))));
    }
    /// <summary>
    /// Clause N: a ParamListMarker functor, then exactly one parameter.
    /// </summary>
    public Flowable TryMatchClauseN(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if((exp = (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.ParamListMarker)))) != null) {
        return MatchClauseNSingle(((Compound)(exp)).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Succeeds only for a one-item list. An empty list, or a list with a second item, falls
    /// through the empty if-branch to the empty stream. The only item is bound to Str.
    /// </summary>
    public Flowable MatchClauseNSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp == Compound.nil || exp.cdr != Compound.nil) { } else {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.StrSymbol, (Flowable)(exp.car)));
        return cframe;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Dot pattern for clause M.
    /// </summary>
    public Flowable TryMatchClauseP(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if((exp = (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.DotMarker)))) != null) {
        return MatchClausePFields(((Compound)(exp)).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Binds X from the first of exactly two dot operands.
    /// </summary>
    public Flowable MatchClausePFields(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp.Length() == 2) {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable)(exp.car)));
        exp = exp.cdr;
        exp = exp.cdr;
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Clause Q: a CallMarker functor, with the operands handed to MatchClauseQElements.
    /// </summary>
    public Flowable TryMatchClauseQ(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if((exp = (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.CallMarker)))) != null) {
        return MatchClauseQElements(((Compound)(exp)).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Runs the dot pattern T on the first operand. Label 12 sends the remaining operands to
    /// MatchClauseRElements.
    /// </summary>
    public Flowable MatchClauseQElements(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp != Compound.nil) {
        Flowable enclosed_2046 = TryMatchClauseT(exp.car, cframe, env, globals);
        return enclosed_2046.flatmap((InternalFunction)(new GenericInternalFunction(this, 12, new object[]{exp.cdr, env, globals})));
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Runs the parameter pattern R on the second operand. Label 11 binds the remaining operands as
    /// the segment.
    /// </summary>
    public Flowable MatchClauseRElements(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp != Compound.nil) {
        Flowable enclosed_2043 = TryMatchClauseR(exp.car, cframe, env, globals);
        return enclosed_2043.flatmap((InternalFunction)(new GenericInternalFunction(this, 11, new object[]{exp.cdr, env, globals})));
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Segment step for clause Q. It always succeeds.
    /// </summary>
    public Flowable BindClauseRSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
      return BindClauseRSegmentTail(exp, exp, cframe, env, globals);
    }
    public Flowable BindClauseRSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      return (cframe = cframe.addBinding(new Binding(SymbolCatalog.PlainSSymbol, (Flowable)(new SegmentAtom(exp, (Compound)(Compound.nil))))));
    }
    /// <summary>
    /// Clause R: a ParamListMarker functor. Its three-item check is spread over MatchClauseRSingle,
    /// the default-value pattern S and MatchClauseSSingle.
    /// </summary>
    public Flowable TryMatchClauseR(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if((exp = (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.ParamListMarker)))) != null) {
        return MatchClauseRSingle(((Compound)(exp)).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Binds the first parameter to Str, then requires the second to match the empty default-value
    /// pattern S. Label 10 hands the items after it to MatchClauseSSingle. An empty list, or a list
    /// of one item, fails.
    /// </summary>
    public Flowable MatchClauseRSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp != Compound.nil) {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.StrSymbol, (Flowable)(exp.car)));
        exp = exp.cdr;
      }
      else {
        return KStream.theEmptyStream;
      }
      if(exp != Compound.nil) {
        Flowable enclosed_2028 = TryMatchClauseS(exp.car, cframe, env, globals);
        return enclosed_2028.flatmap((InternalFunction)(new GenericInternalFunction(this, 10, new object[]{exp.cdr, env, globals})));
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Requires exactly one remaining item, which is bound to End. This makes the whole list (Str
    /// (default) End).
    /// </summary>
    public Flowable MatchClauseSSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp == Compound.nil || exp.cdr != Compound.nil) { } else {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.EndSymbol, (Flowable)(exp.car)));
        return cframe;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Clause S: the item must have DefaultValueMarker as its functor.
    /// </summary>
    public Flowable TryMatchClauseS(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if((exp = (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.DefaultValueMarker)))) != null) {
        return MatchClauseSEmpty(((Compound)(exp)).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// The default-value form must have no operands. It binds nothing and returns the frame
    /// unchanged, so its presence only selects this clause. S, X, AE, AK and AL all end in this
    /// same check.
    /// </summary>
    public Flowable MatchClauseSEmpty(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp == Compound.nil) { 
        return cframe;
    } else {
      return KStream.theEmptyStream;
    }
    }
    /// <summary>
    /// Dot pattern for clause Q.
    /// </summary>
    public Flowable TryMatchClauseT(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if((exp = (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.DotMarker)))) != null) {
        return MatchClauseTFields(((Compound)(exp)).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Binds X from the first of exactly two dot operands.
    /// </summary>
    public Flowable MatchClauseTFields(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp.Length() == 2) {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable)(exp.car)));
        exp = exp.cdr;
        exp = exp.cdr;
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Clause U: a CallMarker functor, with the operands handed to MatchClauseUElements.
    /// </summary>
    public Flowable TryMatchClauseU(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if((exp = (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.CallMarker)))) != null) {
        return MatchClauseUElements(((Compound)(exp)).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Runs the dot pattern Y on the first operand. Label 9 sends the remaining operands to
    /// MatchClauseVElements.
    /// </summary>
    public Flowable MatchClauseUElements(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp != Compound.nil) {
        Flowable enclosed_2008 = TryMatchClauseY(exp.car, cframe, env, globals);
        return enclosed_2008.flatmap((InternalFunction)(new GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals})));
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Runs the parameter pattern V on the second operand. Label 8 binds the remaining operands as
    /// the segment.
    /// </summary>
    public Flowable MatchClauseVElements(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp != Compound.nil) {
        Flowable enclosed_2005 = TryMatchClauseV(exp.car, cframe, env, globals);
        return enclosed_2005.flatmap((InternalFunction)(new GenericInternalFunction(this, 8, new object[]{exp.cdr, env, globals})));
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Segment step for clause U. It always succeeds.
    /// </summary>
    public Flowable BindClauseVSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
      return BindClauseVSegmentTail(exp, exp, cframe, env, globals);
    }
    public Flowable BindClauseVSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      return (cframe = cframe.addBinding(new Binding(SymbolCatalog.PlainSSymbol, (Flowable)(new SegmentAtom(exp, (Compound)(Compound.nil))))));
    }
    /// <summary>
    /// Clause V: a ParamListMarker functor. Its items are read by MatchClauseWFields.
    /// </summary>
    public Flowable TryMatchClauseV(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if((exp = (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.ParamListMarker)))) != null) {
        return MatchClauseWFields(((Compound)(exp)).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Binds the first two parameters to Str and Start, then requires an empty default-value form
    /// as the third. Label 7 checks that exactly one item, Option, follows it. A list shorter than
    /// three items fails at the first missing item.
    /// </summary>
    public Flowable MatchClauseWFields(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp != Compound.nil) {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.StrSymbol, (Flowable)(exp.car)));
        exp = exp.cdr;
      }
      else {
        return KStream.theEmptyStream;
      }
      if(exp != Compound.nil) {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.StartSymbol, (Flowable)(exp.car)));
        exp = exp.cdr;
      }
      else {
        return KStream.theEmptyStream;
      }
      if(exp != Compound.nil) {
        Flowable enclosed_1990 = TryMatchClauseX(exp.car, cframe, env, globals);
        return enclosed_1990.flatmap((InternalFunction)(new GenericInternalFunction(this, 7, new object[]{exp.cdr, env, globals})));
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Requires exactly one remaining parameter, bound to Option. For (params s 1 (default) o) this
    /// binds Option=o, and a fifth item makes it fail.
    /// </summary>
    public Flowable MatchClauseXSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp == Compound.nil || exp.cdr != Compound.nil) { } else {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.OptionSymbol, (Flowable)(exp.car)));
        return cframe;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Clause X: the third parameter of clause V must have DefaultValueMarker as its functor.
    /// </summary>
    public Flowable TryMatchClauseX(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if((exp = (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.DefaultValueMarker)))) != null) {
        return MatchClauseXEmpty(((Compound)(exp)).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Succeeds only when the default-value form has no operands, and leaves the frame unchanged.
    /// </summary>
    public Flowable MatchClauseXEmpty(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp == Compound.nil) { 
        return cframe;
    } else {
      return KStream.theEmptyStream;
    }
    }
    /// <summary>
    /// Dot pattern for clause U.
    /// </summary>
    public Flowable TryMatchClauseY(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if((exp = (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.DotMarker)))) != null) {
        return MatchClauseYFields(((Compound)(exp)).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Binds X from the first of exactly two dot operands.
    /// </summary>
    public Flowable MatchClauseYFields(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp.Length() == 2) {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable)(exp.car)));
        exp = exp.cdr;
        exp = exp.cdr;
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Clause Z: a CallMarker functor, with the operands handed to MatchClauseZElements.
    /// </summary>
    public Flowable TryMatchClauseZ(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if((exp = (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.CallMarker)))) != null) {
        return MatchClauseZElements(((Compound)(exp)).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Runs the dot pattern AF on the first operand. Label 6 sends the remaining operands to
    /// TryMatchClauseAA.
    /// </summary>
    public Flowable MatchClauseZElements(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp != Compound.nil) {
        Flowable enclosed_1969 = TryMatchClauseAF(exp.car, cframe, env, globals);
        return enclosed_1969.flatmap((InternalFunction)(new GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals})));
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Runs the parameter pattern AB on the second operand. Label 5 binds the remaining operands as
    /// the segment.
    /// </summary>
    public Flowable TryMatchClauseAA(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp != Compound.nil) {
        Flowable enclosed_1966 = TryMatchClauseAB(exp.car, cframe, env, globals);
        return enclosed_1966.flatmap((InternalFunction)(new GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals})));
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Segment step for clause Z. It always succeeds.
    /// </summary>
    public Flowable BindClauseABSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
      return BindClauseABSegmentTail(exp, exp, cframe, env, globals);
    }
    public Flowable BindClauseABSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      return (cframe = cframe.addBinding(new Binding(SymbolCatalog.PlainSSymbol, (Flowable)(new SegmentAtom(exp, (Compound)(Compound.nil))))));
    }
    /// <summary>
    /// Clause AB: a ParamListMarker functor. Its items start in MatchClauseACFields.
    /// </summary>
    public Flowable TryMatchClauseAB(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if((exp = (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.ParamListMarker)))) != null) {
        return MatchClauseACFields(((Compound)(exp)).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Binds the first parameter to Str and requires the second to be the empty default-value form
    /// AE. Label 4 passes the items after it to MatchClauseADFields.
    /// </summary>
    public Flowable MatchClauseACFields(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp != Compound.nil) {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.StrSymbol, (Flowable)(exp.car)));
        exp = exp.cdr;
      }
      else {
        return KStream.theEmptyStream;
      }
      if(exp != Compound.nil) {
        Flowable enclosed_1954 = TryMatchClauseAE(exp.car, cframe, env, globals);
        return enclosed_1954.flatmap((InternalFunction)(new GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals})));
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Exactly two items must remain, bound to End and Option. For example, (params s (default) 9
    /// o) gives End=9 and Option=o.
    /// </summary>
    public Flowable MatchClauseADFields(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp.Length() == 2) {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.EndSymbol, (Flowable)(exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolCatalog.OptionSymbol, (Flowable)(exp.car)));
        exp = exp.cdr;
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Clause AE: the second parameter of clause Z must have DefaultValueMarker as its functor.
    /// </summary>
    public Flowable TryMatchClauseAE(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if((exp = (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.DefaultValueMarker)))) != null) {
        return MatchClauseAEEmpty(((Compound)(exp)).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Succeeds only for a default-value form with no operands, and binds nothing.
    /// </summary>
    public Flowable MatchClauseAEEmpty(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp == Compound.nil) { 
        return cframe;
    } else {
      return KStream.theEmptyStream;
    }
    }
    /// <summary>
    /// Dot pattern for clause Z.
    /// </summary>
    public Flowable TryMatchClauseAF(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if((exp = (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.DotMarker)))) != null) {
        return MatchClauseAFSingle(((Compound)(exp)).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Binds X from the first of exactly two dot operands.
    /// </summary>
    public Flowable MatchClauseAFSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp.Length() == 2) {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable)(exp.car)));
        exp = exp.cdr;
        exp = exp.cdr;
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Clause AG, the first one BuildReplacement tries: a CallMarker functor, with the operands
    /// handed to MatchClauseAGElements.
    /// </summary>
    public Flowable TryMatchClauseAG(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if((exp = (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.CallMarker)))) != null) {
        return MatchClauseAGElements(((Compound)(exp)).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Runs the dot pattern AM on the first operand. Label 3 sends the remaining operands to
    /// TryMatchClauseAH.
    /// </summary>
    public Flowable MatchClauseAGElements(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp != Compound.nil) {
        Flowable enclosed_1932 = TryMatchClauseAM(exp.car, cframe, env, globals);
        return enclosed_1932.flatmap((InternalFunction)(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals})));
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Runs the parameter pattern AI on the second operand. Label 2 binds the remaining operands as
    /// the segment.
    /// </summary>
    public Flowable TryMatchClauseAH(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp != Compound.nil) {
        Flowable enclosed_1929 = TryMatchClauseAI(exp.car, cframe, env, globals);
        return enclosed_1929.flatmap((InternalFunction)(new GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals})));
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Segment step for clause AG. It always succeeds.
    /// </summary>
    public Flowable BindClauseAHSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
      return BindClauseAHSegmentTail(exp, exp, cframe, env, globals);
    }
    public Flowable BindClauseAHSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      return (cframe = cframe.addBinding(new Binding(SymbolCatalog.PlainSSymbol, (Flowable)(new SegmentAtom(exp, (Compound)(Compound.nil))))));
    }
    /// <summary>
    /// Clause AI: the parameter list of clause AG must have ParamListMarker as its functor.
    /// </summary>
    public Flowable TryMatchClauseAI(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if((exp = (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.ParamListMarker)))) != null) {
        return MatchClauseAIFields(((Compound)(exp)).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Binds Str, then requires the second item to be the empty default-value form AL. Label 1
    /// sends the remaining items to TryMatchClauseAJ.
    /// </summary>
    public Flowable MatchClauseAIFields(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp != Compound.nil) {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.StrSymbol, (Flowable)(exp.car)));
        exp = exp.cdr;
      }
      else {
        return KStream.theEmptyStream;
      }
      if(exp != Compound.nil) {
        Flowable enclosed_1914 = TryMatchClauseAL(exp.car, cframe, env, globals);
        return enclosed_1914.flatmap((InternalFunction)(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals})));
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// The third item must also be an empty default-value form, matched by AK. Label 0 then
    /// requires exactly one more item.
    /// </summary>
    public Flowable TryMatchClauseAJ(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp != Compound.nil) {
        Flowable enclosed_1911 = TryMatchClauseAK(exp.car, cframe, env, globals);
        return enclosed_1911.flatmap((InternalFunction)(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals})));
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Binds the last remaining item to Option. Zero items left, or two or more, make it fail, so
    /// (params s (default) (default) o) is the only list shape this clause accepts.
    /// </summary>
    public Flowable BindClauseAJSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp == Compound.nil || exp.cdr != Compound.nil) { } else {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.OptionSymbol, (Flowable)(exp.car)));
        return cframe;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Clause AK: the third parameter must have DefaultValueMarker as its functor.
    /// </summary>
    public Flowable TryMatchClauseAK(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if((exp = (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.DefaultValueMarker)))) != null) {
        return MatchClauseAKEmpty(((Compound)(exp)).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Succeeds only when the default-value form has no operands.
    /// </summary>
    public Flowable MatchClauseAKEmpty(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp == Compound.nil) { 
        return cframe;
    } else {
      return KStream.theEmptyStream;
    }
    }
    /// <summary>
    /// Clause AL: the second parameter must have DefaultValueMarker as its functor.
    /// </summary>
    public Flowable TryMatchClauseAL(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if((exp = (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.DefaultValueMarker)))) != null) {
        return MatchClauseALEmpty(((Compound)(exp)).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Succeeds only when the default-value form has no operands, and leaves the frame unchanged.
    /// </summary>
    public Flowable MatchClauseALEmpty(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp == Compound.nil) { 
        return cframe;
    } else {
      return KStream.theEmptyStream;
    }
    }
    /// <summary>
    /// Dot pattern for clause AG.
    /// </summary>
    public Flowable TryMatchClauseAM(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if((exp = (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.DotMarker)))) != null) {
        return MatchClauseAMFields(((Compound)(exp)).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Binds X from the first of exactly two dot operands.
    /// </summary>
    public Flowable MatchClauseAMFields(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp.Length() == 2) {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable)(exp.car)));
        exp = exp.cdr;
        exp = exp.cdr;
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Builds apply's operand frame from an empty PairFrame. Exactly one argument is bound to
    /// ExprSymbol, and empty args or more than one argument give the empty stream. For example,
    /// args (e) yields a frame with ExprSymbol=e.
    /// </summary>
    public Flowable BindOperandFrame(Compound exp, Environment env, Globals globals) {
      Frame cframe = PairFrame.nil;
      if(exp == Compound.nil || exp.cdr != Compound.nil) { } else {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.ExprSymbol, (Flowable)(exp.car)));
        return cframe;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Dispatches the flatmap continuations. Labels 0 to 20 are the numbers passed to
    /// GenericInternalFunction in the matchers above. state holds the remaining list, the
    /// environment and globals, in that order. arg is cast to the Frame produced by the previous
    /// step. A label changed at a creation site must be changed here too.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg) {
      Flowable ret = null;
      switch(label) {
        // Labels 20 and 19 continue clause A: first the parameter list, then the trailing segment.
        case 20:
          ret = TryMatchClauseB((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
          break;
        case 19:
          ret = BindClauseBSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
          break;
        // Labels 18 and 17 continue clause E in the same two steps.
        case 18:
          ret = MatchClauseFElements((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
          break;
        case 17:
          ret = BindClauseGSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
          break;
        // Labels 16 and 15 continue clause H.
        case 16:
          ret = MatchClauseJElements((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
          break;
        case 15:
          ret = BindClauseJSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
          break;
        // Labels 14 and 13 continue clause M.
        case 14:
          ret = MatchClauseNElements((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
          break;
        case 13:
          ret = BindClauseOSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
          break;
        // Labels 12, 11 and 10 continue clause Q. 10 checks the End that follows the defaulted
        // item.
        case 12:
          ret = MatchClauseRElements((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
          break;
        case 11:
          ret = BindClauseRSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
          break;
        case 10:
          ret = MatchClauseSSingle((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
          break;
        // Labels 9, 8 and 7 continue clause U. 7 checks the single Option after the defaulted
        // item.
        case 9:
          ret = MatchClauseVElements((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
          break;
        case 8:
          ret = BindClauseVSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
          break;
        case 7:
          ret = MatchClauseXSingle((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
          break;
        // Labels 6, 5 and 4 continue clause Z. 4 binds End and Option after the defaulted item.
        case 6:
          ret = TryMatchClauseAA((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
          break;
        case 5:
          ret = BindClauseABSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
          break;
        case 4:
          ret = MatchClauseADFields((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
          break;
        // Labels 3, 2, 1 and 0 continue clause AG, the longest chain, ending with the single
        // Option after two defaulted items.
        case 3:
          ret = TryMatchClauseAH((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
          break;
        case 2:
          ret = BindClauseAHSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
          break;
        case 1:
          ret = TryMatchClauseAJ((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
          break;
        case 0:
          ret = BindClauseAJSingle((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
          break;
      }
      return ret;
    }
  }
}
