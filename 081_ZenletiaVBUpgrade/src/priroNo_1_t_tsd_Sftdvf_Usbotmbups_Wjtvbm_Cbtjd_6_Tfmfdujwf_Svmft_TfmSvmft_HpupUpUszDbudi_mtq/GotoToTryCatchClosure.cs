/*
 * Implements four pattern-matching rewrite closures over s-expression trees, and apply picks one
 * by closureid. Closures 3 and 1 return their single argument. Closure 2 moves the tail of a
 * nested handler's inner block out beside its statement. Closure 0 flattens a nested statement and
 * replaces a labelled block with a rewritten list. Each Match method checks one level of the tree
 * and returns either a Frame of bindings or KStream.theEmptyStream, passing the growing frame
 * down, while deferred alternatives carry a numbered label that is later handed back to call,
 * which resumes at the right method.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_HpupUpUszDbudi_mtq {
  /// <summary>
  /// Serializable closure whose apply dispatches on closureid; the env it passes to base is the
  /// environment that apply and the resuming labels 15 and 10 adjoin result frames onto before a
  /// Build method reads the bindings back.
  /// </summary>
  [System.Serializable]
  public class GotoToTryCatchClosure : ClosureAtom {
    /// <summary>
    /// Chooses the branch of apply: 3 and 1 bind and return one argument, 2 runs the block lifting,
    /// 0 runs the labelled-jump rewrite; any other value leaves match null, so apply returns null
    /// without reaching its fallback.
    /// </summary>
    public int closureid = 0;

    /// <summary>
    /// globals is accepted but not stored; env goes to the base ClosureAtom, which apply and call
    /// read later.
    /// </summary>
    public GotoToTryCatchClosure(int cid, Environment env, Globals globals) : base(env) {
      closureid = cid;
    }

    // Closure 3: binds its single argument and returns it.
    public Flowable MatchIdentityArgument(Compound exp, Environment env, Globals globals) {
      // Starts from the empty PairFrame, so the only binding in the result is z1207969.
      Frame frame = PairFrame.nil;
      // Succeeds only for exactly one argument: an empty list or two or more arguments give the
      // empty stream, which apply then turns into its fallback.
      if (exp != Compound.nil && exp.cdr == Compound.nil) {
        frame = frame.addBinding(new Binding(QuerySymbols.z1207969, exp.car));
        // The Frame itself is returned as the one-solution Flowable; apply takes it back with
        // getHead and a cast.
        return frame;
      } else {
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Reads back the argument bound by MatchIdentityArgument, so closure 3 yields its argument
    /// unchanged.
    /// </summary>
    public Flowable BuildIdentityResult(Environment env, Globals globals) {
      return env.lookupVariable(QuerySymbols.z1207969);
    }

    // Closure 2: matches a block whose last statement holds a handler section.
    public Flowable MatchBlockArguments(Compound exp, Environment env, Globals globals) {
      // Entry for closure 2: the single argument must be a z1207819 node, and the chain below
      // fills the frame with m207806, z1207977, z1208367, m207796, m207784 and z1207821 for
      // BuildBlockResult.
      Frame frame = PairFrame.nil;
      if (exp != Compound.nil && exp.cdr == Compound.nil) {
        return MatchBlockNode(exp.car, frame, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchBlockNode(Sexp exp, Frame cframe, Environment env, Globals globals) {
      // wfeFunctorCheckExpression returns null when exp is not a node with head z1207819;
      // otherwise its result is cast to Compound and cdr skips the head to reach the children.
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1207819)) != null) {
        return MatchBlockChildren(((Compound)exp).cdr, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchBlockChildren(Compound exp, Frame cframe, Environment env, Globals globals) {
      // The whole child list is both the scan start and the segment origin iseg, so the prefix
      // segment begins empty.
      return MatchBlockPrefix(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Tries each split point of the children: m207806 is bound to the segment from iseg up to the
    /// current position, and MatchStatementTail must accept what remains.
    /// </summary>
    public Flowable MatchBlockPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      Frame initialFrame = cframe;
      Flowable result = null;
      // One SegmentAtom is created per call and bound once; setEnd below widens it in place as exp
      // advances, so the bound prefix always ends at the current position.
      SegmentAtom segment = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new Binding(QuerySymbols.m207806, segment));
      while (exp != Compound.nil) {
        // On the first success the remaining split points are deferred: label 14 restarts this
        // method from exp.cdr with the original iseg and initialFrame, creating a fresh
        // SegmentAtom so the prefix already handed out is not widened further.
        if ((result = MatchStatementTail(exp, cframe, env, globals)) != KStream.theEmptyStream) {
          return result.interleave(new GenericPromise(this, 14, new object[] { exp, iseg, initialFrame, env, globals }));
        }
        exp = exp.cdr;
        segment.setEnd(exp);
      }
      // Reached with exp at nil, which MatchStatementTail rejects, so a scan without a hit returns
      // the empty stream. Because the tail must be exactly one element, only the last child can
      // match; e.g. children (a b c) succeed only with m207806 = (a b) and tail (c).
      return MatchStatementTail(exp, cframe, env, globals);
    }

    public Flowable MatchStatementTail(Compound exp, Frame cframe, Environment env, Globals globals) {
      // The remainder must be exactly one element, so the statement node has to be the last child
      // of the block.
      if (exp != Compound.nil && exp.cdr == Compound.nil) {
        return MatchStatementNode(exp.car, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchStatementNode(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.m207976)) != null) {
        return MatchStatementHeader(((Compound)exp).cdr, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// The statement's children must be exactly two: the first is bound to z1207977 without
    /// inspection, and the second must be an m207978 node.
    /// </summary>
    public Flowable MatchStatementHeader(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil) {
        cframe = cframe.addBinding(new Binding(QuerySymbols.z1207977, exp.car));
        exp = exp.cdr;
      } else {
        return KStream.theEmptyStream;
      }
      if (exp != Compound.nil && exp.cdr == Compound.nil) {
        return MatchHandlerNode(exp.car, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchHandlerNode(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.m207978)) != null) {
        return MatchHandlerHeader(((Compound)exp).cdr, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Same shape one level down: the first child is bound to z1208367, and exactly one more child
    /// must follow, an m208012 node.
    /// </summary>
    public Flowable MatchHandlerHeader(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil) {
        cframe = cframe.addBinding(new Binding(QuerySymbols.z1208367, exp.car));
        exp = exp.cdr;
      } else {
        return KStream.theEmptyStream;
      }
      if (exp != Compound.nil && exp.cdr == Compound.nil) {
        return MatchHandlerBodyNode(exp.car, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchHandlerBodyNode(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.m208012)) != null) {
        return MatchHandlerBodyContent(((Compound)exp).cdr, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// The m208012 node must have a single child, a z1207819 block whose children are split by
    /// MatchHandlerBlockPrefix.
    /// </summary>
    public Flowable MatchHandlerBodyContent(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil && exp.cdr == Compound.nil) {
        return MatchHandlerBlockNode(exp.car, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchHandlerBlockNode(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1207819)) != null) {
        return MatchHandlerBlockChildren(((Compound)exp).cdr, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchHandlerBlockChildren(Compound exp, Frame cframe, Environment env, Globals globals) {
      return MatchHandlerBlockPrefix(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Like MatchBlockPrefix, but here any position where MatchHandlerLeadStatement succeeds is a
    /// valid split, so several can succeed and label 13 resumes after the first. Example: children
    /// (p q r) with q and r of type m207828 yield m207796 = (p) with lead q, and later m207796 = (p
    /// q) with lead r.
    /// </summary>
    public Flowable MatchHandlerBlockPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      Frame initialFrame = cframe;
      Flowable result = null;
      SegmentAtom segment = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new Binding(QuerySymbols.m207796, segment));
      while (exp != Compound.nil) {
        if ((result = MatchHandlerLeadStatement(exp, cframe, env, globals)) != KStream.theEmptyStream) {
          return result.interleave(new GenericPromise(this, 13, new object[] { exp, iseg, initialFrame, env, globals }));
        }
        exp = exp.cdr;
        segment.setEnd(exp);
      }
      // With exp at nil MatchHandlerLeadStatement returns the empty stream, so this is only the
      // no-match exit.
      return MatchHandlerLeadStatement(exp, cframe, env, globals);
    }

    /// <summary>
    /// The element at the split point must pass AMHelper.isType for m207828 and is bound to
    /// m207784; everything after it goes to MatchHandlerTrailingStatements.
    /// </summary>
    public Flowable MatchHandlerLeadStatement(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil) {
        if (AMHelper.isType(QuerySymbols.m207828, exp.car, env, globals)) {
          cframe = cframe.addBinding(new Binding(QuerySymbols.m207784, exp.car));
        } else {
          return KStream.theEmptyStream;
        }
        exp = exp.cdr;
      } else {
        return KStream.theEmptyStream;
      }
      return MatchHandlerTrailingStatements(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Requires every remaining element to pass MatchEitherStatementType and binds them, as one
    /// segment starting at iseg, to z1207821.
    /// </summary>
    public Flowable MatchHandlerTrailingStatements(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      Flowable match = null;
      // elementFrame is the frame before z1207821 is added; elements are checked against it, while
      // the frame finally returned is cframe, which carries the segment.
      Frame elementFrame = cframe;
      SegmentAtom segment = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new Binding(QuerySymbols.z1207821, segment));
      while (exp != Compound.nil) {
        // One failing element ends the walk: exp is then non-nil, so MatchEndOfStatements returns
        // the empty stream and this split point fails as a whole.
        if ((match = MatchTrailingStatement(exp.car, elementFrame, env, globals)) == KStream.theEmptyStream) {
          return MatchEndOfStatements(exp, cframe, env, globals);
        }
        exp = exp.cdr;
        // A single solution lets the loop continue inline; otherwise each solution continues
        // through label 12, which calls this method again with the already advanced exp, the same
        // iseg and that solution frame, binding z1207821 to a fresh segment.
        if (match.isSingletonStream()) {
          elementFrame = (Frame)(object)match.getHead();
        } else {
          return match.flatmap(new GenericInternalFunction(this, 12, new object[] { exp, iseg, env, globals }));
        }
        segment.setEnd(exp);
      }
      // Reached when every element matched, so exp is nil and cframe with the full segment is
      // returned; an empty tail also lands here and succeeds with an empty z1207821.
      return MatchEndOfStatements(exp, cframe, env, globals);
    }

    public Flowable MatchTrailingStatement(Sexp exp, Frame cframe, Environment env, Globals globals) {
      return MatchEitherStatementType(exp, cframe, env, globals);
    }

    /// <summary>
    /// Succeeds only at the end of the list, returning the frame unchanged.
    /// </summary>
    public Flowable MatchEndOfStatements(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp == Compound.nil) {
        return cframe;
      } else {
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Offers the m207828 check first and defers the m207832 check through label 11, run against
    /// the same initial frame; an element passing both checks gives two solutions.
    /// </summary>
    public Flowable MatchEitherStatementType(Sexp exp, Frame cframe, Environment env, Globals globals) {
      Frame initialFrame = cframe;
      Flowable first = MatchFirstStatementType(exp, cframe, env, globals);
      return first.interleave(new GenericPromise(this, 11, new object[] { exp, initialFrame, env, globals }));
    }

    /// <summary>
    /// A type test only: on success the frame passes through unchanged and nothing is bound.
    /// </summary>
    public Flowable MatchSecondStatementType(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if (!AMHelper.isType(QuerySymbols.m207832, exp, env, globals)) {
        return KStream.theEmptyStream;
      } else return cframe;
    }

    public Flowable MatchFirstStatementType(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if (!AMHelper.isType(QuerySymbols.m207828, exp, env, globals)) {
        return KStream.theEmptyStream;
      } else return cframe;
    }

    /// <summary>
    /// Rebuilds closure 2's block: prefix m207806, then m207976(z1207977, m207978(z1208367,
    /// m208012(z1207819(m207796...)))), then m207784 and the z1207821 segment, so the lead element
    /// and its followers leave the inner block. Example: outer children (a S), S's inner block (p q
    /// r) split at q, give (a S' q r) with S' holding only (p).
    /// </summary>
    public Flowable BuildBlockResult(Environment env, Globals globals) {
      return env.lookupVariable(QuerySymbols.z1207819).apply(env.lookupVariable(QuerySymbols.m207806).crossAppend(env.lookupVariable(QuerySymbols.m207976).apply(env.lookupVariable(QuerySymbols.z1207977).crossCons(env.lookupVariable(QuerySymbols.m207978).apply(env.lookupVariable(QuerySymbols.z1208367).crossCons(env.lookupVariable(QuerySymbols.m208012).apply(env.lookupVariable(QuerySymbols.z1207819).apply(env.lookupVariable(QuerySymbols.m207796).crossAppend(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(QuerySymbols.m207784).crossCons(env.lookupVariable(QuerySymbols.z1207821).crossAppend(Compound.nil)))), (Flowable)null, globals);
    }

    // Closure 1: binds its single argument and returns it.
    public Flowable MatchPassThroughArgument(Compound exp, Environment env, Globals globals) {
      // Same single-argument binding as MatchIdentityArgument, so closures 1 and 3 behave alike.
      Frame frame = PairFrame.nil;
      if (exp != Compound.nil && exp.cdr == Compound.nil) {
        frame = frame.addBinding(new Binding(QuerySymbols.z1207969, exp.car));
        return frame;
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable BuildPassThroughResult(Environment env, Globals globals) {
      return env.lookupVariable(QuerySymbols.z1207969);
    }

    // Closure 0: matches a jump to a label together with the labelled handler block.
    public Flowable MatchGotoArguments(Compound exp, Environment env, Globals globals) {
      // Entry for closure 0: the argument must be one z1207819 block, and the chain below collects
      // m207806, m207796, z1207821, m207980, z1207791, z1208033 and z1208135 for BuildGotoResult.
      Frame frame = PairFrame.nil;
      if (exp != Compound.nil && exp.cdr == Compound.nil) {
        return MatchGotoBlockNode(exp.car, frame, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchGotoBlockNode(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1207819)) != null) {
        return MatchGotoBlockChildren(((Compound)exp).cdr, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchGotoBlockChildren(Compound exp, Frame cframe, Environment env, Globals globals) {
      return MatchGotoBlockPrefix(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Scans split points of the outer block exactly as MatchBlockPrefix does, binding the prefix
    /// to m207806 and deferring later points through label 9.
    /// </summary>
    public Flowable MatchGotoBlockPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      Frame initialFrame = cframe;
      Flowable result = null;
      SegmentAtom segment = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new Binding(QuerySymbols.m207806, segment));
      while (exp != Compound.nil) {
        if ((result = MatchGotoStatementTail(exp, cframe, env, globals)) != KStream.theEmptyStream) {
          return result.interleave(new GenericPromise(this, 9, new object[] { exp, iseg, initialFrame, env, globals }));
        }
        exp = exp.cdr;
        segment.setEnd(exp);
      }
      return MatchGotoStatementTail(exp, cframe, env, globals);
    }

    /// <summary>
    /// The block's last child must be an m207976 node.
    /// </summary>
    public Flowable MatchGotoStatementTail(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil && exp.cdr == Compound.nil) {
        return MatchGotoStatementNode(exp.car, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchGotoStatementNode(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.m207976)) != null) {
        return MatchGotoStatementBody(((Compound)exp).cdr, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// The statement's first child is matched as a nested block by MatchInnerBlockNode; for each
    /// frame that yields, label 8 checks that the remaining children are exactly one m207978 node.
    /// </summary>
    public Flowable MatchGotoStatementBody(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil) {
        Flowable match = MatchInnerBlockNode(exp.car, cframe, env, globals);
        return match.flatmap(new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchOuterHandlerTail(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil && exp.cdr == Compound.nil) {
        return MatchOuterHandlerNode(exp.car, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchOuterHandlerNode(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.m207978)) != null) {
        return MatchOuterHandlerParts(((Compound)exp).cdr, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// The outer handler's first child must be a z1207979 node carrying the inner label; for each
    /// frame that passes, label 7 binds every child after it to z1208135.
    /// </summary>
    public Flowable MatchOuterHandlerParts(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil) {
        Flowable match = MatchOuterLabelNode(exp.car, cframe, env, globals);
        return match.flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchOuterHandlerRest(Compound exp, Frame cframe, Environment env, Globals globals) {
      return BindOuterHandlerRest(exp, exp, cframe, env, globals);
    }

    public Flowable BindOuterHandlerRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      // Binds the rest of the list, possibly empty, as one segment running from exp to nil, so
      // this step cannot fail.
      return cframe = cframe.addBinding(new Binding(QuerySymbols.z1208135, new SegmentAtom(exp, (Compound)Compound.nil)));
    }

    public Flowable MatchOuterLabelNode(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1207979)) != null) {
        return MatchOuterLabelHeader(((Compound)exp).cdr, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchOuterLabelHeader(Compound exp, Frame cframe, Environment env, Globals globals) {
      // Reads m207980 from cframe, so it depends on MatchInnerLabelHeader having bound it earlier
      // in the same chain; the label must equal it under equalp, and exactly one more child, a
      // z1207819 block, must follow.
      if (exp != Compound.nil && cframe.getBinding(QuerySymbols.m207980).firstValue().equalp(exp.car)) {
        exp = exp.cdr;
      } else {
        return KStream.theEmptyStream;
      }
      if (exp != Compound.nil && exp.cdr == Compound.nil) {
        return MatchOuterLabelBlockNode(exp.car, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchOuterLabelBlockNode(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1207819)) != null) {
        return MatchOuterLabelBlockChildren(((Compound)exp).cdr, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchOuterLabelBlockChildren(Compound exp, Frame cframe, Environment env, Globals globals) {
      return BindOuterLabelSegment(exp, exp, cframe, env, globals);
    }

    public Flowable BindOuterLabelSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      // Binds the whole child list of the labelled block to z1208033; BuildRewrittenStatements
      // later passes it to z1207809.
      return cframe = cframe.addBinding(new Binding(QuerySymbols.z1208033, new SegmentAtom(exp, (Compound)Compound.nil)));
    }

    public Flowable MatchInnerBlockNode(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1207819)) != null) {
        return MatchInnerBlockChildren(((Compound)exp).cdr, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchInnerBlockChildren(Compound exp, Frame cframe, Environment env, Globals globals) {
      return MatchInnerBlockPrefix(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Scans the inner block's children like the outer scan, binding the prefix to m207796 and
    /// resuming through label 6; the tail must be a single m207976 node.
    /// </summary>
    public Flowable MatchInnerBlockPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      Frame initialFrame = cframe;
      Flowable result = null;
      SegmentAtom segment = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new Binding(QuerySymbols.m207796, segment));
      while (exp != Compound.nil) {
        if ((result = MatchInnerStatementTail(exp, cframe, env, globals)) != KStream.theEmptyStream) {
          return result.interleave(new GenericPromise(this, 6, new object[] { exp, iseg, initialFrame, env, globals }));
        }
        exp = exp.cdr;
        segment.setEnd(exp);
      }
      return MatchInnerStatementTail(exp, cframe, env, globals);
    }

    public Flowable MatchInnerStatementTail(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil && exp.cdr == Compound.nil) {
        return MatchInnerStatementNode(exp.car, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchInnerStatementNode(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.m207976)) != null) {
        return MatchInnerStatementBody(((Compound)exp).cdr, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// The inner statement's first child must be a z1207819 block whose children are all bound to
    /// z1207821; label 5 then requires exactly one more child, an m207978 node with a single
    /// z1207979 child.
    /// </summary>
    public Flowable MatchInnerStatementBody(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil) {
        Flowable match = MatchInnerLeadingBlock(exp.car, cframe, env, globals);
        return match.flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchInnerHandlerTail(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil && exp.cdr == Compound.nil) {
        return MatchInnerHandlerNode(exp.car, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchInnerHandlerNode(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.m207978)) != null) {
        return MatchInnerHandlerContent(((Compound)exp).cdr, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchInnerHandlerContent(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil && exp.cdr == Compound.nil) {
        return MatchInnerLabelNode(exp.car, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchInnerLabelNode(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1207979)) != null) {
        return MatchInnerLabelHeader(((Compound)exp).cdr, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchInnerLabelHeader(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil) {
        // Binds the label, the first child of z1207979, to m207980 so MatchOuterLabelHeader can
        // compare against it; the single remaining child must be a block.
        cframe = cframe.addBinding(new Binding(QuerySymbols.m207980, exp.car));
        exp = exp.cdr;
      } else {
        return KStream.theEmptyStream;
      }
      if (exp != Compound.nil && exp.cdr == Compound.nil) {
        return MatchLabelBlockNode(exp.car, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchLabelBlockNode(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1207819)) != null) {
        return MatchLabelBlockContent(((Compound)exp).cdr, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// The labelled block must hold exactly one statement, an m208088 node with one z1208089 child,
    /// which in turn has one m208090 child.
    /// </summary>
    public Flowable MatchLabelBlockContent(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil && exp.cdr == Compound.nil) {
        return MatchLabelStatementNode(exp.car, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchLabelStatementNode(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.m208088)) != null) {
        return MatchLabelStatementContent(((Compound)exp).cdr, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchLabelStatementContent(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil && exp.cdr == Compound.nil) {
        return MatchJumpNode(exp.car, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchJumpNode(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1208089)) != null) {
        return MatchJumpContent(((Compound)exp).cdr, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchJumpContent(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil && exp.cdr == Compound.nil) {
        return MatchJumpTargetNode(exp.car, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchJumpTargetNode(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.m208090)) != null) {
        return MatchJumpTargetParts(((Compound)exp).cdr, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// The m208090 node's first child is checked by MatchJumpKeywordNode; for each frame that
    /// passes, label 4 requires exactly one more child, an m208094 node.
    /// </summary>
    public Flowable MatchJumpTargetParts(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil) {
        Flowable match = MatchJumpKeywordNode(exp.car, cframe, env, globals);
        return match.flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchJumpLabelTail(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil && exp.cdr == Compound.nil) {
        return MatchJumpLabelNode(exp.car, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchJumpLabelNode(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.m208094)) != null) {
        return BindJumpLabel(((Compound)exp).cdr, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable BindJumpLabel(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil && exp.cdr == Compound.nil) {
        // Binds the sole child of the m208094 node to z1207791, the value BuildRewrittenStatements
        // passes to z1207809 and looks for again in its result.
        cframe = cframe.addBinding(new Binding(QuerySymbols.z1207791, exp.car));
        return cframe;
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchJumpKeywordNode(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1208091)) != null) {
        return MatchJumpKeyword(((Compound)exp).cdr, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchJumpKeyword(Compound exp, Frame cframe, Environment env, Globals globals) {
      // Needs a single child equal under equalp to Constants.m208092; nothing is bound.
      if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Constants.m208092)) {
        return cframe;
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchInnerLeadingBlock(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1207819)) != null) {
        return MatchInnerLeadingChildren(((Compound)exp).cdr, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchInnerLeadingChildren(Compound exp, Frame cframe, Environment env, Globals globals) {
      return BindInnerLeadingSegment(exp, exp, cframe, env, globals);
    }

    public Flowable BindInnerLeadingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      // Binds all children of the inner statement's leading block to z1207821; BuildGotoResult
      // splices them into the inner block.
      return cframe = cframe.addBinding(new Binding(QuerySymbols.z1207821, new SegmentAtom(exp, (Compound)Compound.nil)));
    }

    /// <summary>
    /// First computes the new content of the labelled block and defines it as z1208269 in env,
    /// calling forceAllSolutions on it before the tree below looks it up.
    /// </summary>
    public Flowable BuildGotoResult(Environment env, Globals globals) {
      ((Sexp)env.defineVariable(QuerySymbols.z1208269, BuildRewrittenStatements(env, globals))).forceAllSolutions();
      // Builds z1207819(m207806..., m207976(z1207819(m207796..., z1207821...),
      // m207978(z1207979(m207980, z1207819(z1208269)), z1208135...))): the leading block's
      // statements are spliced after m207796, and the outer handler keeps its label and rest but
      // its block now holds only z1208269.
      return env.lookupVariable(QuerySymbols.z1207819).apply(env.lookupVariable(QuerySymbols.m207806).crossAppend(env.lookupVariable(QuerySymbols.m207976).apply(env.lookupVariable(QuerySymbols.z1207819).apply(env.lookupVariable(QuerySymbols.m207796).crossAppend(env.lookupVariable(QuerySymbols.z1207821).crossAppend(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(QuerySymbols.m207978).apply(env.lookupVariable(QuerySymbols.z1207979).apply(env.lookupVariable(QuerySymbols.m207980).crossCons(env.lookupVariable(QuerySymbols.z1207819).apply(env.lookupVariable(QuerySymbols.z1208269).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(QuerySymbols.z1208135).crossAppend(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals);
    }

    public Flowable BuildRewrittenStatements(Environment env, Globals globals) {
      // Calls the z1207809 value with the jump target z1207791 and the labelled block's statements
      // z1208033, keeping only the head of the result.
      Sexp rewritten = env.lookupVariable(QuerySymbols.z1207809).apply(env.lookupVariable(QuerySymbols.z1207791).crossCons(env.lookupVariable(QuerySymbols.z1208033).crossCons(Compound.nil)), (Flowable)null, globals).getHead();
      Flowable match = null;
      Frame frame = PairFrame.nil;
      // The result must have the shape checked by MatchRewrittenList; only the first match frame
      // is adjoined onto env, so later matches are not used.
      if ((match = MatchRewrittenList(rewritten, frame, env, globals)) != KStream.theEmptyStream) {
        env = env.adjoin((Frame)(object)match.getHead());
        Flowable outer = env.lookupVariable(QuerySymbols.z1208237);
        Flowable wrapper = env.lookupVariable(QuerySymbols.z1208239);
        Flowable inner = env.lookupVariable(QuerySymbols.z1208117);
        Flowable keyword = env.lookupVariable(QuerySymbols.m208114);
        Compound keywordArgs;
        // keywordArgs is the one-element list (z1208111), built on first use and cached in the
        // static Constants.z1208299, so every call and instance shares the same Compound.
        if (Constants.z1208299 != null) keywordArgs = Constants.z1208299; else {
          keywordArgs = new Compound(Constants.z1208111, (Compound)Compound.nil);
          Constants.z1208299 = keywordArgs;
        }
        // Returns z1208237(z1208239(z1208117(m208114(z1208111), z1207791), z1208251), z1208293...,
        // z1208283...): the matched entry moves to the front and the elements before and after it
        // follow in order. Example: list (L a E b) with E the matching entry gives z1208237 of the
        // rebuilt E, then a, then b.
        return outer.apply(wrapper.apply(inner.apply(keyword.apply(keywordArgs, (Flowable)null, globals).crossCons(env.lookupVariable(QuerySymbols.z1207791).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(QuerySymbols.z1208251).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(QuerySymbols.z1208293).crossAppend(env.lookupVariable(QuerySymbols.z1208283).crossAppend(Compound.nil))), (Flowable)null, globals);
      } else {
        // If the result lacks that shape, the rewrite stops with OutOfTheLanguageException
        // carrying Constants.m208300 instead of returning the empty stream.
        throw new OutOfTheLanguageException(Constants.m208300);
      }
    }

    public Flowable MatchRewrittenList(Sexp exp, Frame cframe, Environment env, Globals globals) {
      // The value must be a ListAtom; its expanded content is matched element by element.
      if (exp is ListAtom) {
        return MatchRewrittenListContent(((ListAtom)exp).getExpandedListContent(), cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchRewrittenListContent(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil) {
        // The first element is bound to z1207791 in this fresh frame; at least one more element
        // must follow, and that rest, after withEndingAtomToKons, must be a SegmentAtom or the
        // match fails.
        cframe = cframe.addBinding(new Binding(QuerySymbols.z1207791, exp.car));
        exp = exp.cdr;
      } else {
        return KStream.theEmptyStream;
      }
      if (exp != Compound.nil) {
        return MatchRewrittenListTail(exp.withEndingAtomToKons(), cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchRewrittenListTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
      return MatchRewrittenSegment(exp, cframe, env, globals);
    }

    public Flowable MatchRewrittenSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if (exp is SegmentAtom) {
        return MatchRewrittenSegmentValue(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchRewrittenSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals) {
      return MatchRewrittenPrefix(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Scans the segment's elements for one MatchRewrittenEntry accepts, binding the elements
    /// before it to z1208293 and resuming after the first hit through label 3; with no hit, the
    /// final call on nil gives the empty stream.
    /// </summary>
    public Flowable MatchRewrittenPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      Frame initialFrame = cframe;
      Flowable result = null;
      SegmentAtom segment = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new Binding(QuerySymbols.z1208293, segment));
      while (exp != Compound.nil) {
        if ((result = MatchRewrittenEntry(exp, cframe, env, globals)) != KStream.theEmptyStream) {
          return result.interleave(new GenericPromise(this, 3, new object[] { exp, iseg, initialFrame, env, globals }));
        }
        exp = exp.cdr;
        segment.setEnd(exp);
      }
      return MatchRewrittenEntry(exp, cframe, env, globals);
    }

    public Flowable MatchRewrittenEntry(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil) {
        // The entry must be a z1208239 node; for each frame from that check, label 2 binds the
        // elements after it to z1208283.
        Flowable match = MatchRewrittenOuterNode(exp.car, cframe, env, globals);
        return match.flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchRewrittenRest(Compound exp, Frame cframe, Environment env, Globals globals) {
      return BindRewrittenRest(exp, exp, cframe, env, globals);
    }

    public Flowable BindRewrittenRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      return cframe = cframe.addBinding(new Binding(QuerySymbols.z1208283, new SegmentAtom(exp, (Compound)Compound.nil)));
    }

    public Flowable MatchRewrittenOuterNode(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1208239)) != null) {
        return MatchRewrittenOuterParts(((Compound)exp).cdr, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchRewrittenOuterParts(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil) {
        // A z1208239 node's first child must be a z1208117 node; label 1 then needs exactly one
        // more child, bound to z1208251.
        Flowable match = MatchRewrittenInnerNode(exp.car, cframe, env, globals);
        return match.flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable BindRewrittenOuterArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil && exp.cdr == Compound.nil) {
        cframe = cframe.addBinding(new Binding(QuerySymbols.z1208251, exp.car));
        return cframe;
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchRewrittenInnerNode(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1208117)) != null) {
        return MatchRewrittenInnerParts(((Compound)exp).cdr, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchRewrittenInnerParts(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil) {
        // A z1208117 node starts with an m208114 node holding only z1208111; label 0 then needs
        // exactly one more child matching MatchRewrittenLabel.
        Flowable match = MatchRewrittenKeywordNode(exp.car, cframe, env, globals);
        return match.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchRewrittenLabel(Compound exp, Frame cframe, Environment env, Globals globals) {
      // Compares with this frame's z1207791, set by MatchRewrittenListContent, so an entry matches
      // only when its last child equals the list's first element under equalp.
      if (exp != Compound.nil && exp.cdr == Compound.nil && cframe.getBinding(QuerySymbols.z1207791).firstValue().equalp(exp.car)) {
        return cframe;
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchRewrittenKeywordNode(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.m208114)) != null) {
        return MatchRewrittenKeyword(((Compound)exp).cdr, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchRewrittenKeyword(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Constants.z1208111)) {
        return cframe;
      } else {
        return KStream.theEmptyStream;
      }
    }

    // Resumes a delayed match or construction step identified by its label.
    public override Flowable call(int label, object[] state, Sexp arg) {
      Flowable result = null;
      switch (label) {
      // Labels 15 and 10 come from apply's flatmap path: arg is a solution whose head is a frame,
      // adjoined onto this closure's env and kept in the static InternalFunction.addjoinresult
      // before the result is built; state[0] is globals.
      case 15:
        InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
        result = BuildBlockResult(InternalFunction.addjoinresult, (Globals)state[0]);
        break;
      // Promise labels 14, 13, 9, 6 and 3 resume a split-point scan one position past state[0],
      // with the original segment start and frame from the deferred call.
      case 14:
        result = MatchBlockPrefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
        break;
      case 13:
        result = MatchHandlerBlockPrefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
        break;
      // Flatmap labels such as 12, 8, 7, 5, 4, 2, 1 and 0 take the solution frame from arg and
      // continue the chain with the saved rest of the list in state[0].
      case 12:
        result = MatchHandlerTrailingStatements((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
        break;
      // Label 11 is the deferred m207832 check, run on the saved element with the frame from
      // before the m207828 check.
      case 11:
        result = MatchSecondStatementType((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
        break;
      case 10:
        InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
        result = BuildGotoResult(InternalFunction.addjoinresult, (Globals)state[0]);
        break;
      case 9:
        result = MatchGotoBlockPrefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
        break;
      case 8:
        result = MatchOuterHandlerTail((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
        break;
      case 7:
        result = MatchOuterHandlerRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
        break;
      case 6:
        result = MatchInnerBlockPrefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
        break;
      case 5:
        result = MatchInnerHandlerTail((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
        break;
      case 4:
        result = MatchJumpLabelTail((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
        break;
      case 3:
        result = MatchRewrittenPrefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
        break;
      case 2:
        result = MatchRewrittenRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
        break;
      case 1:
        result = BindRewrittenOuterArgument((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
        break;
      case 0:
        result = MatchRewrittenLabel((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
        break;
      }
      // An unknown label leaves result null.
      return result;
    }

    /// <summary>
    /// Runs the chosen closure's matcher on args. exp acts as a mode: when it equals
    /// QuerySymbols.m207856, every solution is built lazily through flatmap (labels 15 and 10);
    /// otherwise only the first frame is used.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
      Flowable result = null;
      Flowable match = null;
      switch (closureid) {
      // Closures 3 and 1 have at most one solution, so they build from the first frame whatever
      // exp is.
      case 3:
        match = MatchIdentityArgument(args, env, globals);
        if (match != KStream.theEmptyStream) {
          result = BuildIdentityResult(env.adjoin((Frame)(object)match.getHead()), globals);
        }
        break;
      case 2:
        match = MatchBlockArguments(args, env, globals);
        if (match != KStream.theEmptyStream) {
          if (exp != QuerySymbols.m207856) {
            result = BuildBlockResult(env.adjoin((Frame)(object)match.getHead()), globals);
          } else {
            result = match.flatmap(new GenericInternalFunction(this, 15, new object[] { globals }));
          }
        }
        break;
      case 1:
        match = MatchPassThroughArgument(args, env, globals);
        if (match != KStream.theEmptyStream) {
          result = BuildPassThroughResult(env.adjoin((Frame)(object)match.getHead()), globals);
        }
        break;
      case 0:
        match = MatchGotoArguments(args, env, globals);
        if (match != KStream.theEmptyStream) {
          if (exp != QuerySymbols.m207856) {
            result = BuildGotoResult(env.adjoin((Frame)(object)match.getHead()), globals);
          } else {
            result = match.flatmap(new GenericInternalFunction(this, 10, new object[] { globals }));
          }
        }
        break;
      }
      // With no match, m207856 gives the empty stream, a SymbolAtom exp is returned as the result
      // itself, and any other exp raises OutOfTheLanguageException carrying exp.
      if (match == KStream.theEmptyStream) {
        if (exp == QuerySymbols.m207856) {
          result = KStream.theEmptyStream;
        } else if (exp is SymbolAtom) {
          result = exp;
        } else {
          throw new OutOfTheLanguageException(exp);
        }
      }
      return result;
    }

    /// <summary>
    /// Copies keep closureid but take the new env; globals is passed as null, which the constructor
    /// ignores.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) {
      return new GotoToTryCatchClosure(closureid, env, null);
    }
  }
}
