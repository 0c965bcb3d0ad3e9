/*
 * Matches a skeleton term against a fixed pattern and, on success, rebuilds TmpSkeletons from the
 * bindings it collects. The entry methods z194931 and z194899 take the head of MySkeleton and
 * require an ActiveXSkeletonType term whose first argument is equalp to VbKey. The arguments after
 * that are split into three consecutive parts: a greedy run bound as IsAlias, a greedy run bound
 * as IsRenames, and whatever is left, bound as Rest. Every matcher returns either a frame of
 * bindings or KStream.theEmptyStream, which callers compare by reference to detect failure, and
 * the growing frame is passed from step to step through the cframe parameter. In the z194931 chain
 * the two runs accept AliasType and RenamesToType terms; the z194899 chain has the same shape with
 * its own element tests.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

using Zenletia.Kablok.Runtime.evaluator.streams;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;



#pragma warning disable 109

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh_mtq {
  public partial class SegmentMatchClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    
    /// <summary>
    /// Matches the argument list of an alias term. It succeeds only with exactly one argument: if
    /// AliasName is already bound in cframe, the argument must be equalp to that value or the match
    /// fails; otherwise AliasName is bound to it. Returns the frame, possibly extended, or
    /// theEmptyStream. Example: (x) on an empty frame yields a frame with AliasName = x, and a
    /// later (y) on that frame fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z194967(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Rejects both an empty argument list and one with two or more arguments.
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
          if (cframe.getValue(SymbolNames.AliasName) != null) {
            if (!cframe.getBinding(SymbolNames.AliasName).firstValue().equalp(exp.car)) {
              return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            exp = exp.cdr;
          } else {
            // The raw argument expression itself is stored as the bound value, without evaluation.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.AliasName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            exp = exp.cdr;
          }
          // The frame is returned directly as the single result of the match.
          return cframe;
        }
        
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        
      }
    
    /// <summary>
    /// Entry point for the first chain. It reads the head of MySkeleton, matches it starting from
    /// an empty PairFrame, and on success replaces TmpSkeletons. On failure it returns Compound.nil
    /// and sets no variable.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z194931(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // getHead takes the first value of the stream bound to MySkeleton, so only that one
        // skeleton is matched.
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolNames.MySkeleton).getHead();
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable branch_frame = null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // Only the head of the match result is used below, so additional frames from a multi-frame
        // match are not consulted here.
        if ((branch_frame = this.m94960(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
          // Adjoining the frame makes Rest, IsAlias, IsRenames and the other matched bindings
          // visible to lookupVariable in the next statement.
          env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)branch_frame.getHead());
          // The function bound to Segment is applied to TmpSkeletons and Rest, chained with
          // crossAppend and terminated by Compound.nil. Its result becomes the new TmpSkeletons,
          // and whatever setVariable returns is passed back to the caller.
          return env.setVariable(SymbolNames.TmpSkeletons, env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.TmpSkeletons).crossAppend(env.lookupVariable(SymbolNames.Rest).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
        }

        branch_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
      }
    
    /// <summary>
    /// Checks that the skeleton is an ActiveXSkeletonType term. WfeHelper returns null for anything
    /// else, and the cast to Compound depends on that check having passed. Only the argument list,
    /// the cdr, is passed on.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m94960(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolNames.ActiveXSkeletonType)) != null) 
                { return this.z194959(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals); }
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    
    /// <summary>
    /// Requires the first argument to be equalp to VbKey; an empty argument list also fails. The
    /// alias run then starts on the arguments after it.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z194959(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ActiveXTypeAtoms.VbKey)) {
          exp = exp.cdr;
        }
         else {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        // Start and current position are the same cell, so the alias segment begins empty.
        return this.m94958(exp, exp, cframe, env, globals);
      }
    
    /// <summary>
    /// Greedily consumes the elements that pass z194933. seg runs from iseg to the current position
    /// and is bound to IsAlias in cframe before the loop; setEnd then widens it after each consumed
    /// element. Elements are tested against elementFrame, so an AliasName bound by the first alias
    /// must match every later one. The frame handed onward is cframe, which carries IsAlias but not
    /// the per-element bindings. Example: for (a1 a2 r1) where a1 and a2 match, the segment covers
    /// a1 and a2 and matching continues at r1.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m94958(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable elementMatch = null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame elementFrame = cframe;
        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.IsAlias, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)seg ));
        // An empty list, or one made only of aliases, leaves the loop with exp at nil, and the
        // later steps still run on that nil.
        while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
          if ((elementMatch = this.z194933(exp.car, elementFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            exp = exp.cdr;
            // A single frame is followed directly. Several frames mean several ways to go on, so
            // the rest of the run is handed to flatmap through a GenericInternalFunction tagged 23
            // that carries the remaining list, iseg, env and globals.
            if (elementMatch.isSingletonStream()) {
              elementFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) elementMatch.getHead();
            }
            else {

              return elementMatch.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 23, new Object[] {exp, iseg, env, globals}));
            }
          }
          else {
            // The first element that fails ends the segment without backtracking to a shorter run.
            // That element becomes the start of the renames run.
            return this.m94934(exp, cframe, env, globals);
          }
          // Runs only after a successful element, so the segment always ends just past the last
          // consumed alias.
          seg.setEnd(exp);
        }
        return this.m94934(exp, cframe, env, globals);
      }
    
    /// <summary>
    /// Element test for the alias run of the first chain.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z194933(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return this.m94936(exp, cframe, env, globals);
      }
    
    /// <summary>
    /// Starts the renames run at the first position the alias run did not consume, again with an
    /// empty segment.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m94934(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return this.m94956(exp, exp, cframe, env, globals);
      }
    
    /// <summary>
    /// Uses the same greedy scheme as m94958, binding IsRenames and testing each element with
    /// m94938. Because elementFrame is threaded across elements, the first renames term binds S and
    /// each later one must repeat that argument sequence exactly. The multi-frame case uses tag 22,
    /// and whatever remains goes to z194939.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m94956(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable elementMatch = null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame elementFrame = cframe;
        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.IsRenames, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)seg ));
        while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
          // A failing element ends the run here, and that element and everything after it become
          // Rest.
          if ((elementMatch = this.m94938(exp.car, elementFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            exp = exp.cdr;
            if (elementMatch.isSingletonStream()) {
              elementFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) elementMatch.getHead();
            }
            else {

              // Tag 22 carries the list after the consumed element, so the continuation picks up
              // at the next position.
              return elementMatch.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 22, new Object[] {exp, iseg, env, globals}));
            }
          }
          else {
            return this.z194939(exp, cframe, env, globals);
          }
          seg.setEnd(exp);
        }
        return this.z194939(exp, cframe, env, globals);
      }
    
    /// <summary>
    /// Element test for the renames run of the first chain.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m94938(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return this.z194953(exp, cframe, env, globals);
      }
    
    /// <summary>
    /// Final step of the first chain: binds the remainder as Rest.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z194939(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return this.m94954(exp, exp, cframe, env, globals);
      }
    
    /// <summary>
    /// Binds Rest to a SegmentAtom running from exp to Compound.nil, which is every argument not
    /// consumed by the two runs, and returns that frame as the match result. When exp is nil, Rest
    /// is an empty segment.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m94954(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ));
      }
    
    /// <summary>
    /// Checks for a RenamesToType term and passes only its argument list on.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z194953(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolNames.RenamesToType)) != null) 
                { return this.m94952(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals); }
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    
    /// <summary>
    /// Chooses between binding and checking. If S is not yet in the frame, z194941 binds it as a
    /// segment; if it is, m94940 requires the arguments to repeat it element by element.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m94952(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if (cframe.getValue(SymbolNames.S) != null) 
                { return this.m94940(exp, cframe, env, globals); }
        return this.z194941(exp, exp, cframe, env, globals);
      }
    
    /// <summary>
    /// Binds S to a segment of the arguments that must reach the end of the list. m94942 accepts
    /// only an exhausted list, so inside the loop, where exp is non-nil, the test returns
    /// theEmptyStream. The loop therefore walks to the end, widening seg each step, and the final
    /// call returns cframe with S covering every argument. Example: for (p q), seg starts empty at
    /// p and ends at nil, spanning p and q. With no arguments, S is an empty segment.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z194941(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // outerFrame keeps the frame from before S is bound, for the promise built in the loop.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame outerFrame = cframe;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable tailMatch = null;
        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.S, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)seg ));
        while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
          if ((tailMatch = this.m94942(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {

            return tailMatch.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 21, new Object[] {exp, iseg, outerFrame, env, globals}));
          }
          // exp is advanced before setEnd, so the end cell always lies one past the last element
          // included in S.
          exp = exp.cdr;
          seg.setEnd(exp);
        }
        return this.m94942(exp, cframe, env, globals);
      }
    
    /// <summary>
    /// Compares a renames term's arguments with the S bound earlier. It walks from the segment's
    /// start cell to its end cell, requiring each argument to be equalp to the matching element,
    /// and z194951 then requires the arguments to be used up. Example: with S spanning (p q),
    /// arguments (p q) match, (p) fails when exp runs out, and (p q r) fails in z194951.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m94940(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound end = null;
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound start = null;
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp segBinding = cframe.getBinding(SymbolNames.S).firstValue();
        if (segBinding is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
          Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom boundSeg = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) segBinding;
          end = boundSeg.getEnd();
          start = boundSeg.getStart();
        }
        
        else {
          // Reached when S holds anything other than a SegmentAtom; this throws instead of failing
          // the match.
          throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
        }
        // Cells are compared by reference, so the walk stops at the exact end cell recorded by
        // setEnd. For a segment that runs to the end of its list, that cell is Compound.nil.
        while (start != end) {
          if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            // Only equalp is used here, so structurally equal arguments match even if they are
            // different objects.
            if (!((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car).equalp(start.car))
              return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
          else
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          start = start.cdr;
          exp = exp.cdr;
        }
        return this.z194951(exp, cframe, env, globals);
      }
    
    /// <summary>
    /// Succeeds with the unchanged frame only when no arguments are left over after the repeated
    /// segment.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z194951(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
          return cframe;
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    
    /// <summary>
    /// Accepts only an exhausted list and returns the frame unchanged. z194941 relies on this to
    /// force S to run to the end of the arguments.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m94942(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
          return cframe;
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    
    /// <summary>
    /// Checks for an AliasType term and passes its argument list to z194935.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m94936(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolNames.AliasType)) != null) 
                { return this.z194935(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals); }
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    
    /// <summary>
    /// Applies the same single-argument rule as z194967. Because m94958 passes its running
    /// elementFrame, the first alias in a run fixes AliasName for all later ones, and any that
    /// differ end the run.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z194935(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
          if (cframe.getValue(SymbolNames.AliasName) != null) {
            if (!cframe.getBinding(SymbolNames.AliasName).firstValue().equalp(exp.car)) {
              return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            exp = exp.cdr;
          } else {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.AliasName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            exp = exp.cdr;
          }
          return cframe;
        }
        
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        
      }
    
    /// <summary>
    /// Second entry point, with the same steps as z194931: read the head of MySkeleton, match from
    /// an empty PairFrame, adjoin the first frame, and replace TmpSkeletons through Segment. It
    /// returns Compound.nil on failure.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z194899(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolNames.MySkeleton).getHead();
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable branch_frame = null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // As in z194931, a failed match is detected by reference comparison with theEmptyStream.
        if ((branch_frame = this.m94928(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
          env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)branch_frame.getHead());
          return env.setVariable(SymbolNames.TmpSkeletons, env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.TmpSkeletons).crossAppend(env.lookupVariable(SymbolNames.Rest).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
        }

        branch_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
      }
    
    /// <summary>
    /// Checks for an ActiveXSkeletonType term, as m94960 does, and passes its argument list into
    /// the second chain.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m94928(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolNames.ActiveXSkeletonType)) != null) 
                { return this.z194927(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals); }
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    
    /// <summary>
    /// Requires the first argument to be VbKey and then starts the second chain's IsAlias run with
    /// an empty segment.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z194927(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ActiveXTypeAtoms.VbKey)) {
          exp = exp.cdr;
        }
         else {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        return this.m94926(exp, exp, cframe, env, globals);
      }
    
    /// <summary>
    /// Greedy IsAlias run, like m94958, except that each element is tested with z194901 and the
    /// multi-frame case uses tag 20. Only cframe plus IsAlias reaches m94902.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m94926(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable elementMatch = null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame elementFrame = cframe;
        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.IsAlias, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)seg ));
        while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
          if ((elementMatch = this.z194901(exp.car, elementFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            exp = exp.cdr;
            if (elementMatch.isSingletonStream()) {
              elementFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) elementMatch.getHead();
            }
            else {

              // Tag 20 receives the list after the consumed element, along with iseg, so the
              // continuation can resume the segment from its original start.
              return elementMatch.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20, new Object[] {exp, iseg, env, globals}));
            }
          }
          else {
            // The first element that fails z194901 ends the alias run and starts the renames run.
            return this.m94902(exp, cframe, env, globals);
          }
          seg.setEnd(exp);
        }
        return this.m94902(exp, cframe, env, globals);
      }
    
    /// <summary>
    /// Element test for the second chain's alias run.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z194901(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return this.m94904(exp, cframe, env, globals);
      }
    
    /// <summary>
    /// Starts the second chain's renames run with an empty segment at the current position.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m94902(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return this.m94924(exp, exp, cframe, env, globals);
      }
    
    /// <summary>
    /// Greedy IsRenames run, like m94956, using m94906 as the element test and tag 19 for the
    /// multi-frame case. The remainder goes to z194907.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m94924(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable elementMatch = null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame elementFrame = cframe;
        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.IsRenames, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)seg ));
        while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
          if ((elementMatch = this.m94906(exp.car, elementFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            exp = exp.cdr;
            if (elementMatch.isSingletonStream()) {
              elementFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) elementMatch.getHead();
            }
            else {

              // Tag 19 carries the position after the consumed element, so the continuation
              // resumes there.
              return elementMatch.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, new Object[] {exp, iseg, env, globals}));
            }
          }
          else {
            // The element that ends the run is left, along with everything after it, for z194907.
            return this.z194907(exp, cframe, env, globals);
          }
          seg.setEnd(exp);
        }
        return this.z194907(exp, cframe, env, globals);
      }
    
    /// <summary>
    /// Element test for the second chain's renames run.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m94906(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return this.z194921(exp, cframe, env, globals);
      }
    
    /// <summary>
    /// Passes the remainder to m94922 as both the current position and the segment start.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z194907(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return this.m94922(exp, exp, cframe, env, globals);
      }
  }
}
