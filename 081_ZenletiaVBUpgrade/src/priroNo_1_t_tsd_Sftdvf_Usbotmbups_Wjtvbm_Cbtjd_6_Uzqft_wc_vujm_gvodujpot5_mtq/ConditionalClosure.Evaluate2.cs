/*
 * Matches a value stored in the environment against fixed-length segment shapes and, on success,
 * builds a result by applying functions held in the environment to the bound parts. DefineRule
 * stores a value under z152251 and goes to SolveRuleHead, which expects a four-element segment and
 * then runs SolveRuleTail. Evaluate2 reads the same variable but expects three elements and
 * continues with SolveRuleBody. Each matcher starts from PairFrame.nil, adds bindings one at a
 * time, and signals failure by returning KStream.theEmptyStream, which callers test by reference.
 * MatchFunctorBody, MatchNilTail and MatchSegment form a separate chain of functor checks and
 * segment binding.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
    public partial class ConditionalClosure : ClosureAtom
    {
        /// <summary>
        /// Reads the head of z152251, matches it as a three-element segment, and on success solves
        /// the body in an environment extended by the first match frame. A value that is not a
        /// SegmentAtom, or has any other length, makes it throw OutOfTheLanguageException with
        /// Keywords.m49734 instead of returning an empty stream.
        /// </summary>
        public Flowable Evaluate2(Environment env, Globals globals)
        {
            Sexp pattern = env.lookupVariable(SymbolCatalog.z152251).getHead();
            Flowable y = null;
            bool noMatch;
            // Failure is tested by reference against the shared empty-stream instance, so only
            // that instance counts as no match.
            if (((noMatch = ((y = MatchHead(pattern, PairFrame.nil, env, globals)) == KStream.theEmptyStream))) == false)
            {
                // The frame is adjoined before SolveRuleBody because that method looks up z152255,
                // z152231 and m52256, which this frame binds.
                env = env.adjoin(((Frame)(y.getHead())));
                return SolveRuleBody(env, globals);
            }
            else
            {
                throw new OutOfTheLanguageException(((Keywords.m49734)));
            }
        }
        
        /// <summary>
        /// Replaces z152231 with the result of applying m52226 to it, then calls combineFn once on
        /// a seven-element list: leading, nested, separator, firstTerm, the updated z152231, the
        /// tail join and Keywords.z152281.
        /// </summary>
        public Flowable SolveRuleBody(Environment env, Globals globals)
        {
            // The update is forced at once, so the later lookup of z152231 for current sees the
            // new value and not the matched one.
            env.setVariable(SymbolCatalog.z152231, env.lookupVariable(SymbolCatalog.m52226).apply(env.lookupVariable(SymbolCatalog.z152231).crossCons(((Flowable)(Compound.nil))), null, globals)).forceAllSolutions();
            Flowable combineFn = env.lookupVariable(SymbolCatalog.z152261);
            Flowable joinFn = env.lookupVariable(SymbolCatalog.z149927);
            Flowable prefix = env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(((Flowable)(Compound.nil))), null, globals);
            Flowable quoteFn = env.lookupVariable(SymbolCatalog.m49916);
            // The one-element argument list holding Keywords.m52296 is built on first use and kept
            // in the static Keywords.z152297, so later calls reuse that list instead of building
            // it again.
            Compound quotedArgs = Keywords.z152297;
            if (quotedArgs == null)
            {
                quotedArgs = new Compound(((Sexp)(Keywords.m52296)), ((Compound)(Compound.nil)));
                Keywords.z152297 = quotedArgs;
            }
            // leading is joinFn applied to two arguments: prefix and the quoted value.
            Flowable leading = joinFn.apply(prefix.crossCons(quoteFn.apply(quotedArgs, null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals);
            // Built inside out: z149937 is applied to (m49938 called with no arguments, m52286),
            // that result is paired with Keywords.z152139 and passed to z152299, and that result
            // alone is passed to m52298. m52286 is not one of the symbols BindTriple binds, so it
            // is read from whatever env already holds.
            Flowable nested = env.lookupVariable(SymbolCatalog.m52298).apply(env.lookupVariable(SymbolCatalog.z152299).apply(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.m49938).apply(((Compound)(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m52286).crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(((Sexp)(Keywords.z152139)).crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(((Flowable)(Compound.nil))), null, globals);
            Flowable separator = env.lookupVariable(SymbolCatalog.z152091);
            // firstTerm is z149937 applied to (z150237 called with no arguments, z152255), and
            // z152255 holds the first matched element.
            Flowable firstTerm = env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.z150237).apply(((Compound)(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z152255).crossCons(((Flowable)(Compound.nil)))), null, globals);
            Flowable current = env.lookupVariable(SymbolCatalog.z152231);
            Flowable outerJoin = env.lookupVariable(SymbolCatalog.z149937);
            Flowable tailFn = env.lookupVariable(SymbolCatalog.m49966);
            Flowable firstQuote = env.lookupVariable(SymbolCatalog.z149749);
            // firstArgs and secondArgs use the same static caches as SolveRuleTail, so both
            // methods share these list instances.
            Compound firstArgs = Keywords.z152217;
            if (firstArgs == null)
            {
                firstArgs = new Compound(((Sexp)(Keywords.z152103)), ((Compound)(Compound.nil)));
                Keywords.z152217 = firstArgs;
            }
            Flowable firstQuoted = firstQuote.apply(firstArgs, null, globals);
            Flowable secondQuote = env.lookupVariable(SymbolCatalog.z149749);
            Compound secondArgs = Keywords.z152265;
            if (secondArgs == null)
            {
                secondArgs = new Compound(((Sexp)(Keywords.m52264)), ((Compound)(Compound.nil)));
                Keywords.z152265 = secondArgs;
            }
            // The tail argument is z149937 applied to (m49966 applied to the two quoted values,
            // m52256), so the third matched element is used only here. The nested crossCons calls
            // end in Compound.nil, which closes the argument list.
            Flowable y = combineFn.apply(leading.crossCons(nested.crossCons(separator.crossCons(firstTerm.crossCons(current.crossCons(outerJoin.apply(tailFn.apply(firstQuoted.crossCons(secondQuote.apply(secondArgs, null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m52256).crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(((Sexp)(Keywords.z152281)).crossCons(((Flowable)(Compound.nil))))))))), null, globals);
            return y;
        }
        
        /// <summary>
        /// Succeeds only for a SegmentAtom whose contents BindTriple accepts, and then returns the
        /// extended frame itself. Any other expression, including a plain Compound, gives the empty
        /// stream.
        /// </summary>
        public Flowable MatchHead(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            Flowable x;
            if (expr is SegmentAtom)
            {
                x = BindTriple((((SegmentAtom)expr)).segmentValue(), cframe, env, globals);
                if (!((x == KStream.theEmptyStream)))
                {
                    cframe = ((Frame)(x));
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Binds the three elements in order to z152255, z152231 and m52256. For the segment (a b
        /// c), the frame gains z152255=a, z152231=b and m52256=c. Any other length, including an
        /// empty list, gives the empty stream.
        /// </summary>
        public Flowable BindTriple(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 3)
            {
                // The result of addBinding is assigned back to cframe, so each binding is added to
                // the frame that holds the previous ones.
                cframe = cframe.addBinding(new Binding(SymbolCatalog.z152255, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.z152231, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.m52256, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts an expression only when WfeHelper.wfeFunctorCheckExpression, given m50608,
        /// returns non-null. The cdr of that result, which is the argument list after the functor,
        /// goes to BindRest2.
        /// </summary>
        public Flowable MatchFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50608)) != null)
            {
                return BindRest2((((Compound)exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Needs at least two arguments. The first is bound to m52286, and the second must pass
        /// MatchNilTail. Through flatmap, each frame that MatchNilTail produces goes to a
        /// GenericInternalFunction with index 5, together with the remaining list, env and globals.
        /// For (x y), where y passes, m52286=x and the continuation gets an empty rest list. For
        /// (x) or (), the result is the empty stream.
        /// </summary>
        public Flowable BindRest2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool isNil;
            if (((isNil = (exp == Compound.nil))) == false)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.m52286, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((isNil = (exp == Compound.nil))) == false)
            {
                return MatchNilTail(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Never fails: it binds m51810 to a SegmentAtom that wraps the whole list, so even an
        /// empty list is bound.
        /// </summary>
        public Flowable MatchSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegment2(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindSegment2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The extended frame is both stored in cframe and returned.
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.m51810, new SegmentAtom(exp, ((Compound)(Compound.nil)))));
        }
        
        /// <summary>
        /// Matches only an m52076 functor form with no arguments. CheckNilTail passes the frame
        /// through unchanged when the cdr is Compound.nil, and gives the empty stream when any
        /// argument follows.
        /// </summary>
        public Flowable MatchNilTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m52076)) != null)
            {
                return CheckNilTail((((Compound)exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Flowable CheckNilTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return ((Flowable)(cframe));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Defines z152251 as m52068 applied to three arguments: the current m51810 value (the
        /// symbol that MatchSegment binds), z149699 applied to the four-element pattern, and
        /// z149699 called with no arguments. The definition is forced before SolveRuleHead reads it
        /// back.
        /// </summary>
        public Flowable DefineRule(Environment env, Globals globals)
        {
            Flowable defineFn = env.lookupVariable(SymbolCatalog.m52068);
            Flowable segment = env.lookupVariable(SymbolCatalog.m51810);
            Flowable listFn = env.lookupVariable(SymbolCatalog.z149699);
            // The pattern is four Keywords.SuccessFrame elements, built on first use and stored in
            // Keywords.z152273 for reuse.
            Compound pattern = Keywords.z152273;
            if (pattern == null)
            {
                pattern = new Compound(((Sexp)(Keywords.SuccessFrame)), new Compound(((Sexp)(Keywords.SuccessFrame)), new Compound(((Sexp)(Keywords.SuccessFrame)), new Compound(((Sexp)(Keywords.SuccessFrame)), ((Compound)(Compound.nil))))));
                Keywords.z152273 = pattern;
            }
            ((Sexp)(env.defineVariable(SymbolCatalog.z152251, defineFn.apply(segment.crossCons(listFn.apply(pattern, null, globals).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply(((Compound)(Compound.nil)), null, globals).crossCons(((Flowable)(Compound.nil))))), null, globals)))).forceAllSolutions();
            return SolveRuleHead(env, globals);
        }
        
        /// <summary>
        /// Same flow as Evaluate2, except that the head of z152251 must be a four-element segment.
        /// A non-segment value, or any other length, throws OutOfTheLanguageException with
        /// Keywords.m49734.
        /// </summary>
        public Flowable SolveRuleHead(Environment env, Globals globals)
        {
            Sexp pattern = env.lookupVariable(SymbolCatalog.z152251).getHead();
            Flowable y = null;
            bool noMatch;
            if (((noMatch = ((y = MatchTermSegment(pattern, PairFrame.nil, env, globals)) == KStream.theEmptyStream))) == false)
            {
                env = env.adjoin(((Frame)(y.getHead())));
                return SolveRuleTail(env, globals);
            }
            else
            {
                throw new OutOfTheLanguageException(((Keywords.m49734)));
            }
        }
        
        /// <summary>
        /// Differs from SolveRuleBody in three ways. The quoted argument comes from
        /// Keywords.m52262, cached in Keywords.z152263. There is no nested or separator argument.
        /// It builds two terms, from m52276 and z152255. As a result, combineFn receives six
        /// arguments.
        /// </summary>
        public Flowable SolveRuleTail(Environment env, Globals globals)
        {
            // Same update and forcing of z152231 as in SolveRuleBody, done before current reads
            // the variable.
            env.setVariable(SymbolCatalog.z152231, env.lookupVariable(SymbolCatalog.m52226).apply(env.lookupVariable(SymbolCatalog.z152231).crossCons(((Flowable)(Compound.nil))), null, globals)).forceAllSolutions();
            Flowable combineFn = env.lookupVariable(SymbolCatalog.z152261);
            Flowable joinFn = env.lookupVariable(SymbolCatalog.z149927);
            Flowable prefix = env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(((Flowable)(Compound.nil))), null, globals);
            Flowable quoteFn = env.lookupVariable(SymbolCatalog.m49916);
            Compound quotedArgs = Keywords.z152263;
            if (quotedArgs == null)
            {
                quotedArgs = new Compound(((Sexp)(Keywords.m52262)), ((Compound)(Compound.nil)));
                Keywords.z152263 = quotedArgs;
            }
            Flowable leading = joinFn.apply(prefix.crossCons(quoteFn.apply(quotedArgs, null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals);
            Flowable firstTerm = env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.z150237).apply(((Compound)(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m52276).crossCons(((Flowable)(Compound.nil)))), null, globals);
            Flowable secondTerm = env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.z150237).apply(((Compound)(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z152255).crossCons(((Flowable)(Compound.nil)))), null, globals);
            Flowable current = env.lookupVariable(SymbolCatalog.z152231);
            Flowable outerJoin = env.lookupVariable(SymbolCatalog.z149937);
            Flowable tailFn = env.lookupVariable(SymbolCatalog.m49966);
            Flowable firstQuote = env.lookupVariable(SymbolCatalog.z149749);
            Compound firstArgs = Keywords.z152217;
            if (firstArgs == null)
            {
                firstArgs = new Compound(((Sexp)(Keywords.z152103)), ((Compound)(Compound.nil)));
                Keywords.z152217 = firstArgs;
            }
            Flowable firstQuoted = firstQuote.apply(firstArgs, null, globals);
            Flowable secondQuote = env.lookupVariable(SymbolCatalog.z149749);
            Compound secondArgs = Keywords.z152265;
            if (secondArgs == null)
            {
                secondArgs = new Compound(((Sexp)(Keywords.m52264)), ((Compound)(Compound.nil)));
                Keywords.z152265 = secondArgs;
            }
            Flowable y = combineFn.apply(leading.crossCons(firstTerm.crossCons(secondTerm.crossCons(current.crossCons(outerJoin.apply(tailFn.apply(firstQuoted.crossCons(secondQuote.apply(secondArgs, null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m52256).crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(((Sexp)(Keywords.z152281)).crossCons(((Flowable)(Compound.nil)))))))), null, globals);
            return y;
        }
        
        /// <summary>
        /// Works like MatchHead but delegates to BindQuad, so only a four-element SegmentAtom
        /// yields a frame.
        /// </summary>
        public Flowable MatchTermSegment(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            Flowable x;
            if (expr is SegmentAtom)
            {
                x = BindQuad((((SegmentAtom)expr)).segmentValue(), cframe, env, globals);
                if (!((x == KStream.theEmptyStream)))
                {
                    cframe = ((Frame)(x));
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Binds four elements in order to m52276, z152255, z152231 and m52256. For (a b c d), that
        /// gives m52276=a, z152255=b, z152231=c and m52256=d. The last three symbols are the ones
        /// BindTriple binds, so the shared tail-building code finds them on either path.
        /// </summary>
        public Flowable BindQuad(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 4)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.m52276, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.z152255, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.z152231, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.m52256, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
