/*
 * Decides whether an expression is a compound list headed by one of four marker symbols whose
 * referenced symbol passes a series of symbol-table checks. The result is the binding frame on
 * success or KStream.theEmptyStream otherwise. smatch starts from an empty frame, and
 * MatchSequence rejects expressions that AMHelper.isType classifies as
 * VbInconsistentExpressionFromSharedFile. MatchRecursive then checks the head marker, binds Rest
 * to the remaining elements and binds Ref to the whole expression. CheckAllConditions runs in the
 * environment extended with that frame, so every lookup of Ref sees the current match.
 * Continuations are GenericInternalFunction or GenericPromise objects carrying a label and a state
 * array, and call dispatches on that label to resume the chain.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    /// <summary>
    /// Every method threads the same exp/frame/env/globals values and returns a Flowable.
    /// KStream.theEmptyStream means no match, and a returned Frame means success with the bindings
    /// it holds.
    /// </summary>
    [System.Serializable]
    public class ClauseMatcher : Property
    {
        /// <summary>
        /// Inverts MatchTypeTag: an expression of the excluded type yields no match at all.
        /// Otherwise the incoming frame is passed on to MatchTail. From smatch, cframe is
        /// PairFrame.nil, so MatchTail starts with no bindings.
        /// </summary>
        public Flowable MatchSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (this.MatchTypeTag(exp, cframe, env, globals) != KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Flowable expr_23 = cframe;
            int label001 = 8;
            // flatmap runs the continuation once for each frame in cframe. The state array order
            // (exp, env, globals) must match the casts in case 8 of call.
            return expr_23.flatmap((InternalFunction)new GenericInternalFunction(this, label001, new object[] { exp, env, globals }));
        }
		
		/// <summary>
		/// Runs the structural match first and the semantic checks only afterwards (label 7).
		/// CheckAllConditions reads Ref, which exists only after BindExpression has added it to the
		/// frame.
		/// </summary>
		public Flowable MatchTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable expr_10 = this.MatchBody(exp, cframe, env, globals);
            int label001 = 7;
            // env and globals are saved in this order for case 7. The frame that each structural
            // match produces arrives there as arg.
            return expr_10.flatmap((InternalFunction)new GenericInternalFunction(this, label001, new object[] { env, globals }));
        }
		
		/// <summary>
		/// Returns Globals.TRUE only when all seven tests come out false: TestSubterm,
		/// IsARealProperty on the complete name of Ref, WillVariableReferenceBecomeProperty,
		/// IsConst, TestArguments, IsEnumElement and TestSingleArgument. Each expr_ temporary holds
		/// the negation of one test. The nesting stops at the first test that is not false, so
		/// later lookups are skipped and the result is Globals.FALSE.
		/// </summary>
		public Flowable CheckAllConditions(Environment env, Globals globals)
        {
            Flowable expr_13 = default(Flowable);
            // The stream head is compared with Globals.FALSE by reference, so any other head
            // value, not only Globals.TRUE, counts as true.
            if (this.TestSubterm(env, globals).getHead() != Globals.FALSE)
            {
                expr_13 = Globals.FALSE;
            }
            else
            {
                expr_13 = Globals.TRUE;
            }
            Flowable expr_26 = default(Flowable);
            if (expr_13.getHead() != Globals.FALSE)
            {
                Flowable expr_42 = default(Flowable);
                // Fetches the GetCompleteName operation from the symbol table and applies it to
                // the one-element list (Ref). It then passes that result, wrapped as a one-element
                // argument list, to IsARealProperty.
                if (env.lookupVariable(Symbols.IsARealProperty).apply(MUtils.the_sexecuting(Symbols.GetCompleteName, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Ref).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
                {
                    expr_42 = Globals.FALSE;
                }
                else
                {
                    expr_42 = Globals.TRUE;
                }
                if (expr_42.getHead() != Globals.FALSE)
                {
                    Flowable expr_76 = default(Flowable);
                    // This predicate, like IsConst and IsEnumElement below, receives Ref as a
                    // one-element argument list built by crossCons onto Compound.nil.
                    if (env.lookupVariable(Symbols.WillVariableReferenceBecomeProperty).apply(env.lookupVariable(Symbols.Ref).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
                    {
                        expr_76 = Globals.FALSE;
                    }
                    else
                    {
                        expr_76 = Globals.TRUE;
                    }
                    if (expr_76.getHead() != Globals.FALSE)
                    {
                        Flowable expr_98 = default(Flowable);
                        if (env.lookupVariable(Symbols.IsConst).apply(env.lookupVariable(Symbols.Ref).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
                        {
                            expr_98 = Globals.FALSE;
                        }
                        else
                        {
                            expr_98 = Globals.TRUE;
                        }
                        if (expr_98.getHead() != Globals.FALSE)
                        {
                            Flowable expr_118 = default(Flowable);
                            if (this.TestArguments(env, globals).getHead() != Globals.FALSE)
                            {
                                expr_118 = Globals.FALSE;
                            }
                            else
                            {
                                expr_118 = Globals.TRUE;
                            }
                            if (expr_118.getHead() != Globals.FALSE)
                            {
                                Flowable expr_132 = default(Flowable);
                                if (env.lookupVariable(Symbols.IsEnumElement).apply(env.lookupVariable(Symbols.Ref).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
                                {
                                    expr_132 = Globals.FALSE;
                                }
                                else
                                {
                                    expr_132 = Globals.TRUE;
                                }
                                if (expr_132.getHead() != Globals.FALSE)
                                {
                                    // This is the last test, and its negation is written straight
                                    // into expr_26. When every earlier test was false, the answer
                                    // is exactly the negation of TestSingleArgument.
                                    if (this.TestSingleArgument(env, globals).getHead() != Globals.FALSE)
                                    {
                                        expr_26 = Globals.FALSE;
                                    }
                                    else
                                    {
                                        expr_26 = Globals.TRUE;
                                    }
                                }
                                else
                                {
                                    // Each of these else branches records that an earlier test was
                                    // true, which fails the whole check.
                                    expr_26 = Globals.FALSE;
                                }
                            }
                            else
                            {
                                expr_26 = Globals.FALSE;
                            }
                        }
                        else
                        {
                            expr_26 = Globals.FALSE;
                        }
                    }
                    else
                    {
                        expr_26 = Globals.FALSE;
                    }
                }
                else
                {
                    expr_26 = Globals.FALSE;
                }
            }
            else
            {
                expr_26 = Globals.FALSE;
            }
            return expr_26;
        }
		

        /// <summary>
        /// Delegates unchanged to MatchRecursive, so the frames MatchTail receives are those
        /// produced after Ref has been bound.
        /// </summary>
        public Flowable MatchBody(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchRecursive(exp, cframe, env, globals);
        }
		
		

        /// <summary>
        /// Asks the symbol table for the type of Ref and passes that type to GetAncestorAllSources.
        /// Returns Globals.TRUE when the head of the result is a TypeSymbol compound whose single
        /// argument equals FormName or MdiFormName. Only whether the match is empty is used; its
        /// frame is discarded.
        /// </summary>
        public Flowable TestSubterm(Environment env, Globals globals)
        {
            Sexp expr_07 = env.lookupVariable(Symbols.GetAncestorAllSources).apply(MUtils.the_sexecuting(Symbols.GetType, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Ref).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead();
            Flowable expr_60 = null;
            Frame expr_79 = PairFrame.nil;
            if ((expr_60 = this.MatchPrefix(expr_07, expr_79, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }
		
		

        /// <summary>
        /// Combines two alternatives with interleave: MatchHead is tried directly, and
        /// MatchPrefixRest is deferred in a GenericPromise with label 5. The promise state carries
        /// the original frame, so both alternatives start from the same bindings.
        /// </summary>
        public Flowable MatchPrefix(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame expr_12 = cframe;
            Flowable expr_21 = null;
            expr_21 = this.MatchHead(exp, cframe, env, globals);
            Flowable expr_38 = expr_21;
            int label001 = 5;
            return expr_38.interleave(new GenericPromise(this, label001, new object[] { exp, expr_12, env, globals }));
        }
		
		public Flowable MatchPrefixRest(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchPrefixEntry(exp, cframe, env, globals);
        }
		

        public Flowable MatchPrefixEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-null result is handled as a Compound whose cdr is the argument list checked
            // next.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.TypeSymbol)) != null)
            {
                return this.MatchSingleTerminal(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
		

        /// <summary>
        /// Succeeds only for a list of exactly one element equal to UpgradeSymbols.MdiFormName. Nil
        /// fails, a non-nil cdr (a second element) fails, and a different first element fails. For
        /// example, (MdiFormName) returns cframe unchanged, while (MdiFormName x) gives the empty
        /// stream.
        /// </summary>
        public Flowable MatchSingleTerminal(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(UpgradeSymbols.MdiFormName)))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
		

        /// <summary>
        /// First alternative of MatchPrefix: the TypeSymbol compound whose argument list
        /// MatchHeadTerminal checks.
        /// </summary>
        public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.TypeSymbol)) != null)
            {
                return this.MatchHeadTerminal(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
		

        /// <summary>
        /// Same one-element test as MatchSingleTerminal, but against UpgradeSymbols.FormName.
        /// </summary>
        public Flowable MatchHeadTerminal(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(UpgradeSymbols.FormName)))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
		

        /// <summary>
        /// Returns Globals.TRUE when the symbol-table type of Ref is a FunTypeSymbol compound,
        /// whatever its arguments. The TypeParams binding that MatchSegment adds is not kept.
        /// </summary>
        public Flowable TestArguments(Environment env, Globals globals)
        {
            Sexp expr_07 = MUtils.the_sexecuting(Symbols.GetType, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Ref).crossCons(Compound.nil), null, globals).getHead();
            Flowable expr_36 = null;
            Frame expr_55 = PairFrame.nil;
            if ((expr_36 = this.MatchSegment(expr_07, expr_55, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }
		

        public Flowable MatchSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Once the functor is FunTypeSymbol, every argument list succeeds, including an empty
            // one, because the steps after this always return a frame.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.FunTypeSymbol)) != null)
            {
                return this.MatchSegmentRest(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
		

        public Flowable MatchSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.AddSegmentBinding(exp, exp, cframe, env, globals);
        }
		

        public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Binds Symbols.TypeParams to a SegmentAtom spanning the argument list up to
            // Compound.nil, and returns the frame that addBinding produces.
            return cframe = cframe.addBinding(new Binding(Symbols.TypeParams, new SegmentAtom(exp, Compound.nil)));
        }
		

        /// <summary>
        /// Takes the head of Ref's value in the adjoined environment. Returns Globals.TRUE when
        /// AMHelper.isType says that value is of type Vb6FieldToProperty.
        /// </summary>
        public Flowable TestSingleArgument(Environment env, Globals globals)
        {
            Sexp expr_07 = env.lookupVariable(Symbols.Ref).getHead();
            Flowable expr_33 = null;
            if ((expr_33 = this.MatchTypeOf(expr_07, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }
		

        public Flowable MatchTypeOf(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (!AMHelper.isType(Symbols.Vb6FieldToProperty, expr, env, globals))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
		
		/// <summary>
		/// Matches the expression's shape through MatchChecked, then binds Ref for each resulting
		/// frame via label 4. The original exp is saved in state, not the value wfeCheckExpression
		/// returns, so Ref holds the expression as it was received.
		/// </summary>
		public Flowable MatchRecursive(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable expr_12 = null;
            expr_12 = this.MatchChecked(exp, cframe, env, globals);

            Flowable expr_23 = expr_12;
            int label001 = 4;
            return expr_23.flatmap((InternalFunction)new GenericInternalFunction(this, label001, new object[] { exp, env, globals }));
        }
		
		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Adds the Ref binding on top of the bindings collected so far, which already include
            // Rest.
            cframe = cframe.addBinding(new Binding(Symbols.Ref, exp));
			return cframe;
        }
		
		
        public Flowable MatchChecked(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result from wfeCheckExpression means no match. A non-null result is handled
            // as a Compound.
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return this.MatchCompoundPair((Compound)exp, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
		

        /// <summary>
        /// The first element must match one of the four marker symbols, and an empty list fails.
        /// Each resulting frame continues with label 3, which binds Rest to the remaining elements.
        /// For example, for (IdSymbol a b) the head matches MatchUnderscoreMarker and Rest is bound
        /// to the segment (a b).
        /// </summary>
        public Flowable MatchCompoundPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable expr_25 = this.MatchElement(exp.car, cframe, env, globals);
                int label001 = 3;
                return expr_25.flatmap((InternalFunction)new GenericInternalFunction(this, label001, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
            
        }
		
		public Flowable MatchSegmentCompound(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.AddSegmentCompoundBinding(exp, exp, cframe, env, globals);
        }
		
		/// <summary>
		/// This step has no failing case, so any tail is bound to Rest as a SegmentAtom, including
		/// nil for a one-element list.
		/// </summary>
		public Flowable AddSegmentCompoundBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.Rest, new SegmentAtom(exp, Compound.nil)));
        }
		
		/// <summary>
		/// Tries four alternatives in a chain of interleaves: IdSymbol here, then DotSymbol (label
		/// 2), DotWithSymbol (label 1) and ValInArraySymbol (label 0) through promises. Every
		/// alternative that succeeds contributes its own copy of cframe.
		/// </summary>
		public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame expr_12 = cframe;
            Flowable expr_21 = null;
            expr_21 = this.MatchUnderscoreMarker(exp, cframe, env, globals);
            Flowable expr_38 = expr_21;
            int label001 = 2;
            return expr_38.interleave(new GenericPromise(this, label001, new object[] { exp, expr_12, env, globals }));
        }
		
        /// <summary>
        /// Matches either the bare symbol or a typed expression whose inner expression is that
        /// symbol. The other marker methods below use the same test with a different symbol.
        /// </summary>
        public Flowable MatchEllipsisMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((!exp.equalp(Symbols.ValInArraySymbol) && (!exp.typedExpressionp() || !exp.getExpression().equalp(Symbols.ValInArraySymbol))))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
		

        /// <summary>
        /// Same test against Symbols.DotWithSymbol; reached through case 1 of call.
        /// </summary>
        public Flowable MatchSeparatorMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((!exp.equalp(Symbols.DotWithSymbol) && (!exp.typedExpressionp() || !exp.getExpression().equalp(Symbols.DotWithSymbol))))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
		

        /// <summary>
        /// Same test against Symbols.DotSymbol; reached through case 2 of call.
        /// </summary>
        public Flowable MatchEscapeMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((!exp.equalp(Symbols.DotSymbol) && (!exp.typedExpressionp() || !exp.getExpression().equalp(Symbols.DotSymbol))))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
		

        /// <summary>
        /// Same test against Symbols.IdSymbol; this is the alternative MatchElement tries first.
        /// </summary>
        public Flowable MatchUnderscoreMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((!exp.equalp(Symbols.IdSymbol) && (!exp.typedExpressionp() || !exp.getExpression().equalp(Symbols.IdSymbol))))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
		

        /// <summary>
        /// Succeeds with cframe when AMHelper.isType classifies exp as
        /// VbInconsistentExpressionFromSharedFile. MatchSequence treats a success here as grounds
        /// to reject the expression.
        /// </summary>
        public Flowable MatchTypeTag(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!AMHelper.isType(Symbols.VbInconsistentExpressionFromSharedFile, exp, env, globals))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
		
        /// <summary>
        /// Resumes a continuation. The label chosen when a GenericInternalFunction or
        /// GenericPromise was created selects the step, and state holds the values saved at that
        /// point. arg is the element flatmap supplies: a Frame, or a truth value for label 6.
        /// Promise cases 5, 2, 1 and 0 read everything from state.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
			Flowable expr_00 = default(Flowable);
			Flowable expr_13;
			bool expr_16;
            switch (label)
            {
				case 8:
					expr_00 = this.MatchTail((Sexp)state[0], ((Frame)arg), (Environment)state[1], (Globals)state[2]);
					break;
				case 7:
					expr_13 = null;
					expr_13 = this.CheckAllConditions(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1]);
					// An empty result from CheckAllConditions means no match for this frame.
					expr_16 = expr_13 != KStream.theEmptyStream;
					if (!expr_16)
					{
						expr_00 = KStream.theEmptyStream;
					}
					else
					{
						// For a single value, which is what CheckAllConditions returns,
						// Globals.FALSE rejects the frame. Any other value passes the frame arg
						// through as the match.
						expr_16 = !expr_13.isSingletonStream();
						if (!expr_16)
						{
							expr_16 = expr_13 == Globals.FALSE;
							if (!expr_16)
							{
								return arg;
							}
							expr_00 = KStream.theEmptyStream;
						}
						else
						{
							Flowable expr_57 = expr_13;
							int label006 = 6;
							// A multi-valued result is filtered element by element through label
							// 6. That step keeps the frame once for each element that is not
							// Globals.FALSE.
							return expr_57.flatmap((InternalFunction)new GenericInternalFunction(this, label006, new object[] { arg }));
						}
					}
					break;
				case 6:
					// arg here is one truth value, and state[0] is the frame saved by case 7.
					expr_16 = !((Flowable)arg != Globals.FALSE);
					if (!expr_16)
					{
						expr_00 = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 5:
					expr_00 = this.MatchPrefixRest((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 4:
					expr_00 = this.BindExpression((Sexp)state[0], ((Frame)arg), (Environment)state[1], (Globals)state[2]);
					break;
				case 3:
					expr_00 = this.MatchSegmentCompound((Compound)state[0], ((Frame)arg), (Environment)state[1], (Globals)state[2]);
					break;
				case 2:
					// Chains the remaining marker alternatives: DotSymbol now, with DotWithSymbol
					// deferred to label 1, which in turn defers ValInArraySymbol to label 0.
					Flowable expr_171 = this.MatchEscapeMarker((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					int label001 = 1;
					return expr_171.interleave(new GenericPromise(this, label001, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] }));
				case 1:
					Flowable expr_190 = this.MatchSeparatorMarker((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					int label000 = 0;
					return expr_190.interleave(new GenericPromise(this, label000, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] }));
				case 0:
					expr_00 = this.MatchEllipsisMarker((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
			}
			return expr_00;
        }
		
        
        /// <summary>
        /// Stores env and globals and sets type to Vb6AssignableParamByRef. It then defines that
        /// symbol in env as this instance, so the matcher can be looked up by name in that
        /// environment.
        /// </summary>
        public ClauseMatcher(Environment e, Globals g)
        {
			this.env = e;
            this.globals = g;
            this.type = Symbols.Vb6AssignableParamByRef;
            this.env.defineVariable(Symbols.Vb6AssignableParamByRef, this);
        }
		
        /// <summary>
        /// Entry point: starts from PairFrame.nil, so every binding in a result frame (Rest, Ref)
        /// comes from this match. The env parameter, not the stored field, is used for the run.
        /// </summary>
        public override Flowable smatch(Sexp exp, Environment env, Globals globals)
        {
            Flowable expr_07 = default(Flowable);
			Frame expr_12 = PairFrame.nil;
            expr_07 = this.MatchSequence(exp, expr_12, env, globals);
            return expr_07;
        }
    }
}
