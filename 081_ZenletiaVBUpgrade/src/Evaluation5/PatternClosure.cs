/*
 * Implements a closure atom that matches a one-element argument list against one of four character
 * patterns, chosen by closureid, and then evaluates a fixed body in the closure environment
 * extended with the resulting bindings. Each pattern runs as a chain: a head method checks the
 * argument list, a step method turns the string into a character list and matches it into
 * PairFrame bindings, and a flatmap through call binds the whole string under one more symbol.
 * apply uses the first frame, or flatmaps over every frame when the caller's exp is CallXOperator.
 * Continuations are GenericInternalFunction or GenericPromise objects that carry a label and a
 * state array, and call dispatches each one back to its method. When nothing matches, apply
 * returns the empty stream, returns a symbol exp unchanged, or throws.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq.MigrationSymbols;

namespace Zenletia.VBUpgrade.Evaluation5
{
   [Serializable]
   public class PatternClosure : ClosureAtom
   {
      /// <summary>
      /// Selects which pattern and body apply runs: 3 is the CharV/CharB/CharDot prefix, 2 is the
      /// three-character split with parent-type lookup, 1 is the split at a CharDot, and 0 accepts
      /// any string. Values outside 0 to 3 match nothing, leave frames and result null, and make
      /// apply return null.
      /// </summary>
      public int closureid = 0;

      /// <summary>
      /// Only cid is kept. env goes to the ClosureAtom base and becomes the env field that apply
      /// and call adjoin frames to, and globals is not stored.
      /// </summary>
      public PatternClosure (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
         closureid = cid;
      }

      /// <summary>
      /// Entry for closureid 3. The argument list must hold exactly one element, so nil or two or
      /// more arguments give the empty stream and apply takes its no-match path. Matching starts
      /// from the empty PairFrame.
      /// </summary>
      public Flowable MatchPattern (Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         PairFrame cframe = PairFrame.nil;

         if ((exp != Compound.nil && exp.cdr == Compound.nil))
         {
            return MatchAndContinue(((Sexp)(exp.car)), cframe, env, globals);
         }

         return KStream.theEmptyStream;
      }

      /// <summary>
      /// Runs the string match, then flatmaps every resulting frame through label 10 so that each
      /// frame also binds TypeName to the whole string atom. exp travels in the continuation's
      /// state as state[0], followed by env and globals.
      /// </summary>
      public Flowable MatchAndContinue
        (Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         Flowable result = (Flowable)(null);

         
			result = (Flowable)(MatchStringAtom(exp, cframe, env, globals));return result.flatmap(new GenericInternalFunction(this, 10, exp, env, globals));
      }

      /// <summary>
      /// Reached from call label 10, with arg as the frame. The extended frame is returned directly
      /// as the Flowable result.
      /// </summary>
      public Flowable BindSexp
        (Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         cframe = cframe.addBinding(new Binding(MigrationSymbols.TypeName, (Flowable)(exp)));
         
			return cframe;
      }

      /// <summary>
      /// Non-string elements, such as symbols or lists, fail with the empty stream. A StringAtom is
      /// turned into a Compound of its characters for the character-level matchers.
      /// </summary>
      public Flowable MatchStringAtom
(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         if (exp is StringAtom)
         {
            return MatchPrefixKeywords
         (((StringAtom)

				exp)
         .toCharList(), cframe, env, globals);
         }

         return KStream.theEmptyStream;
      }

      /// <summary>
      /// Requires CharV, CharB and CharDot as the first three characters, checked one at a time. A
      /// list that ends early or differs at any of these positions gives the empty stream. For
      /// example, with [CharV, CharB, CharDot, x, y] all three tests pass and matching continues
      /// with [x, y].
      /// </summary>
      public Flowable MatchPrefixKeywords
        (Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {bool cond;
				cond = exp == Compound.nil || !exp.car.equalp(SExpressionAtoms.CharV);if (!cond)
{exp = exp.cdr;
			}
			else
			{return KStream.theEmptyStream;}cond = exp == Compound.nil || !exp.car.equalp(SExpressionAtoms.CharB);if (!cond)
{exp = exp.cdr;
			}
			else
			{return KStream.theEmptyStream;}cond = exp == Compound.nil || !exp.car.equalp(SExpressionAtoms.CharDot);if (!cond)
{exp = exp.cdr;
			}
			else
			{return KStream.theEmptyStream;}return BindSegmentRest(exp, exp, cframe, env, globals);
      }

      /// <summary>
      /// Binds Rest to a SegmentAtom running from the current position to the end (end nil). In the
      /// example above Rest covers [x, y], and it is empty when the string is only the three prefix
      /// characters.
      /// </summary>
      public Flowable BindSegmentRest
        (Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         return cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, (Flowable)(new SegmentAtom(exp, Compound.nil))));
      }

      /// <summary>
      /// Body for closureid 3. It looks up TypeName, which label 10 bound to the whole string, in
      /// the environment made by adjoining a match frame to the closure environment.
      /// </summary>
      public Flowable ReturnVariable
		(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         return (Flowable)(env.lookupVariable(MigrationSymbols.TypeName));
      }

      /// <summary>
      /// Entry for closureid 2. It makes the same one-argument check as MatchPattern and starts
      /// from the empty PairFrame.
      /// </summary>
      public Flowable MatchSequenceHead(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         PairFrame cframe = PairFrame.nil;

         if ((exp != Compound.nil && exp.cdr == Compound.nil))
         {
            return MatchSequenceStep
                   (((Sexp)(exp.car)), cframe, env, globals);
         }

         return KStream.theEmptyStream;
      }

      /// <summary>
      /// Same shape as MatchAndContinue, but label 8 binds TypeName after the three-character
      /// split.
      /// </summary>
      public Flowable MatchSequenceStep
        (Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         Flowable result = (Flowable)(null);

         
			result = (Flowable)(MatchSequenceString(exp, cframe, env, globals));return result.flatmap(new GenericInternalFunction(this, 8, exp, env, globals));
      }

      public Flowable BindSexpSingle
        (Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         cframe = cframe.addBinding(new Binding(MigrationSymbols.TypeName, (Flowable)(exp)));
         
			return cframe;
      }

      /// <summary>
      /// Gives the empty stream for non-string input and passes a string's character list to
      /// MatchThreeElements.
      /// </summary>
      public Flowable MatchSequenceString
(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         if (exp is StringAtom)
         {
            return MatchThreeElements
         (((StringAtom)

				exp)
         .toCharList(), cframe, env, globals);
         }

         return KStream.theEmptyStream;
      }

      /// <summary>
      /// Binds A, B and Punto to the first, second and third characters, whatever they are. Any
      /// string of at least three characters matches, and shorter ones give the empty stream. For
      /// "abcd", A=a, B=b, Punto=c, and the remainder [d] goes on to BindRemainingSegment.
      /// </summary>
      public Flowable MatchThreeElements
        (Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {bool cond;
				cond = exp == Compound.nil;if (!cond)
{cframe = cframe.addBinding(new Binding(MigrationSymbols.A, (Flowable)(exp.car)));exp = exp.cdr;}
			else
			{return KStream.theEmptyStream;}cond = exp == Compound.nil;if (!cond)
{cframe = cframe.addBinding(new Binding(MigrationSymbols.B, (Flowable)(exp.car)));exp = exp.cdr;}
			else
			{return KStream.theEmptyStream;}cond = exp == Compound.nil;if (!cond)
{cframe = cframe.addBinding(new Binding(MigrationSymbols.Punto, (Flowable)(exp.car)));exp = exp.cdr;}
			else
			{return KStream.theEmptyStream;}return BindRemainingSegment(exp, exp, cframe, env, globals);
      }

      /// <summary>
      /// Binds Rest to the characters after the third, from the current list to its end. With
      /// exactly three characters, Rest is an empty segment.
      /// </summary>
      public Flowable BindRemainingSegment
        (Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         return cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, (Flowable)(new SegmentAtom(exp, Compound.nil))));
      }

      /// <summary>
      /// Body for closureid 2. It applies IsCompleteNameFromActivex to the one-element list
      /// (TypeName) and looks only at the head of the result. If that head is exactly
      /// Globals.FALSE, parent-type resolution runs; any other head returns TypeName unchanged.
      /// </summary>
      public Flowable ConditionalLookup
		(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         if (env.lookupVariable(MigrationSymbols.IsCompleteNameFromActivex).apply(env.lookupVariable(MigrationSymbols.TypeName).crossCons(Compound.nil), (Flowable)(null), globals).getHead() == Globals.FALSE)
         {
            return DefineAndSolve
				(env, globals);

            }

         return (Flowable)(env.lookupVariable(MigrationSymbols.TypeName));
      }

      /// <summary>
      /// Defines ParentType as GetAncestorAllSources applied to (TypeName) and calls
      /// forceAllSolutions on the result of the define before ParentType is used. The test takes
      /// IsNull of ParentType and passes it through label 7, which works like an or with a second
      /// test. The branch is taken only when ParentType is not null and IsEqual of its CompleteName
      /// and TypeName gives Globals.FALSE. In that case the result is ExtractVbType applied to
      /// ParentType's GetCompleteName, taken through MUtils.the_sexecuting on SymbolTable;
      /// otherwise TypeName is returned.
      /// </summary>
      public Flowable DefineAndSolve
		(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         
         ((Sexp)(env.defineVariable(MigrationSymbols.ParentType, env.lookupVariable(MigrationSymbols.GetAncestorAllSources).apply(env.lookupVariable(MigrationSymbols.TypeName).crossCons(Compound.nil), (Flowable)(null), globals)))).forceAllSolutions();
         if (env.lookupVariable(MigrationSymbols.IsNull).apply(env.lookupVariable(MigrationSymbols.ParentType).crossCons(Compound.nil), (Flowable)(null), globals).flatmap(new GenericInternalFunction(this, 7, env, globals)).getHead() == Globals.FALSE)
         {
            return env.lookupVariable(MigrationSymbols.ExtractVbType).apply(MUtils.the_sexecuting(MigrationSymbols.GetCompleteName, env.lookupVariable(MigrationSymbols.SymbolTable)).apply(env.lookupVariable(MigrationSymbols.ParentType).crossCons(Compound.nil), (Flowable)(null), globals).crossCons(Compound.nil), (Flowable)(null), globals);
            }

         return (Flowable)(env.lookupVariable(MigrationSymbols.TypeName));
      }

      /// <summary>
      /// Label 7 continuation for the IsNull result. A symbolic arg cannot be tested, so it throws
      /// UnknownErrorException. A FALSE arg means ParentType is not null, so IsEqual of
      /// ParentType's CompleteName and TypeName is evaluated and reduced through label 6. Any other
      /// constant is returned as the true result, which makes DefineAndSolve return TypeName.
      /// </summary>
      public Flowable EvaluateCondition
        (Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {if (arg.symbolicP())
         {
            throw new UnknownErrorException("Condition not reducible to constant");
            }

         if (arg == Globals.FALSE)
         {
            return env.lookupVariable(MigrationSymbols.IsEqual).apply(MUtils.the_sexecuting(MigrationSymbols.CompleteName, env.lookupVariable(MigrationSymbols.ParentType)).crossCons(env.lookupVariable(MigrationSymbols.TypeName).crossCons(Compound.nil)), (Flowable)(null), globals).flatmap(new GenericInternalFunction(this, 6, env, globals));
            }

         return (Flowable)(arg);
      }

      /// <summary>
      /// Label 6 continuation. It makes the same symbolic check, then returns FALSE and every other
      /// constant unchanged, so the IsEqual result alone decides the condition.
      /// </summary>
      public Flowable ReduceConditionFalse
        (Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {if (arg.symbolicP())
         {
            throw new UnknownErrorException("Condition not reducible to constant");
            }

         if (arg == Globals.FALSE)
         {
            return Globals.FALSE;
            }

         return (Flowable)(arg);
      }

      /// <summary>
      /// Entry for closureid 1, with the same one-argument check as MatchPattern.
      /// </summary>
      public Flowable MatchListHead
(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         PairFrame cframe = PairFrame.nil;

         if ((exp != Compound.nil && exp.cdr == Compound.nil))
         {
            return MatchListStep
                   (((Sexp)(exp.car)), cframe, env, globals);
         }

         return KStream.theEmptyStream;
      }

      /// <summary>
      /// Runs the dotted-split match and flatmaps each frame through label 4, which binds TheType2
      /// to the whole string.
      /// </summary>
      public Flowable MatchListStep
        (Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         Flowable result = (Flowable)(null);

         
			result = (Flowable)(MatchStringList(exp, cframe, env, globals));return result.flatmap(new GenericInternalFunction(this, 4, exp, env, globals));
      }

      public Flowable BindSexpFrame
        (Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         cframe = cframe.addBinding(new Binding(MigrationSymbols.TheType2, (Flowable)(exp)));
         
			return cframe;
      }

      /// <summary>
      /// Non-strings fail with the empty stream, and strings go on as character lists.
      /// </summary>
      public Flowable MatchStringList
        (Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         if (exp is StringAtom)
         {
            return MatchCompound
            (


            ((StringAtom)(


            exp)).toCharList(), cframe, env, globals);
         }

         return KStream.theEmptyStream;
      }

      /// <summary>
      /// Starts segment matching with both the segment start and the current position at the head
      /// of the character list.
      /// </summary>
      public Flowable MatchCompound
(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         return MatchSegments(exp, exp, cframe, env, globals);
      }

      /// <summary>
      /// Finds a CharDot that splits the characters into LibraryName (before it) and TypeName
      /// (after it). skey starts empty and is bound in the frame. Each pass tries MatchTail at exp;
      /// on a miss it moves one character on and extends skey to cover that character. The first
      /// success is interleaved with a GenericPromise (label 3) that restarts just past that dot,
      /// so later dots give further splits. For "a.b.c" the results are LibraryName "a" with
      /// TypeName "b.c", then LibraryName "a.b" with TypeName "c".
      /// </summary>
      public Flowable MatchSegments
        (Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         // Holds the frame from before LibraryName is bound. The label 3 promise restarts from it,
         // so the retry binds a fresh SegmentAtom instead of the skey object already inside the
         // returned frame.
         Zenletia.Kablok.Runtime.evaluator.environments.Frame env_cframe1 = cframe;
         Flowable res = (Flowable)(null);
         SegmentAtom skey = new SegmentAtom(iseg, exp);

         cframe = cframe.addBinding(new Binding(MigrationSymbols.LibraryName, (Flowable)(skey)));
         while (exp != Compound.nil)
         {
            if ((res = MatchTail(exp, cframe, env, globals)) != (KStream.theEmptyStream))
            {
               return res.interleave(new GenericPromise(this, 3, exp, iseg, env_cframe1, env, globals));
               }

            exp = exp.cdr;
            // skey is the same object that is bound in cframe, so moving its end widens the
            // LibraryName binding without rebinding it.
            skey.setEnd(exp);
         }

			// Reached with exp at nil, where MatchTail fails, so a string with no CharDot, or no
			// further one, gives the empty stream.
			return MatchTail(exp, cframe, env, globals);
      }

      /// <summary>
      /// Succeeds only at a CharDot. It skips the dot and matches the rest as TypeName; any other
      /// character, or the end of the list, gives the empty stream.
      /// </summary>
      public Flowable MatchTail
      (Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {if (!(exp == Compound.nil || !exp.car.equalp(SExpressionAtoms.CharDot)))
{exp = exp.cdr;
			}
			else
			{return KStream.theEmptyStream;}return MatchTailLoop(exp, exp, cframe, env, globals);
      }

      /// <summary>
      /// Binds TypeName to rest, a segment from iseg that grows as each character is accepted, and
      /// walks to the end checking every character with MatchSingle. A rejected character ends the
      /// match with the empty stream through ReturnIfEmpty, because exp is not nil there. r carries
      /// the frame from the latest MatchSingle, but the final result is cframe, which holds
      /// TypeName.
      /// </summary>
      public Flowable MatchTailLoop
        (Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         Flowable result = (Flowable)(null);
         Zenletia.Kablok.Runtime.evaluator.environments.Frame r = cframe;
         SegmentAtom rest = new SegmentAtom(iseg, exp);

         cframe = cframe.addBinding(new Binding(MigrationSymbols.TypeName, (Flowable)(rest)));
         while (exp != Compound.nil)
         {
            if ((result = MatchSingle(exp.car, r, env, globals)) == (KStream.theEmptyStream))
            {
               return ReturnIfEmpty(
			exp, cframe, env, globals);
            }

            exp = exp.cdr;
            if (!result.isSingletonStream())
            {
               // If MatchSingle gives more than one frame, the remaining characters are matched
               // once per frame through label 2, with that frame as cframe.
               return result.flatmap(new GenericInternalFunction(this, 2, exp, iseg, env, globals));
            }

            // Takes the single frame and extends rest to cover the character just accepted.
            r = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead()));
            rest.setEnd(exp);
         }

			return ReturnIfEmpty(
			exp, cframe, env, globals);
      }

      /// <summary>
      /// Inverts MatchSymbolKeyword: a CharParenOpen character is rejected with the empty stream,
      /// and any other character keeps cframe. So the part after the chosen dot must contain no
      /// CharParenOpen, though it may contain more dots.
      /// </summary>
      public Flowable MatchSingle
        (Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {if (MatchSymbolKeyword(
			exp, cframe, env, globals) != (KStream.theEmptyStream))
         {
            return KStream.theEmptyStream;
            }

         return (Flowable)(cframe);
      }

      /// <summary>
      /// Accepts only after the whole list has been consumed, returning cframe with its bindings;
      /// otherwise it gives the empty stream.
      /// </summary>
      public Flowable ReturnIfEmpty
        (Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         if (exp == Compound.nil)
         {
            return cframe;
            }

			return KStream.theEmptyStream;
      }

      /// <summary>
      /// Matches only CharParenOpen, returning cframe unchanged; every other character gives the
      /// empty stream.
      /// </summary>
      public Flowable MatchSymbolKeyword
        (Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         if (!exp.equalp(SExpressionAtoms.CharParenOpen))
         {
            return KStream.theEmptyStream;
            }

         return (Flowable)(cframe);
      }

      /// <summary>
      /// Body for closureid 1. It applies StringType to the list produced by crossAppend of
      /// TypeName and nil, where the other bodies use crossCons to build a one-element list.
      /// </summary>
      public Flowable ApplyAppend
		(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         return (Flowable)(env.lookupVariable(MigrationSymbols.StringType).apply(env.lookupVariable(MigrationSymbols.TypeName).crossAppend(Compound.nil), (Flowable)(null), globals));
      }

      /// <summary>
      /// Entry for closureid 0, with the same one-argument check as MatchPattern.
      /// </summary>
      public Flowable MatchHeadList
(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         PairFrame cframe = PairFrame.nil;

         if ((exp != Compound.nil && exp.cdr == Compound.nil))
         {
            return MatchHeadStep
                   (((Sexp)(exp.car)), cframe, env, globals);
         }

         return KStream.theEmptyStream;
      }

      /// <summary>
      /// Flatmaps through label 0, which binds TypeName to the whole string.
      /// </summary>
      public Flowable MatchHeadStep
        (Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         Flowable result = (Flowable)(null);

         
			result = (Flowable)(MatchStringAtomHead(exp, cframe, env, globals));return result.flatmap(new GenericInternalFunction(this, 0, exp, env, globals));
      }

      public Flowable BindSexpToFrame
        (Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         cframe = cframe.addBinding(new Binding(MigrationSymbols.TypeName, (Flowable)(exp)));
         
			return cframe;
      }

      public Flowable MatchStringAtomHead
(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         if (exp is StringAtom)
         {
            return MatchCompoundHead
         (((StringAtom)

				exp)
         .toCharList(), cframe, env, globals);
         }

         return KStream.theEmptyStream;
      }

      /// <summary>
      /// Accepts every character list, including the empty one from "", by binding Rest to all of
      /// it.
      /// </summary>
      public Flowable MatchCompoundHead
(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         return BindSegmentAtom(exp, exp, cframe, env, globals);
      }

      public Flowable BindSegmentAtom
        (Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         return cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, (Flowable)(new SegmentAtom(exp, Compound.nil))));
      }

      /// <summary>
      /// Body for closureid 0. It returns TypeName, the whole string, so a call with a single
      /// string returns that argument.
      /// </summary>
      public Flowable ReturnSubject
		(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         return (Flowable)(env.lookupVariable(MigrationSymbols.TypeName));
      }

      /// <summary>
      /// Resumes a suspended step. label picks the method; state holds the values captured when the
      /// continuation was made, in the order they followed the label; arg is the value being
      /// flatmapped. Labels 11, 9, 5 and 1 are the bodies for closureid 3, 2, 1 and 0: each adjoins
      /// arg's head frame to the closure's env and passes that environment through
      /// InternalFunction.addjoinresult. Labels 10, 8, 4 and 0 bind the whole string, 7 and 6
      /// reduce the parent-type condition, and 3 and 2 resume segment matching. An unknown label
      /// returns null.
      /// </summary>
      public override Flowable call(int label, object[] state, Sexp arg) {
         Flowable result = (Flowable)(null);

         switch (label) {
            case 11:InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
            result = (Flowable)(ReturnVariable
				(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));break;
				
case 10:result = (Flowable)(BindSexp
				(((Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])));break;
				
case 9:InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
            result = (Flowable)(ConditionalLookup
				(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));break;
				
case 8:result = (Flowable)(BindSexpSingle
				(((Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])));break;
				
case 7:result = (Flowable)(EvaluateCondition
				(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[1])));break;
				
case 6:result = (Flowable)(ReduceConditionFalse
				(((Sexp)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[1])));break;
				
case 5:InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
            result = (Flowable)(ApplyAppend
(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));break;
				
case 4:result = (Flowable)(BindSexpFrame
				(((Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])));break;
				
// state[0] is the position of the dot that just matched, so taking its cdr restarts the search one
// character on. state[2] is the frame from before LibraryName was bound.
case 3:result = (Flowable)(MatchSegments
(((Compound)state[0]).cdr, ((Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4])));break;
				
case 2:result = (Flowable)(MatchTailLoop
				(((Compound)(state[0])), ((Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])));break;
				
case 1:InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
            result = (Flowable)(ReturnSubject
(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));break;
				
case 0:result = (Flowable)(BindSexpToFrame
				(((Sexp)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2])));break;

         }
         
			return result;
      }

      /// <summary>
      /// Runs this closure's pattern over args. exp is both a mode flag and the fallback value.
      /// CallXOperator asks for every solution as a stream, so each frame is flatmapped through its
      /// body label; any other exp runs the body once, on the head frame only.
      /// </summary>
      public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         Flowable result = (Flowable)(null);
         Flowable frames = (Flowable)(null);

         switch (closureid) {
            case 3:
               frames = MatchPattern(args, env, globals);
               if (frames != KStream.theEmptyStream)
               {
                  if (exp != MigrationSymbols.CallXOperator)
                  {
                     result = ReturnVariable(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frames.getHead()))), globals);
                  }
                  else
                  {
                     result = frames.flatmap(new GenericInternalFunction(this, 11, globals));
                  }
               }
               break;

            case 2:
               frames = MatchSequenceHead(args, env, globals);
               if (frames != KStream.theEmptyStream)
               {
                  if (exp != MigrationSymbols.CallXOperator)
                  {
                     result = ConditionalLookup(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frames.getHead()))), globals);
                  }
                  else
                  {
                     result = frames.flatmap(new GenericInternalFunction(this, 9, globals));
                  }
               }
               break;

            case 1:
               frames = MatchListHead(args, env, globals);
               if (frames != KStream.theEmptyStream)
               {
                  if (exp != MigrationSymbols.CallXOperator)
                  {
                     result = ApplyAppend(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frames.getHead()))), globals);
                  }
                  else
                  {
                     result = frames.flatmap(new GenericInternalFunction(this, 5, globals));
                  }
               }
               break;

            case 0:
               frames = MatchHeadList(args, env, globals);
               if (frames != KStream.theEmptyStream)
               {
                  if (exp != MigrationSymbols.CallXOperator)
                  {
                     result = ReturnSubject(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frames.getHead()))), globals);
                  }
                  else
                  {
                     result = frames.flatmap(new GenericInternalFunction(this, 1, globals));
                  }
               }
               break;
         }

         // No-match handling: under CallXOperator the result is the empty stream, a SymbolAtom exp
         // is returned as the value, and any other exp raises OutOfTheLanguageException carrying
         // exp.
         if (frames == KStream.theEmptyStream)
         {
            if (exp == MigrationSymbols.CallXOperator)
            {
               result = KStream.theEmptyStream;
            }
            else if (exp is SymbolAtom)
            {
               result = exp;
            }
            else
            {
               throw new OutOfTheLanguageException(exp);
            }
         }

         return result;
      }

      /// <summary>
      /// Copies the closure onto another environment with the same closureid. Passing null for
      /// globals has no effect because the constructor does not keep it.
      /// </summary>
      public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
         return new PatternClosure(this.closureid, env, null);
      }
   }
}
