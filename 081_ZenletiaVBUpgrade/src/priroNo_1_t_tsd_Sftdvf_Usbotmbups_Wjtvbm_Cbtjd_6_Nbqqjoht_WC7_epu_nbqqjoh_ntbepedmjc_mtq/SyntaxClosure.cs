/*
 * Rewrites a fixed set of expression shapes into calls built from functions found in the
 * environment, acting as a closure the evaluator applies to one argument. The id given to the
 * constructor picks one of four entries in apply. Each entry binds the single argument under
 * ArgsSymbol, then its Expand method tries two patterns in order: a bare form, then the same form
 * wrapped in the outer functor with one trailing argument. Patterns are matched by chains of small
 * methods that each check one functor or one list length, pass a growing frame of bindings
 * (ObjectSymbol, ValueSymbol, ArgumentSymbol) downward, and return the empty stream on any
 * mismatch. Where a form has several parts, the chain splits: flatmap hands each frame to call
 * with a numeric label, which resumes matching on the saved remainder, environment and globals. If
 * the argument cannot be bound, apply falls back on the exp it was given.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq
{
    /// <summary>
    /// Instances differ only in closureid, which picks one of four rewrite entries in apply, and in
    /// the environment passed to the base ClosureAtom, onto which each entry adjoins its argument
    /// frame. The matcher methods keep no fields of their own between calls. Everything a match
    /// learns travels in the Frame parameter and in the returned stream, so the same instance can
    /// expand many expressions.
    /// </summary>
    [Serializable]
    public  class SyntaxClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Entry step for closure id 3. It accepts only an argument list of exactly one element and
        /// returns a fresh frame that binds it under ArgsSymbol: for (x) that is {ArgsSymbol→x}.
        /// env and globals are not read. The frame itself is returned as the Flowable, so apply can
        /// compare it with the empty stream and take its head as the frame to adjoin.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starting from the empty frame keeps any other bindings out, so the result holds just
            // the one ArgsSymbol binding.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_args = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // (check nil? expression)
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Reached for an empty list or a list with a second element, such as () or (x y).
                // apply sees the empty stream and uses its exp parameter instead of expanding.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                // The element is stored as given, only cast to Flowable, so ExpandSingleBody later
                // matches against the expression itself.
                frame_args = frame_args.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (PreludeNames.ArgsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return frame_args;
            }
            
        }
        
        /// <summary>
        /// Runs after apply has adjoined the ArgsSymbol frame onto the closure environment. It adds
        /// nothing and delegates straight to ExpandSingleBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSingle (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.ExpandSingleBody (env, globals);
        }
        
        
        /// <summary>
        /// Tries two patterns in order against the bound argument. The first is pair(object,
        /// member(TabsKey)); it becomes a call of the executing helper with SstabHelperKey,
        /// GetTabCountKey and the object passed through the function under ObjectFunctionSymbol
        /// (objfn below). The second is outer(pair(object, member(TabsKey)), argument); it becomes
        /// a call of the build function on TabsKey and a rebuilt outer form. The two need different
        /// head functors, so at most one can match. If neither matches, Compound.nil is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSingleBody (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // lookupVariable yields a stream. Its head is the expression BindFirstArgument stored,
            // and every matcher below walks that expression.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp t_args = env.lookupVariable (PreludeNames.ArgsSymbol).getHead ();
            
            // Holds each matcher's result in turn. On success this is a frame, or a stream of
            // frames, whose head is the frame that is used.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;

            // Both pattern attempts are handed this same starting frame.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            // First pattern, pair(object, member(TabsKey)), is checked by MatchKeyHead down to
            // CheckKeyEnd, which binds only ObjectSymbol.
            if ((bindings = this.MatchKeyHead (t_args, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Only the head frame of the match is used. Adjoining it to env makes ObjectSymbol
                // resolvable for the lookups in the returned call.
                env = env.adjoin ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead());
                
                // The helper obtained through the_sexecuting is applied to the list
                // (SstabHelperKey GetTabCountKey objfn(object)). objfn is the function under
                // ObjectFunctionSymbol, applied to a one-element list holding the bound object.
                // The nested crossCons calls end in Compound.nil and build these lists in the
                // order written.
                return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting (PreludeNames.ExecutingNameSymbol, env.lookupVariable (PreludeNames.ExecutingFunctionSymbol)).apply (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SstabConstantMappings.SstabHelperKey).crossCons (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SstabConstantMappings.GetTabCountKey).crossCons (env.lookupVariable (PreludeNames.ObjectFunctionSymbol).apply (env.lookupVariable (PreludeNames.ObjectSymbol).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            }
            
            // Second pattern, tried only after the first fails: outer(pair(object,
            // member(TabsKey)), argument). MatchFormBody binds both ObjectSymbol and
            // ArgumentSymbol.
            if ((bindings = this.MatchFormBody (t_args, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Adjoining the head frame brings ObjectSymbol and ArgumentSymbol into scope for
                // the lookups below.
                env = env.adjoin ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead());

                // The functions used to rebuild the form are fetched by symbol from the adjoined
                // environment rather than fixed in this class.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable buildFunction = env.lookupVariable (PreludeNames.BuildFunctionSymbol);
                
                // Key placed first in the build function's argument list.
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom tabsKey = SstabConstantMappings.TabsKey;
                
                // Fetched under OuterFunctorSymbol, the same symbol MatchFormBody required as the
                // head of the input.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable outerFunction = env.lookupVariable (PreludeNames.OuterFunctorSymbol);
                
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable pairFunction = env.lookupVariable (PreludeNames.PairFunctorSymbol);
                
                // The matched object exactly as MatchRoleRest bound it, with no objfn applied in
                // this branch.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable objectValue = env.lookupVariable (PreludeNames.ObjectSymbol);
                
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable memberFunction = env.lookupVariable (PreludeNames.MemberFunctorSymbol);
                
                // Argument list (TabsKey) handed to the member function.
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound memberPattern; 
                // Built on first use and kept in SstabConstantMappings.PendingCompound065, so
                // later expansions reuse the same compound instead of making a new one.
                if (SstabConstantMappings.PendingCompound065 == null) memberPattern =  SstabConstantMappings.PendingCompound065 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound (SstabConstantMappings.TabsKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); else memberPattern = SstabConstantMappings.PendingCompound065;
                
                // Result: build(TabsKey, outer(pair(object, member(TabsKey)), argument)). Each
                // inner form is produced by the functions fetched above, and ArgumentSymbol is
                // read straight from the environment. For input outer(pair(o, member(TabsKey)), v)
                // the output rebuilds that same shape around o and v and hands it to the build
                // function, with TabsKey first.
                return buildFunction.apply (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) tabsKey).crossCons (outerFunction.apply (pairFunction.apply (objectValue.crossCons (memberFunction.apply (memberPattern, null, globals).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons (env.lookupVariable (PreludeNames.ArgumentSymbol).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else
            {

                bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

                // Neither pattern matched. Compound.nil is returned rather than the empty stream,
                // so apply keeps it as the value and does not reach its exp fallback.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        
        /// <summary>
        /// Top of the second pattern's chain. It requires the outer functor and hands that
        /// functor's argument list to MatchFormRest; any other expression yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormBody (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // wfeFunctorCheckExpression returns null on a mismatch. On a match its result is cast
            // to Compound and its cdr is taken as the functor's argument list.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) PreludeNames.OuterFunctorSymbol)) != null)
            {
                return this.MatchFormRest (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The outer form's argument list must be non-empty. Its first element must match
        /// pair(object, member(TabsKey)) through MatchRoleHead. The remaining elements are checked
        /// afterwards by BindCompoundFrame, once for each frame that match yields, through call
        /// label 7.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // (check nil? expression)
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable head_symbol2 = this.MatchRoleHead (exp.car, cframe, env, globals);
                // flatmap hands each frame from head_symbol2 to call with label 7. The state array
                // carries the remaining arguments, env and globals in the order call casts them:
                // Compound, Environment, Globals. Changing that order breaks the casts in call.
                return head_symbol2.flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction ((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 7, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                // An outer form with no arguments cannot match.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }

        /// <summary>
        /// Continuation for label 7. exp is what follows the pair form among the outer form's
        /// arguments, and it must hold exactly one element, which is bound under ArgumentSymbol in
        /// the frame passed in. For outer(pair(o, member(TabsKey)), 5) the remainder is (5), giving
        /// {ObjectSymbol→o, ArgumentSymbol→5}. A remainder of () or (5 6) fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCompoundFrame (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // (check nil? expression)
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Fails when nothing follows the pair form or more than one element does.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                // Adding to the incoming frame keeps the ObjectSymbol binding already made by
                // MatchRoleRest.
                cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (PreludeNames.ArgumentSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            }
            
        }

        /// <summary>
        /// Matches the first argument of the outer form. It must be headed by the pair functor, and
        /// its arguments go to MatchRoleRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRoleHead (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) PreludeNames.PairFunctorSymbol)) != null)
            {
                return this.MatchRoleRest (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The pair needs exactly two arguments. The first is bound under ObjectSymbol without any
        /// check. The second must be a member form and is checked by MatchRoleTail. For pair(o,
        /// member(TabsKey)) this yields {ObjectSymbol→o}.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRoleRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // (check nil? expression)
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The binding is made before the second argument is checked. If a later check
                // fails, the empty stream is returned and this frame is dropped.
                cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (PreludeNames.ObjectSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                // A pair with no arguments fails.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            // (check nil? expression)
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Fails when the pair has one argument or more than two.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                return this.MatchRoleTail (exp.car, cframe, env, globals);
            }
            
        }

        /// <summary>
        /// The second pair argument must be headed by the member functor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRoleTail (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) PreludeNames.MemberFunctorSymbol)) != null)
            {
                return this.CheckRoleEnd (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The member form must have exactly one argument, and that argument must be equalp to
        /// SstabConstantMappings.TabsKey. On success the frame passes through unchanged as the
        /// match result. member(TabsKey) passes; member(TabKey), member() and member(TabsKey, x)
        /// fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckRoleEnd (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // (check nil? expression)
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp (SstabConstantMappings.TabsKey))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }
        

        /// <summary>
        /// Makes the same checks as the MatchRoleHead to CheckRoleEnd chain. ExpandSingleBody uses
        /// it on the whole argument rather than inside an outer form. pair(object, member(TabsKey))
        /// binds ObjectSymbol and nothing else.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyHead (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A null result means the expression is not headed by the pair functor.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) PreludeNames.PairFunctorSymbol)) != null)
            {
                return this.MatchKeyRest (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        

        /// <summary>
        /// The pair needs exactly two arguments. The first is bound under ObjectSymbol, and the
        /// second is passed to MatchKeyTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // (check nil? expression)
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (PreludeNames.ObjectSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            // (check nil? expression)
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // One argument, or more than two after the pair head, means no match.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                return this.MatchKeyTail (exp.car, cframe, env, globals);
            }
            
        }
        
        /// <summary>
        /// The remaining pair argument must be a member form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyTail (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) PreludeNames.MemberFunctorSymbol)) != null)
            {
                return this.CheckKeyEnd (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts only member(TabsKey), compared by equalp. The frame holding ObjectSymbol is the
        /// match result that ExpandSingleBody adjoins.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckKeyEnd (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // (check nil? expression)
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp (SstabConstantMappings.TabsKey))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }
        
        /// <summary>
        /// Entry step for closure id 2, with the same one-element rule as BindFirstArgument. (x)
        /// gives {ArgsSymbol→x}; any other length gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeadingArgument (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_args = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // (check nil? expression)
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The empty stream here sends apply to its exp fallback.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                // Stored as given, for ExpandLeadingBody to match.
                frame_args = frame_args.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (PreludeNames.ArgsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return frame_args;
            }
            
        }
        
        /// <summary>
        /// Entry for closure id 2 after apply has adjoined the ArgsSymbol frame. It delegates
        /// unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandLeading (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.ExpandLeadingBody (env, globals);
        }
        
        
        /// <summary>
        /// Follows the same two-step scheme as ExpandSingleBody, keyed on TabKey instead of
        /// TabsKey. pair(object, member(TabKey)) becomes a call of the executing helper on
        /// (SstabHelperKey GetSelectedIndexKey objfn(object)). outer(pair(object, member(TabKey)),
        /// argument) becomes a call of the same helper on (SstabHelperKey SetSelectedIndexKey
        /// objfn(object) combine(empty(), argument)). Compound.nil comes back when neither pattern
        /// matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandLeadingBody (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The expression stored by BindLeadingArgument.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp t_args = env.lookupVariable (PreludeNames.ArgsSymbol).getHead ();
            
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;

            // Starting frame handed to both pattern attempts.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            // The bare form is tried first: pair(object, member(TabKey)), through
            // MatchTrailingHead.
            if ((bindings = this.MatchTrailingHead (t_args, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // The head frame supplies ObjectSymbol to the call below.
                env = env.adjoin ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead());
                
                // Builds (SstabHelperKey GetSelectedIndexKey objfn(object)) and applies the
                // executing helper to it.
                return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting (PreludeNames.ExecutingNameSymbol, env.lookupVariable (PreludeNames.ExecutingFunctionSymbol)).apply (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SstabConstantMappings.SstabHelperKey).crossCons (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SstabConstantMappings.GetSelectedIndexKey).crossCons (env.lookupVariable (PreludeNames.ObjectFunctionSymbol).apply (env.lookupVariable (PreludeNames.ObjectSymbol).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            }
            
            // The wrapped form is tried second: outer(pair(object, member(TabKey)), argument),
            // through MatchLeadingBody. It binds ObjectSymbol and ArgumentSymbol.
            if ((bindings = this.MatchLeadingBody (t_args, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead());
                
                // The argument list is (SstabHelperKey SetSelectedIndexKey objfn(object)
                // combine(empty(), argument)). The function under EmptyFunctionSymbol is called
                // with no arguments, and its result and the bound argument go to the function
                // under CombineFunctionSymbol. For outer(pair(o, member(TabKey)), 2), the fourth
                // element is combine(empty(), 2).
                return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting (PreludeNames.ExecutingNameSymbol, env.lookupVariable (PreludeNames.ExecutingFunctionSymbol)).apply (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SstabConstantMappings.SstabHelperKey).crossCons (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SstabConstantMappings.SetSelectedIndexKey).crossCons (env.lookupVariable (PreludeNames.ObjectFunctionSymbol).apply (env.lookupVariable (PreludeNames.ObjectSymbol).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons (env.lookupVariable (PreludeNames.CombineFunctionSymbol).apply (env.lookupVariable (PreludeNames.EmptyFunctionSymbol).apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons (env.lookupVariable (PreludeNames.ArgumentSymbol).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
            }
            else
            {

                bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

                // No pattern matched. apply keeps Compound.nil as the value.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        
        /// <summary>
        /// Requires the outer functor and passes its arguments to MatchLeadingRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingBody (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) PreludeNames.OuterFunctorSymbol)) != null)
            {
                return this.MatchLeadingRest (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first outer argument must match pair(object, member(TabKey)) through
        /// MatchLeadingHead. For each resulting frame, call label 6 runs BindLeadingFrame on the
        /// remaining arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // (check nil? expression)
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable head_symbol2 = this.MatchLeadingHead (exp.car, cframe, env, globals);
                // Label 6 maps to BindLeadingFrame in call. state is {remaining arguments, env,
                // globals}.
                return head_symbol2.flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction ((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 6, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                // An outer form with no arguments fails.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Continuation for label 6. The remainder after the pair form must be exactly one element,
        /// which is bound under ArgumentSymbol on top of the frame from MatchLeadingTail. A
        /// remainder of () or of two or more elements fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeadingFrame (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // (check nil? expression)
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                // Keeps the ObjectSymbol binding already in cframe.
                cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (PreludeNames.ArgumentSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            }
            
        }

        /// <summary>
        /// The first outer argument must be headed by the pair functor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingHead (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) PreludeNames.PairFunctorSymbol)) != null)
            {
                return this.MatchLeadingTail (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The pair's arguments must be exactly (object member-form). The object is bound under
        /// ObjectSymbol, and the member form is checked by MatchLeadingTailHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingTail (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // (check nil? expression)
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (PreludeNames.ObjectSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            // (check nil? expression)
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Rejects a pair with one argument or with three or more.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                return this.MatchLeadingTailHead (exp.car, cframe, env, globals);
            }
            
        }
        
        /// <summary>
        /// Requires the member functor on the pair's second argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingTailHead (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) PreludeNames.MemberFunctorSymbol)) != null)
            {
                return this.CheckLeadingEnd (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The member form must be exactly member(TabKey), compared by equalp. This key differs
        /// from the TabsKey used by the closure id 3 matchers, which is what separates the two
        /// entries.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLeadingEnd (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // (check nil? expression)
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp (SstabConstantMappings.TabKey))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }
        

        /// <summary>
        /// Matcher for the bare form in ExpandLeadingBody: pair(object, member(TabKey)) with
        /// nothing around it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrailingHead (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) PreludeNames.PairFunctorSymbol)) != null)
            {
                return this.MatchTrailingTail (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        

        /// <summary>
        /// Exactly two pair arguments are required, and the first becomes ObjectSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrailingTail (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // (check nil? expression)
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (PreludeNames.ObjectSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            // (check nil? expression)
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Fails for one argument or more than two.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                return this.MatchTrailingTailHead (exp.car, cframe, env, globals);
            }
            
        }
        
        /// <summary>
        /// The second pair argument must be a member form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrailingTailHead (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) PreludeNames.MemberFunctorSymbol)) != null)
            {
                return this.CheckTrailingEnd (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts only member(TabKey) and returns the frame holding ObjectSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTrailingEnd (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // (check nil? expression)
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp (SstabConstantMappings.TabKey))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }
        
        /// <summary>
        /// Entry step for closure id 1. It binds the single argument under ArgsSymbol, or returns
        /// the empty stream when the list length is not one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArgument (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_args = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // (check nil? expression)
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The empty stream sends apply to its exp fallback.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                frame_args = frame_args.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (PreludeNames.ArgsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return frame_args;
            }
            
        }
        
        /// <summary>
        /// Entry for closure id 1 after apply has adjoined the ArgsSymbol frame. It delegates
        /// unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSecond (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.ExpandSecondBody (env, globals);
        }
        
        
        /// <summary>
        /// Handles assignment forms whose target is a member keyed by TabPictureKey.
        /// assignment(pair(object, member(TabPictureKey)), value(v)) becomes
        /// outer(join(join(objfn(object), literal(ImageListKey)), literal(ImagesKey)),
        /// combine(empty(), v)), built with the functions under OuterFunctionSymbol,
        /// JoinFunctionSymbol and LiteralFunctionSymbol. outer(that assignment, argument) passes
        /// the same expression, together with objfn(argument), to the function under
        /// WrapperFunctionSymbol. Compound.nil is returned when neither form matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSecondBody (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp t_args = env.lookupVariable (PreludeNames.ArgsSymbol).getHead ();
            
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;

            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            // The plain assignment is tried first, matched by ExpandThird. It binds ObjectSymbol
            // and ValueSymbol.
            if ((bindings = this.ExpandThird (t_args, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Only the head frame is adjoined, bringing ObjectSymbol and ValueSymbol into
                // scope.
                env = env.adjoin ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead());
                
                // Uses OuterFunctionSymbol, a different symbol from the OuterFunctorSymbol that
                // the matchers require on their input.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable outerFunction = env.lookupVariable (PreludeNames.OuterFunctionSymbol);
                
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable joinFunction = env.lookupVariable (PreludeNames.JoinFunctionSymbol);
                
                // Same symbol as joinFunction. This result is used for the inner join and
                // joinFunction for the outer one.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerJoinFunction = env.lookupVariable (PreludeNames.JoinFunctionSymbol);
                
                // objfn applied to the bound object. It is computed once and used as the first
                // operand of the inner join.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable objectValue = env.lookupVariable (PreludeNames.ObjectFunctionSymbol).apply (env.lookupVariable (PreludeNames.ObjectSymbol).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable literalFunction = env.lookupVariable (PreludeNames.LiteralFunctionSymbol);
                
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound imageListPattern; 
                // Built once and cached in PendingCompound081. The wrapped-form branch below reads
                // and fills the same field, so whichever branch runs first creates it.
                if (SstabConstantMappings.PendingCompound081 == null) imageListPattern =  SstabConstantMappings.PendingCompound081 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound (SstabConstantMappings.ImageListKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); else imageListPattern = SstabConstantMappings.PendingCompound081;
                
                // Inner join: join(objfn(object), literal(ImageListKey)).
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable imageListValue = innerJoinFunction.apply (objectValue.crossCons (literalFunction.apply (imageListPattern, null, globals).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable imagesLiteralFunction = env.lookupVariable (PreludeNames.LiteralFunctionSymbol);
                
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound imagesPattern; 
                // Cached in PendingCompound067 on first use and shared with the wrapped-form
                // branch.
                if (SstabConstantMappings.PendingCompound067 == null) imagesPattern =  SstabConstantMappings.PendingCompound067 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound (SstabConstantMappings.ImagesKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); else imagesPattern = SstabConstantMappings.PendingCompound067;
                
                // The outer join adds literal(ImagesKey) to the inner join. The outer function
                // then receives that and combine(empty(), value). For assignment(pair(o,
                // member(TabPictureKey)), value(p)) the result is outer(join(join(objfn(o),
                // literal(ImageListKey)), literal(ImagesKey)), combine(empty(), p)).
                return outerFunction.apply (joinFunction.apply (imageListValue.crossCons (imagesLiteralFunction.apply (imagesPattern, null, globals).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons (env.lookupVariable (PreludeNames.CombineFunctionSymbol).apply (env.lookupVariable (PreludeNames.EmptyFunctionSymbol).apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons (env.lookupVariable (PreludeNames.ValueSymbol).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            
            // The wrapped form is tried second: outer(assignment(pair(object,
            // member(TabPictureKey)), value(v)), argument), matched by MatchSecondBody. It binds
            // ObjectSymbol, ValueSymbol and ArgumentSymbol.
            if ((bindings = this.MatchSecondBody (t_args, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead());

                // The wrapper receives the same expression the first branch returns, plus
                // objfn(argument).
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable wrapperFunction = env.lookupVariable (PreludeNames.WrapperFunctionSymbol);
                
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable outerFunction = env.lookupVariable (PreludeNames.OuterFunctionSymbol);
                
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable joinFunction = env.lookupVariable (PreludeNames.JoinFunctionSymbol);
                
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerJoinFunction = env.lookupVariable (PreludeNames.JoinFunctionSymbol);
                
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable objectValue = env.lookupVariable (PreludeNames.ObjectFunctionSymbol).apply (env.lookupVariable (PreludeNames.ObjectSymbol).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable literalFunction = env.lookupVariable (PreludeNames.LiteralFunctionSymbol);
                
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound imageListPattern; 
                // Same cached compound as the first branch.
                if (SstabConstantMappings.PendingCompound081 == null) imageListPattern =  SstabConstantMappings.PendingCompound081 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound (SstabConstantMappings.ImageListKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); else imageListPattern = SstabConstantMappings.PendingCompound081;
                
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable imageListValue = innerJoinFunction.apply (objectValue.crossCons (literalFunction.apply (imageListPattern, null, globals).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable imagesLiteralFunction = env.lookupVariable (PreludeNames.LiteralFunctionSymbol);
                
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound imagesPattern; 
                // Same cached compound as the first branch.
                if (SstabConstantMappings.PendingCompound067 == null) imagesPattern =  SstabConstantMappings.PendingCompound067 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound (SstabConstantMappings.ImagesKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); else imagesPattern = SstabConstantMappings.PendingCompound067;
                
                // Result: wrapper(outer(join(join(objfn(object), literal(ImageListKey)),
                // literal(ImagesKey)), combine(empty(), value)), objfn(argument)). Unlike the
                // object in the first branch, the argument is also passed through objfn.
                return wrapperFunction.apply (outerFunction.apply (joinFunction.apply (imageListValue.crossCons (imagesLiteralFunction.apply (imagesPattern, null, globals).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons (env.lookupVariable (PreludeNames.CombineFunctionSymbol).apply (env.lookupVariable (PreludeNames.EmptyFunctionSymbol).apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons (env.lookupVariable (PreludeNames.ValueSymbol).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons (env.lookupVariable (PreludeNames.ObjectFunctionSymbol).apply (env.lookupVariable (PreludeNames.ArgumentSymbol).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else
            {

                bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

                // No match. Compound.nil is returned as the value.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }

        /// <summary>
        /// Top of the wrapped-assignment chain. It requires the outer functor and sends the
        /// functor's arguments to MatchSecondRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondBody (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) PreludeNames.OuterFunctorSymbol)) != null)
            {
                return this.MatchSecondRest (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first outer argument must be an assignment, matched by MatchSecondHead. For each
        /// frame that match produces, call label 5 runs BindSecondFrame on the rest to add
        /// ArgumentSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // (check nil? expression)
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable head_symbol5 = this.MatchSecondHead (exp.car, cframe, env, globals);
                // Label 5 maps to BindSecondFrame. The frame arrives as call's arg.
                return head_symbol5.flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction ((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 5, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Continuation for label 5. What follows the assignment must be exactly one element, which
        /// is bound under ArgumentSymbol on top of the ObjectSymbol and ValueSymbol bindings
        /// already in the incoming frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondFrame (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // (check nil? expression)
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (PreludeNames.ArgumentSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            }
            
        }

        /// <summary>
        /// Requires the assignment functor, then passes its arguments to MatchThirdRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondHead (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) PreludeNames.AssignmentFunctorSymbol)) != null)
            {
                return this.MatchThirdRest (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first assignment argument must be pair(object, member(TabPictureKey)), matched
        /// through MatchFourthHead. Call label 4 then checks the rest with MatchThirdHead for each
        /// frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // (check nil? expression)
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable head_symbol4 = this.MatchFourthHead (exp.car, cframe, env, globals);
                // Label 4 maps to MatchThirdHead, and the frame holding ObjectSymbol arrives as
                // call's arg.
                return head_symbol4.flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction ((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 4, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Continuation for label 4. Exactly one element must follow the pair form in the
        /// assignment, and it must match value(v).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdHead (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // (check nil? expression)
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Fails when nothing follows the pair form in the assignment, or when two or more
                // elements do.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                return this.MatchThirdFormHead (exp.car, cframe, env, globals);
            }
            
        }
        
        /// <summary>
        /// Requires the value functor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdFormHead (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) PreludeNames.ValueFunctorSymbol)) != null)
            {
                return this.MatchThirdFormRest (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The value form needs exactly one argument, which is bound under ValueSymbol: value(p)
        /// adds {ValueSymbol→p} to the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdFormRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // (check nil? expression)
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (PreludeNames.ValueSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            }
            
        }

        /// <summary>
        /// The assignment's target must be headed by the pair functor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthHead (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) PreludeNames.PairFunctorSymbol)) != null)
            {
                return this.MatchFourthRest (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly two pair arguments are required, and the object goes under ObjectSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // (check nil? expression)
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (PreludeNames.ObjectSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            // (check nil? expression)
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                return this.MatchFourthTail (exp.car, cframe, env, globals);
            }
            
        }
        
        /// <summary>
        /// The second pair argument must be headed by the member functor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthTail (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) PreludeNames.MemberFunctorSymbol)) != null)
            {
                return this.CheckFourthEnd (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Only member(TabPictureKey) passes, compared by equalp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFourthEnd (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // (check nil? expression)
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp (SstabConstantMappings.TabPictureKey))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }
        

        /// <summary>
        /// Matcher for the plain assignment form in ExpandSecondBody. It requires the assignment
        /// functor and passes its arguments to ExpandThirdBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandThird (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) PreludeNames.AssignmentFunctorSymbol)) != null)
            {
                return this.ExpandThirdBody (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        

        /// <summary>
        /// The assignment's first argument must match pair(object, member(TabPictureKey)) through
        /// MatchSixthHead. For each frame, call label 3 checks the remainder with MatchFifthBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandThirdBody (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // (check nil? expression)
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable head_symbol3 = this.MatchSixthHead (exp.car, cframe, env, globals);
                // Label 3 maps to MatchFifthBody.
                return head_symbol3.flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction ((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 3, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Continuation for label 3. The remainder must be exactly one element, and it must be a
        /// value form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFifthBody (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // (check nil? expression)
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                return this.MatchFifthHead (exp.car, cframe, env, globals);
            }
            
        }
        
        /// <summary>
        /// Requires the value functor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFifthHead (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) PreludeNames.ValueFunctorSymbol)) != null)
            {
                return this.MatchFifthRest (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The value form needs exactly one argument, which is bound under ValueSymbol on the frame
        /// that already holds ObjectSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFifthRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // (check nil? expression)
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (PreludeNames.ValueSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            }
            
        }

        /// <summary>
        /// The assignment target must be headed by the pair functor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixthHead (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) PreludeNames.PairFunctorSymbol)) != null)
            {
                return this.MatchSixthRest (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly two pair arguments are required, and the first is bound as ObjectSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixthRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // (check nil? expression)
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (PreludeNames.ObjectSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            // (check nil? expression)
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                return this.MatchSixthTail (exp.car, cframe, env, globals);
            }
            
        }
        
        /// <summary>
        /// The second pair argument must be a member form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixthTail (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) PreludeNames.MemberFunctorSymbol)) != null)
            {
                return this.CheckSixthEnd (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts only member(TabPictureKey).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSixthEnd (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // (check nil? expression)
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp (SstabConstantMappings.TabPictureKey))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }
        
        /// <summary>
        /// Entry step for closure id 0. It binds exactly one argument under ArgsSymbol, or returns
        /// the empty stream for any other length.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdArgument (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_args = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // (check nil? expression)
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                frame_args = frame_args.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (PreludeNames.ArgsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return frame_args;
            }
            
        }
        
        /// <summary>
        /// Entry for closure id 0 after apply has adjoined the ArgsSymbol frame. It delegates
        /// unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFourth (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.ExpandFourthBody (env, globals);
        }
        
        
        /// <summary>
        /// Handles assignment forms whose target is a member keyed by TabVisibleKey; both forms
        /// become calls of the executing helper with SstabHelperKey first. assignment(pair(object,
        /// member(TabVisibleKey)), value(v)) gives (SstabHelperKey GetTabVisibleKey objfn(object)
        /// combine(empty(), v)). outer(that assignment, argument) gives (SstabHelperKey
        /// SetTabVisibleKey objfn(object) combine(empty(), v) objfn(argument)). Compound.nil is
        /// returned when neither form matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFourthBody (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp t_args = env.lookupVariable (PreludeNames.ArgsSymbol).getHead ();
            
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;

            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            // The plain assignment is tried first, through ExpandFifth. It binds ObjectSymbol and
            // ValueSymbol.
            if ((bindings = this.ExpandFifth (t_args, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead());
                
                // This branch passes GetTabVisibleKey and a four-element list. Only the wrapped
                // form below passes SetTabVisibleKey.
                return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting (PreludeNames.ExecutingNameSymbol, env.lookupVariable (PreludeNames.ExecutingFunctionSymbol)).apply (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SstabConstantMappings.SstabHelperKey).crossCons (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SstabConstantMappings.GetTabVisibleKey).crossCons (env.lookupVariable (PreludeNames.ObjectFunctionSymbol).apply (env.lookupVariable (PreludeNames.ObjectSymbol).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons (env.lookupVariable (PreludeNames.CombineFunctionSymbol).apply (env.lookupVariable (PreludeNames.EmptyFunctionSymbol).apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons (env.lookupVariable (PreludeNames.ValueSymbol).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
            }
            
            // The wrapped form is tried second: outer(assignment(pair(object,
            // member(TabVisibleKey)), value(v)), argument), through MatchSeventhHead.
            if ((bindings = this.MatchSeventhHead (t_args, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead());
                
                // Builds a five-element argument list whose last element is objfn(argument). For
                // outer(assignment(pair(o, member(TabVisibleKey)), value(v)), a) the helper gets
                // (SstabHelperKey SetTabVisibleKey objfn(o) combine(empty(), v) objfn(a)).
                return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting (PreludeNames.ExecutingNameSymbol, env.lookupVariable (PreludeNames.ExecutingFunctionSymbol)).apply (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SstabConstantMappings.SstabHelperKey).crossCons (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SstabConstantMappings.SetTabVisibleKey).crossCons (env.lookupVariable (PreludeNames.ObjectFunctionSymbol).apply (env.lookupVariable (PreludeNames.ObjectSymbol).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons (env.lookupVariable (PreludeNames.CombineFunctionSymbol).apply (env.lookupVariable (PreludeNames.EmptyFunctionSymbol).apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons (env.lookupVariable (PreludeNames.ValueSymbol).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons (env.lookupVariable (PreludeNames.ObjectFunctionSymbol).apply (env.lookupVariable (PreludeNames.ArgumentSymbol).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
            }
            else
            {

                bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

                // No match. Compound.nil becomes the value.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }

        /// <summary>
        /// Requires the outer functor, then passes its arguments to MatchSeventhRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeventhHead (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) PreludeNames.OuterFunctorSymbol)) != null)
            {
                return this.MatchSeventhRest (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first outer argument must be the assignment, matched by MatchEighthHead. Label 2
        /// then binds the trailing argument with BindSeventhFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeventhRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // (check nil? expression)
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable head_symbol1 = this.MatchEighthHead (exp.car, cframe, env, globals);
                // Label 2 maps to BindSeventhFrame.
                return head_symbol1.flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction ((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 2, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Continuation for label 2. Exactly one element must follow the assignment, and it is
        /// bound under ArgumentSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSeventhFrame (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // (check nil? expression)
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (PreludeNames.ArgumentSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            }
            
        }

        /// <summary>
        /// Requires the assignment functor, then passes its arguments to MatchEighthRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEighthHead (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) PreludeNames.AssignmentFunctorSymbol)) != null)
            {
                return this.MatchEighthRest (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The assignment target must be pair(object, member(TabVisibleKey)), matched through
        /// MatchTenthHead. Label 1 then checks the value part with MatchNinthHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEighthRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // (check nil? expression)
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable head_symbol6 = this.MatchTenthHead (exp.car, cframe, env, globals);
                // Label 1 maps to MatchNinthHead.
                return head_symbol6.flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction ((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 1, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Continuation for label 1. Exactly one element must follow the target, and it is matched
        /// as a value form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNinthHead (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // (check nil? expression)
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                return this.MatchNinthTail (exp.car, cframe, env, globals);
            }
            
        }
        
        /// <summary>
        /// Requires the value functor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNinthTail (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) PreludeNames.ValueFunctorSymbol)) != null)
            {
                return this.CheckNinthEnd (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The value form needs exactly one argument, which is bound under ValueSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNinthEnd (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // (check nil? expression)
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (PreludeNames.ValueSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            }
            
        }
        
        /// <summary>
        /// The assignment target must be headed by the pair functor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTenthHead (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) PreludeNames.PairFunctorSymbol)) != null)
            {
                return this.MatchTenthRest (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly two pair arguments are required, and the first becomes ObjectSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTenthRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // (check nil? expression)
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (PreludeNames.ObjectSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            // (check nil? expression)
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                return this.MatchEleventhHead (exp.car, cframe, env, globals);
            }
            
        }
        
        /// <summary>
        /// The second pair argument must be a member form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEleventhHead (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) PreludeNames.MemberFunctorSymbol)) != null)
            {
                return this.CheckEleventhEnd (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts only member(TabVisibleKey).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEleventhEnd (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // (check nil? expression)
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp (SstabConstantMappings.TabVisibleKey))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }
        
        /// <summary>
        /// Matcher for the plain assignment form in ExpandFourthBody. It requires the assignment
        /// functor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFifth (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) PreludeNames.AssignmentFunctorSymbol)) != null)
            {
                return this.ExpandFifthBody (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        

        /// <summary>
        /// The target must be pair(object, member(TabVisibleKey)), matched through
        /// MatchThirteenthRest. Label 0 then checks the value part with MatchTwelfthBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFifthBody (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // (check nil? expression)
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable head_symbol2 = this.MatchThirteenthRest (exp.car, cframe, env, globals);
                // Label 0 maps to MatchTwelfthBody.
                return head_symbol2.flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction ((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 0, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Continuation for label 0. Exactly one element must follow the target.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwelfthBody (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // (check nil? expression)
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                return this.MatchTwelfthHead (exp.car, cframe, env, globals);
            }
            
        }
        
        /// <summary>
        /// Requires the value functor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwelfthHead (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) PreludeNames.ValueFunctorSymbol)) != null)
            {
                return this.MatchTwelfthRest (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The value form needs exactly one argument, which is bound under ValueSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwelfthRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // (check nil? expression)
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (PreludeNames.ValueSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            }
            
        }

        /// <summary>
        /// The assignment target must be headed by the pair functor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirteenthRest (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) PreludeNames.PairFunctorSymbol)) != null)
            {
                return this.MatchThirteenthHead (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly two pair arguments are required, and the first becomes ObjectSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirteenthHead (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // (check nil? expression)
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (PreludeNames.ObjectSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            // (check nil? expression)
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                return this.MatchFourteenthHead (exp.car, cframe, env, globals);
            }
            
        }
        
        /// <summary>
        /// The second pair argument must be a member form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourteenthHead (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) PreludeNames.MemberFunctorSymbol)) != null)
            {
                return this.CheckFourteenthEnd (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts only member(TabVisibleKey).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFourteenthEnd (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // (check nil? expression)
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp (SstabConstantMappings.TabVisibleKey))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }
        
        
        /// <summary>
        /// Continuation dispatcher reached through the GenericInternalFunction objects built by the
        /// split matchers. label picks the step. state holds {remaining arguments, environment,
        /// globals} as stored there. arg is the frame produced by the preceding head matcher. The
        /// labels map as follows: 7 BindCompoundFrame, 6 BindLeadingFrame, 5 BindSecondFrame, 4
        /// MatchThirdHead, 3 MatchFifthBody, 2 BindSeventhFrame, 1 MatchNinthHead, 0
        /// MatchTwelfthBody.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable value_ = null;
            switch (label)
            {
                case 7: 
                {
                    // arg is cast back to Frame so the continuation extends the bindings from the
                    // head match; state[0] is the argument remainder saved before flatmap.
                    value_ = this.BindCompoundFrame (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                }
                
                
                case 6: 
                {
                    value_ = this.BindLeadingFrame (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                }
                
                
                case 5: 
                {
                    value_ = this.BindSecondFrame (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                }
                
                
                case 4: 
                {
                    value_ = this.MatchThirdHead (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                }
                
                
                case 3: 
                {
                    value_ = this.MatchFifthBody (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                }
                
                
                case 2: 
                {
                    value_ = this.BindSeventhFrame (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                }
                
                
                case 1: 
                {
                    value_ = this.MatchNinthHead (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                }
                
                
                case 0: 
                {
                    value_ = this.MatchTwelfthBody (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                }
                
            }
            return value_;
        }
        
        /// <summary>
        /// Selects the entry in apply: 3 handles TabsKey forms, 2 TabKey forms, 1 TabPictureKey
        /// assignments and 0 TabVisibleKey assignments. getcopy carries it over.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// globals is accepted but not stored. Only env reaches the base class, and apply later
        /// reads it as env.
        /// </summary>
        public SyntaxClosure (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
        {
            closureid = cid;
        }
        
        /// <summary>
        /// Entry point used by the evaluator. args must be a one-element list. The chosen Bind step
        /// wraps it in an ArgsSymbol frame, and the Expand step rewrites it. exp decides the result
        /// only when that binding fails: NoValueSymbol gives the empty stream, any other SymbolAtom
        /// is returned as is, and anything else raises OutOfTheLanguageException. An Expand that
        /// matches no pattern returns Compound.nil, which is returned as the value without reaching
        /// the fallback.
        /// </summary>
        public override  Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable value_ = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
            // Each case adjoins its frame onto the closure's own env, the one given at
            // construction or to getcopy.
            switch (closureid)
            {
                case 3: {
                    // bindings is the frame, or the empty stream if args is not a one-element
                    // list.
                    if ((bindings = this.BindFirstArgument (args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        value_ = this.ExpandSingle (env.adjoin ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()), globals);
                    }
                    
                    break;
                }

                case 2: {
                    if ((bindings = this.BindLeadingArgument (args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        value_ = this.ExpandLeading (env.adjoin ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()), globals);
                    }
                    
                    break;
                }

                case 1: {
                    if ((bindings = this.BindSecondArgument (args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        value_ = this.ExpandSecond (env.adjoin ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()), globals);
                    }
                    
                    break;
                }

                case 0: {
                    if ((bindings = this.BindThirdArgument (args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        value_ = this.ExpandFourth (env.adjoin ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()), globals);
                    }
                    
                    break;
                }

            }
            
            // Compared by reference with the shared empty stream, so this holds only when the Bind
            // step rejected args.
            if (bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Compared by reference with the prelude's no-value symbol.
                if (exp == PreludeNames.NoValueSymbol)
                {
                    value_ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    // For example, apply with args () and exp a symbol s returns s itself.
                    value_ = exp;
                }
                else
                {
                    // Non-symbol input that could not be bound is rejected with the offending
                    // expression.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException (exp);
                }
                
            }
            
            return value_;
        }
        
        /// <summary>
        /// Creates a closure with the same closureid bound to another environment. null is passed
        /// for globals, which the constructor ignores.
        /// </summary>
        public override  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy (Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new SyntaxClosure (closureid, env, null);
        }
    }
  
}
