/*
 * Pattern matchers over parsed s-expressions. Each method takes an expression and a frame of
 * bindings and returns either a frame (a match, possibly with new bindings), a stream of frames,
 * or the shared empty stream for no match. Functor matchers check the head symbol with
 * wfeFunctorCheckExpression and pass the argument list (the cdr) to a paired Args method, which
 * checks the count and contents. Segment matchers bind a symbol to a SegmentAtom over a run of
 * list cells and move its end forward in place as elements are consumed. Where several frames may
 * result, matching continues through promises or flatmap callbacks on this closure, each tagged
 * with a number and carrying the state it needs.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Closures26
{
    public partial class MatchClosure2 : ClosureAtom
    {

        /// <summary>
        /// Matches only a list of exactly one element and binds MenuItemOldCompleteNameSymbol to
        /// that element; nil and longer lists fail.
        /// </summary>
        public Flowable MatchMenuItemOldCompleteName(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The negated test passes only when exp is non-nil and its cdr is nil, which means
            // exactly one element.
            if (!((((Sexp)exp)) == Compound.nil || (((Sexp)exp.cdr)) != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.MenuItemOldCompleteNameSymbol, ((Flowable)exp.car)));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchMenuStripConstructor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result means the head is not ConstructorSymbol; otherwise the returned
            // expression is used as a compound whose cdr holds the arguments.
            if (((Sexp)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.ConstructorSymbol))) != null)
            {
                return MatchMenuStripTypeNameArgs((((Compound)exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchMenuStripTypeNameArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only for a single argument that is equalp to MenuStripTypeName; the frame
            // comes back unchanged because nothing is bound.
            if (!((((Sexp)exp)) == Compound.nil || (((Sexp)exp.cdr)) != Compound.nil || !exp.car.equalp(((Sexp)VbUpgradeNameAtoms.MenuStripTypeName))))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchAttributeList32(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((Sexp)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AttributeListSymbol))) != null)
            {
                return MatchAttributeListArgs3((((Compound)exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchAttributeListArgs3(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // If X was bound by an earlier part of the pattern, these arguments must repeat that
            // segment exactly; otherwise a new segment is started here.
            if ((((Sexp)cframe.getValue(WellKnownSymbols.XSymbol))) != null)
            {
                return MatchBoundXSegment32(exp, cframe, env, globals);
            }
            else
            {
                return MatchNewXSegment3(exp, exp, cframe, env, globals);
            }
        }

        /// <summary>
        /// Binds X to a segment that starts at iseg and ends at exp (empty at first), then extends
        /// its end one cell at a time while trying to finish the match after it.
        /// </summary>
        public Flowable MatchNewXSegment3(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The frame without the X binding is kept for the deferred promise, so it can bind X
            // again by itself.
            Frame cframeBase = cframe;
            Flowable result = null;
            SegmentAtom segmentAtom = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(WellKnownSymbols.XSymbol, ((Flowable)segmentAtom)));
	    while (!((((Sexp)exp)) == Compound.nil))
	    {
                // A frame returned here is interleaved with a promise holding the current
                // position, so further frames are produced lazily rather than all at once.
                if (((Sexp)(result = MatchEndAfterX3(exp, cframe, env, globals))) != (Sexp)KStream.theEmptyStream)
                {
                    return result.interleave(new GenericPromise(this, 94, new object[]{exp, iseg, cframeBase, env, globals}));
                }
	        else
	        {
		        exp = exp.cdr;
		        // setEnd changes the SegmentAtom already stored in cframe, so the bound value
		        // grows along with the loop.
		        segmentAtom.setEnd(exp);
	        }
	    }            return MatchEndAfterX3(exp, cframe, env, globals);
        }

        /// <summary>
        /// Compares the arguments element by element with the segment already bound to X and then
        /// requires that the arguments end there too.
        /// </summary>
        public Flowable MatchBoundXSegment32(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            Compound end = null;
            Compound start = null;
            // Only the first value of the X binding is read; any value that is not a SegmentAtom
            // raises error #3055.
            Sexp segmentValue = cframe.getBinding(WellKnownSymbols.XSymbol).firstValue();
	    if (segmentValue is SegmentAtom)
	    {
		    SegmentAtom binding = (SegmentAtom)((Sexp)segmentValue);
		    end = binding.getEnd();
		    start = binding.getStart();
	    }
	    else            throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
	    // The segment runs from start up to, but not including, the end cell, compared by
	    // reference. For example, start at (a b c) and end at (c) compares a and b; arguments (a
	    // b) then match, but (a b d) fails at the end check.
	    while (((Sexp)start) != ((Sexp)end))
	    {
                if ((((Sexp)exp)) != Compound.nil)
                {
                    if (!exp.car.equalp(start.car))
                    {
                        return KStream.theEmptyStream;
                    }
                }
                else
                {
                    return KStream.theEmptyStream;
                }
		 start = start.cdr;
                exp = exp.cdr;
            }
            return MatchEndAfterBoundX3(exp, cframe, env, globals);
        }

        public Flowable MatchEndAfterBoundX3(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Matches only an exhausted list, returning the frame unchanged.
            if ((((Sexp)exp)) == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchEndAfterX3(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((((Sexp)exp)) == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchWfcObject42(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((Sexp)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.WfcObjectSymbol))) != null)
            {
                return MatchWfcObjectArgs2((((Compound)exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchWfcObjectArgs2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The Attributes segment starts at the first argument, so it covers a prefix of the
            // argument list.
            return MatchAttributesSegment4(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Greedily collects leading elements that MatchAttributeItem2 accepts into the Attributes
        /// segment, then hands the remaining elements to MatchAfterAttributes.
        /// </summary>
        public Flowable MatchAttributesSegment4(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable result = null;
            Frame cframeBase = cframe;
            SegmentAtom segmentAtom = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(WellKnownSymbols.AttributesSymbol, ((Flowable)segmentAtom)));
	    while (!((((Sexp)exp)) == Compound.nil))
	    {
                // Each item is matched against cframeBase, the frame without the Attributes
                // binding, so the binding is added again on top of whatever the item bound.
                if (((Sexp)(result = MatchAttributeItem2(exp.car, cframeBase, env, globals))) != (Sexp)KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if (result.isSingletonStream())
                    {
                        // With a single resulting frame the loop goes on in place, using that
                        // frame as the new base.
                        cframeBase = (Frame)result.getHead();
                        cframe = cframeBase.addBinding(new Binding(WellKnownSymbols.AttributesSymbol, ((Flowable)segmentAtom)));
                    }
                    else
                    {
                        // With several frames, the rest of the scan continues for each of them
                        // through callback 93; exp has already moved past the matched item.
                        return result.flatmap(new GenericInternalFunction(this, 93, new object[]{exp, iseg, env, globals}));
                    }
                }
                
                else
                {
		        // The first element that fails as an attribute ends the segment; the current end
		        // is left as it is.
		        return MatchAfterAttributes(exp, cframe, env, globals);
	        }
               segmentAtom.setEnd(exp);
	    }
	    // Reached when every element matched as an attribute, so exp is nil here and
	    // MatchAfterAttributes fails.
	    return MatchAfterAttributes(exp, cframe, env, globals);	
        }

        public Flowable MatchAttributeItem2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return m112650(exp, cframe, env, globals);
        }

        public Flowable MatchAfterAttributes(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((((Sexp)exp)) != Compound.nil)
            {
                // Needs at least one element after the attributes: the first goes through z1112653
                // and z1112655, and the remaining elements go to callback 92 for each resulting
                // frame.
                return z1112655(z1112653(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 92, new object[]{exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires at least two elements: the first must not match the constructor-string pattern,
        /// the second is bound to Name, and whatever follows is bound to Rest. For example, (x y z
        /// w) gives Name = y and Rest = (z w).
        /// </summary>
        public Flowable MatchNonConstructorNameRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((((Sexp)exp)) != Compound.nil)
            {
                // The inner match is only a guard; its frames are discarded and a match here makes
                // the whole pattern fail.
                if ((((Sexp)MatchConstructorString(exp.car, cframe, env, globals))) != (Sexp)KStream.theEmptyStream)
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if ((((Sexp)exp)) != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.NameSymbol, ((Flowable)exp.car)));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindRestSegment52(exp, exp, cframe, env, globals);
        }

        public Flowable BindRestSegment52(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Rest is bound to a segment from exp to nil, covering the whole remaining tail, which
            // may be empty.
            return cframe = cframe.addBinding(new Binding(WellKnownSymbols.RestSymbol, ((Flowable)new SegmentAtom(exp, ((Compound)Compound.nil)))));
        }

        public Flowable MatchConstructorString(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((Sexp)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.ConstructorSymbol))) != null)
            {
                return MatchConstructorStringArgs((((Compound)exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchConstructorStringArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Only a single argument is accepted; nil or more than one argument fails.
            if (!((((Sexp)exp)) == Compound.nil || (((Sexp)exp.cdr)) != Compound.nil))
            {
                return MatchStringAtom(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((Sexp)exp) is StringAtom)
            {
                // The string is turned into a list of characters and matched by z1112665; anything
                // that is not a StringAtom fails.
                return z1112665(((StringAtom)((Sexp)exp)).toCharList(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }
}
