/*
 * Pattern matchers that test argument-list and keyword forms and yield streams of binding frames:
 * a match returns the frame itself, sometimes with new bindings, and a failed match returns
 * KStream.theEmptyStream. Each Match* method strips a functor with
 * WfeHelper.wfeFunctorCheckExpression and passes the remaining argument list to a Bind* or
 * Check*Tail method. That method checks the list's shape and either binds its elements to
 * SymbolCatalog symbols or compares them with CachedLists constants. Alternatives are combined by
 * interleaving an eagerly computed stream with a GenericPromise, and list traversal continues
 * through flatmap over GenericInternalFunction objects that carry the rest of the list, env and
 * globals.
 */
using Zenletia.VBUpgrade.SpecialForms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.SpecialForms
{
    public partial class AmbClosureAtom : ClosureAtom
    {
        /// <summary>
        /// Matches a form headed by SymbolCatalog.AmpParamList. A null from
        /// wfeFunctorCheckExpression means the form lacks that functor and the match fails with the
        /// empty stream; otherwise the result is cast to Compound and its argument list after the
        /// functor goes to BindFormatParams3.
        /// </summary>
        public Flowable MatchFormatParams3(Sexp exp , Frame cframe , Environment env , Globals globals )
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp , SymbolCatalog.AmpParamList);
            if(exp != null)
            {
                return BindFormatParams3(((Compound)(exp)).cdr , cframe , env , globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only for exactly three arguments, binding them in order to E, NumDigits and
        /// LeadingDigit. For example (a b c) yields a frame with E bound to a, NumDigits to b and
        /// LeadingDigit to c, while lists of two or four elements give the empty stream. The length
        /// check runs first so the three car reads never step past the list.
        /// </summary>
        public Flowable BindFormatParams3(Compound exp , Frame cframe , Environment env , Globals globals )
        {
            if(exp.Length() == 3L)
            {
                // Each addBinding result is reassigned to cframe, so the next binding is added to
                // the frame returned by the previous one.
                cframe = cframe.addBinding(new Binding(SymbolCatalog.E, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.NumDigits, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.LeadingDigit, (Flowable)exp.car));
                exp = exp.cdr;
                // The extended frame itself is the successful result; by now exp has been advanced
                // to the end of the list.
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same functor test as MatchFormatParams3, handing the argument list to the four-argument
        /// binder.
        /// </summary>
        public Flowable MatchFormatParams4(Sexp exp , Frame cframe , Environment env , Globals globals )
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp , SymbolCatalog.AmpParamList);
            if(exp != null)
            {
                return BindFormatParams4(((Compound)(exp)).cdr , cframe , env , globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only for exactly four arguments, binding E, NumDigits, LeadingDigit and then
        /// ParensForNegative in list order; any other length fails with the empty stream.
        /// </summary>
        public Flowable BindFormatParams4(Compound exp , Frame cframe , Environment env , Globals globals )
        {
            if(exp.Length() == 4L)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.E, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.NumDigits, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.LeadingDigit, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.ParensForNegative, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same functor test as the other format matchers, handing the argument list to the
        /// five-argument binder.
        /// </summary>
        public Flowable MatchFormatParams5(Sexp exp , Frame cframe , Environment env , Globals globals )
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp , SymbolCatalog.AmpParamList);
            if(exp != null)
            {
                return BindFormatParams5(((Compound)(exp)).cdr , cframe , env , globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only for exactly five arguments, binding E, NumDigits, LeadingDigit,
        /// ParensForNegative and GroupDigits in list order. A four-element list fails here even
        /// though BindFormatParams4 would accept it.
        /// </summary>
        public Flowable BindFormatParams5(Compound exp , Frame cframe , Environment env , Globals globals )
        {
            if(exp.Length() == 5L)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.E, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.NumDigits, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.LeadingDigit, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.ParensForNegative, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.GroupDigits, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same AmpParamList functor test, handing the argument list to BindParamsWithSecondValue.
        /// </summary>
        public Flowable MatchParamsWithSecondValue(Sexp exp , Frame cframe , Environment env , Globals globals )
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp , SymbolCatalog.AmpParamList);
            if(exp != null)
            {
                return BindParamsWithSecondValue(((Compound)(exp)).cdr , cframe , env , globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Walks a list of at least three elements. The first is bound to P, the second must be
        /// equalp to CachedLists.Value2, and the third is matched by InterleaveWithPromise, whose
        /// stream is then flatmapped. Running out of elements at any of these steps fails with the
        /// empty stream; e.g. (x Value2) binds P to x and passes the marker check, then fails
        /// because no third element remains.
        /// </summary>
        public Flowable BindParamsWithSecondValue(Compound exp , Frame cframe , Environment env , Globals globals )
        {
            bool test = exp == Compound.nil;
            if(!test)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.P, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // The short-circuit || keeps equalp from being called on the car of an empty list; a
            // second element that is not equalp to Value2 fails the match.
            test = exp == Compound.nil || exp.car.equalp(CachedLists.Value2) != true;
            if(!test)
            {
                // Skips the marker; it is only checked, never bound.
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            test = exp != Compound.nil;
            if(test)
            {
                // InterleaveWithPromise sees the frame that already holds P, and each frame it
                // yields is passed to a continuation holding the elements after the third, plus
                // env and globals.
                return InterleaveWithPromise(exp.car , cframe , env , globals).flatmap(new GenericInternalFunction(this, (int) 24, new object[] { exp.cdr , env , globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the head with MatchKeywordAlternatives and continues over the tail through a
        /// flatmap continuation that receives each frame the head produces. An empty list fails at
        /// once instead of succeeding with cframe.
        /// </summary>
        public Flowable MatchArgumentSequence(Compound exp , Frame cframe , Environment env , Globals globals )
        {
            if(exp != Compound.nil)
            {
                return MatchKeywordAlternatives(exp.car , cframe , env , globals).flatmap(new GenericInternalFunction(this, (int) 23, new object[] { exp.cdr , env , globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Forwards unchanged to MatchArgumentTail.
        /// </summary>
        public Flowable MatchRemainingArguments(Compound exp , Frame cframe , Environment env , Globals globals )
        {
            return MatchArgumentTail(exp , cframe , env , globals);
        }
        /// <summary>
        /// An empty list succeeds with cframe. Otherwise the head must match MatchIdArgument, and
        /// the frames it yields are flatmapped with a continuation given the list exp, env and
        /// globals. If the head does not match, the call to MatchEndOfArguments fails, because the
        /// list is not empty.
        /// </summary>
        public Flowable MatchArgumentTail(Compound exp , Frame cframe , Environment env , Globals globals )
        {
            if(Compound.nil == exp)
            {
                return MatchEndOfArguments(exp , cframe , env , globals);
            }
            Flowable stream = MatchIdArgument(exp.car , cframe , env , globals);
            // Compares by reference with the shared empty-stream instance, so only that instance
            // counts as no match here.
            if(stream != KStream.theEmptyStream)
            {
                // The interleaved MatchEndOfArguments alternative succeeds only on an empty list.
                return stream.flatmap(new GenericInternalFunction(this, (int) 22, new object[] { exp , env , globals })).interleave((Forzable)MatchEndOfArguments(exp , cframe , env , globals));
            }
            else
            {
                return MatchEndOfArguments(exp , cframe , env , globals);
            }
        }
        /// <summary>
        /// Forwards unchanged to MatchIdAlternatives.
        /// </summary>
        public Flowable MatchIdArgument(Sexp exp , Frame cframe , Environment env , Globals globals )
        {
            return MatchIdAlternatives(exp , cframe , env , globals);
        }
        /// <summary>
        /// Succeeds with cframe unchanged only when no arguments remain; any leftover element makes
        /// it fail.
        /// </summary>
        public Flowable MatchEndOfArguments(Compound exp , Frame cframe , Environment env , Globals globals )
        {
            if(exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Computes MatchIdTrue now and interleaves its results with a GenericPromise holding a
        /// deferred alternative. cframe2 keeps the frame as passed in, so the deferred alternative
        /// starts from the same frame.
        /// </summary>
        public Flowable MatchIdAlternatives(Sexp exp , Frame cframe , Environment env , Globals globals )
        {
            Frame cframe2 = cframe;
            Flowable stream2 =  null ;
            stream2 = MatchIdTrue(exp , cframe , env , globals);
            return stream2.interleave(new GenericPromise(this, (int) 21, new object[] { exp , cframe2 , env , globals }));
        }
        /// <summary>
        /// Each Try* method forwards unchanged to the Match* method of the same alternative.
        /// </summary>
        public Flowable TryNegValue2(Sexp exp , Frame cframe , Environment env , Globals globals )
        {
            return MatchNegValue2(exp , cframe , env , globals);
        }
        public Flowable TryNegValue1(Sexp exp , Frame cframe , Environment env , Globals globals )
        {
            return MatchNegValue1(exp , cframe , env , globals);
        }
        public Flowable TryIdUseDefault(Sexp exp , Frame cframe , Environment env , Globals globals )
        {
            return MatchIdUseDefault(exp , cframe , env , globals);
        }
        /// <summary>
        /// Matches an AmpNeg form whose single argument is equalp to CachedLists.Value2; no
        /// bindings are added and cframe is returned as passed.
        /// </summary>
        public Flowable MatchNegValue2(Sexp exp , Frame cframe , Environment env , Globals globals )
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp , SymbolCatalog.AmpNeg);
            if(exp != null)
            {
                return CheckNegValue2Tail(((Compound)(exp)).cdr , cframe , env , globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable CheckNegValue2Tail(Compound exp , Frame cframe , Environment env , Globals globals )
        {
            // Requires exactly one argument, so exp must be non-nil and exp.cdr nil. The
            // conditions run left to right, so car is never read on an empty list; e.g. (Value2)
            // succeeds, while () and (Value2 x) fail.
            if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(CachedLists.Value2) == true)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Like MatchNegValue2, but the single AmpNeg argument must be equalp to
        /// CachedLists.Value1.
        /// </summary>
        public Flowable MatchNegValue1(Sexp exp , Frame cframe , Environment env , Globals globals )
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp , SymbolCatalog.AmpNeg);
            if(exp != null)
            {
                return CheckNegValue1Tail(((Compound)(exp)).cdr , cframe , env , globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same one-argument shape check as CheckNegValue2Tail, comparing with Value1 instead.
        /// </summary>
        public Flowable CheckNegValue1Tail(Compound exp , Frame cframe , Environment env , Globals globals )
        {
            if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(CachedLists.Value1) == true)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches an AmpId form whose only argument is equalp to CachedLists.VbUseDefault, leaving
        /// the frame unchanged.
        /// </summary>
        public Flowable MatchIdUseDefault(Sexp exp , Frame cframe , Environment env , Globals globals )
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp , SymbolCatalog.AmpId);
            if(exp != null)
            {
                return CheckIdUseDefaultTail(((Compound)(exp)).cdr , cframe , env , globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Fails on an empty list, on more than one argument, or when the argument is not equalp to
        /// VbUseDefault.
        /// </summary>
        public Flowable CheckIdUseDefaultTail(Compound exp , Frame cframe , Environment env , Globals globals )
        {
            if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(CachedLists.VbUseDefault) == true)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches an AmpId form whose only argument is equalp to CachedLists.VbTrue.
        /// MatchIdAlternatives uses it as its eagerly evaluated alternative.
        /// </summary>
        public Flowable MatchIdTrue(Sexp exp , Frame cframe , Environment env , Globals globals )
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp , SymbolCatalog.AmpId);
            if(exp != null)
            {
                return CheckIdTrueTail(((Compound)(exp)).cdr , cframe , env , globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Fails on an empty list, on more than one argument, or when the argument is not equalp to
        /// VbTrue.
        /// </summary>
        public Flowable CheckIdTrueTail(Compound exp , Frame cframe , Environment env , Globals globals )
        {
            if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(CachedLists.VbTrue) == true)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Computes DispatchKeywordForm now and interleaves its results with a deferred alternative
        /// in a GenericPromise, which is given the frame as passed in.
        /// </summary>
        public Flowable MatchKeywordAlternatives(Sexp exp , Frame cframe , Environment env , Globals globals )
        {
            Frame cframe2 = cframe;
            Flowable stream2 =  null ;
            stream2 = DispatchKeywordForm(exp , cframe , env , globals);
            return stream2.interleave(new GenericPromise(this, (int) 18, new object[] { exp , cframe2 , env , globals }));
        }
        /// <summary>
        /// Each TryKeyword* method forwards unchanged to the matching MatchKeyword* method.
        /// </summary>
        public Flowable TryKeywordNegValue2(Sexp exp , Frame cframe , Environment env , Globals globals )
        {
            return MatchKeywordNegValue2(exp , cframe , env , globals);
        }
        public Flowable TryKeywordNegValue1(Sexp exp , Frame cframe , Environment env , Globals globals )
        {
            return MatchKeywordNegValue1(exp , cframe , env , globals);
        }
        public Flowable TryKeywordId(Sexp exp , Frame cframe , Environment env , Globals globals )
        {
            return MatchKeywordId(exp , cframe , env , globals);
        }
        /// <summary>
        /// Same test as MatchNegValue2 (AmpNeg with the single argument Value2), returning cframe
        /// unchanged on success.
        /// </summary>
        public Flowable MatchKeywordNegValue2(Sexp exp , Frame cframe , Environment env , Globals globals )
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp , SymbolCatalog.AmpNeg);
            if(exp != null)
            {
                return CheckKeywordNegValue2Tail(((Compound)(exp)).cdr , cframe , env , globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only for a one-element list whose element is equalp to Value2.
        /// </summary>
        public Flowable CheckKeywordNegValue2Tail(Compound exp , Frame cframe , Environment env , Globals globals )
        {
            if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(CachedLists.Value2) == true)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same test as MatchNegValue1 (AmpNeg with the single argument Value1), returning cframe
        /// unchanged on success.
        /// </summary>
        public Flowable MatchKeywordNegValue1(Sexp exp , Frame cframe , Environment env , Globals globals )
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp , SymbolCatalog.AmpNeg);
            if(exp != null)
            {
                return CheckKeywordNegValue1Tail(((Compound)(exp)).cdr , cframe , env , globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only for a one-element list whose element is equalp to Value1.
        /// </summary>
        public Flowable CheckKeywordNegValue1Tail(Compound exp , Frame cframe , Environment env , Globals globals )
        {
            if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(CachedLists.Value1) == true)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Strips an AmpId functor and hands its arguments to CheckLoneKeywordTail; a form with any
        /// other functor fails with the empty stream.
        /// </summary>
        public Flowable MatchKeywordId(Sexp exp , Frame cframe , Environment env , Globals globals )
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp , SymbolCatalog.AmpId);
            if(exp != null)
            {
                return CheckLoneKeywordTail(((Compound)(exp)).cdr , cframe , env , globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }
}
