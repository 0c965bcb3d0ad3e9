/*
 * Implements five pattern-matching closures for a rule-based rewriter, picked by closureid.
 * Closure 0 finds a bag element whose type matches a given name. Closure 3 maps closure 4 over a
 * segment of elements. Closures 4 and 2 pass one element to a modifier-update rule. Closure 1
 * rewrites an Enum or Structure form so its modifiers become Public. Matching returns lazy streams
 * of binding frames, and each later step runs through call, which picks the step by label and
 * reads its arguments from a state array.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq
{
    /// <summary>
    /// Holds one compiled closure. apply runs the case chosen by closureid, and call resumes a
    /// match step that was deferred by a flatmap or interleave.
    /// </summary>
    [System.SerializableAttribute()]
    public class QueryClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
		/// <summary>
		/// Chooses the case in apply. Only 0 to 4 are handled, and getcopy and MatchRest pass the
		/// id on to new instances.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only env is handed to the base class. globals is not stored, so later methods get
		/// globals through their own parameters.
		/// </summary>
		public  QueryClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
			this.closureid = cid;
        }

        /// <summary>
        /// Continuation dispatcher for GenericInternalFunction and GenericPromise objects built in
        /// this class. Each label casts state by position, so the cast order here must match the
        /// object[] built at the creating site.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // A label with no case leaves result null.
            switch(label)
            {
						// Per-frame continuation for closure 3 under CallXOperator. It adjoins
						// each produced frame to the closure's env and maps the elements of that
						// frame. The adjoined environment is put in the shared
						// InternalFunction.addjoinresult before it is used.
						case 9:
							InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
							result = this.MatchRest(InternalFunction.addjoinresult, (Globals)state[0]);
							break;

						// Deferred retry for the Structure split scan. It restarts
						// MatchSegmentLoop one cell past the position that just matched, keeping
						// the original segment start (state[1]) and the frame from before
						// AttributeListName was bound (state[2]).
						case 8:
							result = this.MatchSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
							break;

						// After StringP accepts the structure name, this binds the remaining items
						// as StructureRest on the frame that passed (arg).
						case 7:
							result = this.BindRestSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
							break;

						// Filter step for a StringP result with several values. Each non-FALSE
						// value gives the saved frame again, and FALSE gives nothing.
						case 6:
							if(arg != Globals.FALSE)
							{
								result = (Flowable)state[0];
							}
							else
							{
								return KStream.theEmptyStream;
							}
							break;

						// After StringP accepts the enum name, this binds Modifiers and EnumRest
						// from the items that follow it.
						case 5:
							result = this.MatchSubsequent((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
							break;

						// Same FALSE filter as label 6, used on the Enum path by CheckTailMatch.
						case 4:
							if(arg != Globals.FALSE)
							{
								result = (Flowable)state[0];
							}
							else
							{
								return KStream.theEmptyStream;
							}
							break;

						// Per-frame continuation for closure 0 under CallXOperator. Every frame
						// that matched gives TRUE.
						case 3:
							InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
							result = this.AlwaysTrue(InternalFunction.addjoinresult, (Globals)state[0]);
							break;

						// Deferred retry for the bag-element scan. It resumes MatchRepeatedSegment
						// at the next cell, using the same segment start and the frame from before
						// SOne was bound.
						case 2:
							result = this.MatchRepeatedSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
							break;

						// After a bag element matched, this binds the list items that follow it as
						// STwo.
						case 1:
							result = this.BindRepeatedSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
							break;

						// Runs after the type check on the bag's second argument. The match needs
						// exactly one more argument.
						case 0:
							result = this.MatchEmptyCheck((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
							break;
			}

			return result;
	}

        /// <summary>
        /// Runs the closure's case on args. If the argument shape does not match, the result
        /// depends on exp. Under CallXOperator it is the empty stream, a SymbolAtom exp is returned
        /// as is, and any other exp throws OutOfTheLanguageException.
        /// </summary>
        public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingMatcher = null;
			// Cases 4, 2 and 1 use only the first binding frame. Cases 3 and 0 use all frames only
			// when exp is CallXOperator.
			switch(closureid)
			{
				// Needs exactly one argument, which is bound as Element and passed to the
				// modifier-update rule.
				case 4:
					bindingMatcher = this.BindFirstItem(args,env, globals);
					if(bindingMatcher != KStream.theEmptyStream)
					{
						result = this.ApplyFirstItemRule(env.adjoin((Frame)bindingMatcher.getHead()), globals);
					}
					break;

				// Needs one SegmentAtom argument. Its items are bound as Elements.
				case 3:
					bindingMatcher = this.EvaluateHead(args,env, globals);
					if(bindingMatcher != KStream.theEmptyStream)
					{
						// Outside CallXOperator only the head frame is used. Under CallXOperator
						// flatmap runs label 9 once for each frame.
						if(exp != TransformationSymbols.CallXOperator)
						{
							result = this.MatchRest(env.adjoin((Frame)bindingMatcher.getHead()), globals);
						}
						else
						{
							// The state array holds only globals, which matches label 9 reading
							// state[0] as Globals.
							result = bindingMatcher.flatmap(new GenericInternalFunction(this, 9, new object[] { globals }));
						}
					}
					break;

				// Same one-argument shape and rule as case 4.
				case 2:
					bindingMatcher = this.BindSingleItem(args,env, globals);
					if(bindingMatcher != KStream.theEmptyStream)
					{
						result = this.ApplySingleItemRule(env.adjoin((Frame)bindingMatcher.getHead()), globals);
					}
					break;

				// Binds the single argument as Element, then rewrites it through DefineAndForce.
				case 1:
					bindingMatcher = this.BindItemValue(args,env, globals);
					if(bindingMatcher != KStream.theEmptyStream)
					{
						result = this.DefineAndForce(env.adjoin((Frame)bindingMatcher.getHead()), globals);
					}
					break;

				// Needs a type name followed by one SegmentAtom. It yields one frame for each bag
				// element in the segment whose type equals that name.
				case 0:
					bindingMatcher = this.MatchPair(args,env, globals);
					if(bindingMatcher != KStream.theEmptyStream)
					{
						if(exp != TransformationSymbols.CallXOperator)
						{
							result = this.AlwaysTrue(env.adjoin((Frame)bindingMatcher.getHead()), globals);
						}
						else
						{
							result = bindingMatcher.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
						}
					}
					break;
			}
			// Every Bind or Match helper above returns KStream.theEmptyStream when the shape does
			// not match, so this test catches any failed case.
			if(bindingMatcher == KStream.theEmptyStream)
			{
				if(exp == TransformationSymbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					// A bare symbol that did not match is passed through without change.
					result = exp;
				}
				else
				{
					// Any other non-matching expression is rejected.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
            return result;
		}

		/// <summary>
		/// Makes a closure of the same kind over another environment. The constructor does not
		/// store globals, so the null has no effect here.
		/// </summary>
		public  override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Environment env)
		{
			return new QueryClosure2(this.closureid, env,null);
		}

		/// <summary>
		/// Succeeds only on a list of exactly one item, starting from an empty frame.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame bindingMatcher = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if(exp != Compound.nil && exp.cdr == Compound.nil)
				{
					return this.EvaluateSegmentItem(exp.car, bindingMatcher, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
		}

		/// <summary>
		/// The item must be a SegmentAtom. Any other item fails with the empty stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				if(exp is SegmentAtom)
				{
					return this.EvaluateSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
		}

		/// <summary>
		/// Passes the segment list as both the current and the initial position.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
					return this.BindSegment(exp,exp,cframe, env, globals);
		}

		/// <summary>
		/// Binds Elements to a new SegmentAtom running from exp to the end of the list. iseg is not
		/// used here.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
					return cframe.addBinding(new Binding(TransformationSymbols.Elements, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		/// <summary>
		/// Calls the MapSegment procedure with a new closure 4 over this env and the Elements
		/// segment. The mapping runs the modifier-update rule on each element.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
					return env.lookupVariable(TransformationSymbols.MapSegment).apply(new QueryClosure2(4, env, globals).crossCons(env.lookupVariable(TransformationSymbols.Elements).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
		}

		/// <summary>
		/// Succeeds only on a single-item list, binding that item as Element. Otherwise it returns
		/// the empty stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame bindingMatcher = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if(exp != Compound.nil && exp.cdr == Compound.nil)
				{
					bindingMatcher = bindingMatcher.addBinding(new Binding(TransformationSymbols.Element, (Flowable)exp.car));
					return bindingMatcher;
				}
				else
				{
					return KStream.theEmptyStream;
				}
		}

		/// <summary>
		/// Calls ProcessElementUpdateFromPrivateToPublicModifierIfRequired with Element as its only
		/// argument.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFirstItemRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
					return env.lookupVariable(TransformationSymbols.ProcessElementUpdateFromPrivateToPublicModifierIfRequired).apply(env.lookupVariable(TransformationSymbols.Element).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}

		/// <summary>
		/// Same shape check and Element binding as BindFirstItem.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame bindingMatcher = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if(exp != Compound.nil && exp.cdr == Compound.nil)
				{
					bindingMatcher = bindingMatcher.addBinding(new Binding(TransformationSymbols.Element, (Flowable)exp.car));
					return bindingMatcher;
				}
				else
				{
					return KStream.theEmptyStream;
				}
		}

		/// <summary>
		/// Same call as ApplyFirstItemRule.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySingleItemRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
					return env.lookupVariable(TransformationSymbols.ProcessElementUpdateFromPrivateToPublicModifierIfRequired).apply(env.lookupVariable(TransformationSymbols.Element).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}

		/// <summary>
		/// Same shape check and Element binding as BindFirstItem.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindItemValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame bindingMatcher = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if(exp != Compound.nil && exp.cdr == Compound.nil)
				{
					bindingMatcher = bindingMatcher.addBinding(new Binding(TransformationSymbols.Element, (Flowable)exp.car));
					return bindingMatcher;
				}
				else
				{
					return KStream.theEmptyStream;
				}
		}

		/// <summary>
		/// Result starts out as the element itself and is forced at once. MatchSequence may then
		/// replace it through setVariable. Result is read again afterwards, so the return value is
		/// the rewritten form if a rewrite happened and the original element otherwise.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAndForce(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				((Sexp)env.defineVariable(TransformationSymbols.Result, env.lookupVariable(TransformationSymbols.Element))).forceAllSolutions();
				// The return value of MatchSequence is thrown away. It is forced only so that its
				// setVariable on Result runs before the lookup below.
				this.MatchSequence(env, globals).forceAllSolutions();
				// Reads Result again so that any change made inside MatchSequence is seen.
				return env.lookupVariable(TransformationSymbols.Result);
		}

		/// <summary>
		/// Tries the Enum pattern first and the Structure pattern second, using only the first
		/// frame of whichever matches. It rewrites only when the type name is found in
		/// DefaultOptionalArgsValuesGlobal. If neither pattern matches it returns Compound.nil.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(TransformationSymbols.Element).getHead();
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// The Enum form is read as (Enum name modifiers rest...), and the name must pass
				// StringP.
				if((matchresult = this.MatchFunctorPrefix(head, cframe, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)matchresult.getHead());
					// If the enum's name is not listed in DefaultOptionalArgsValuesGlobal, Result
					// stays unchanged and TRUE is returned.
					if(env.lookupVariable(TransformationSymbols.ExistTypeNameInDefaultOptionalArgsValuesP).apply(env.lookupVariable(TransformationSymbols.EnumTypeName).crossCons(env.lookupVariable(TransformationSymbols.DefaultOptionalArgsValuesGlobal).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() == Globals.FALSE)
					{
						return Globals.TRUE;
					}
					else
					{
						// Builds (Enum name <Public()> rest...). The old modifiers are dropped,
						// and crossAppend splices the EnumRest items in place instead of nesting
						// them.
						return env.setVariable(TransformationSymbols.Result, env.lookupVariable(TransformationSymbols.Enum).apply(env.lookupVariable(TransformationSymbols.EnumTypeName).crossCons(env.lookupVariable(TransformationSymbols.Public).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(TransformationSymbols.EnumRest).crossAppend((Flowable)Compound.nil))), (Flowable)null, globals));
					}
				}
				else if((matchresult = this.MatchFunctorTail(head, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// The Structure form is read as (Structure attrs... modifiers name rest...).
					// Its frame comes from the first split that MatchSegmentLoop finds.
					env = env.adjoin((Frame)matchresult.getHead());
					if(env.lookupVariable(TransformationSymbols.ExistTypeNameInDefaultOptionalArgsValuesP).apply(env.lookupVariable(TransformationSymbols.StructureTypeName).crossCons(env.lookupVariable(TransformationSymbols.DefaultOptionalArgsValuesGlobal).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() == Globals.FALSE)
					{
						return Globals.TRUE;
					}
					else
					{
						// Builds (Structure attrs... <Public()> name rest...). The attribute items
						// and the rest are spliced in, and the modifiers are replaced by the
						// result of Public().
						return env.setVariable(TransformationSymbols.Result, env.lookupVariable(TransformationSymbols.Structure).apply(env.lookupVariable(TransformationSymbols.AttributeListName).crossAppend(env.lookupVariable(TransformationSymbols.Public).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(TransformationSymbols.StructureTypeName).crossCons(env.lookupVariable(TransformationSymbols.StructureRest).crossAppend((Flowable)Compound.nil)))), (Flowable)null, globals));
					}
				}
				else
				{
					// Neither pattern matched. DefineAndForce ignores this value, so Result stays
					// as Element.
					return Compound.nil;
				}
		}

		/// <summary>
		/// wfeFunctorCheckExpression returns null unless the functor of exp is Structure. When it
		/// matches, its non-null result is treated as a Compound whose cdr holds the arguments.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)TransformationSymbols.Structure)) != null)
				{
					return this.MatchTailSegment(((Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
		}

		/// <summary>
		/// The scan starts with the whole argument list as both the current and the initial
		/// position.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
					return this.MatchSegmentLoop(exp,exp,cframe, env, globals);
		}

		/// <summary>
		/// Tries each split point in turn. The items before exp form the attribute segment, and
		/// exp's first item must be the modifiers. For example, with (a m n r), the split before m
		/// tries m as the modifiers and n as the name. The first split that succeeds is returned,
		/// and a lazy promise (label 8) tries the later splits.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
					// seg is shared with the binding, so each setEnd below makes the bound
					// AttributeListName segment one item longer.
					cframe = cframe.addBinding(new Binding(TransformationSymbols.AttributeListName, (Flowable)seg));
                    while (exp != Compound.nil)
                    {
                        // The method returns as soon as a split matches, so seg is not changed
                        // after the returned frame has captured it.
                        if((matchresult = this.MatchHeadElement(exp, cframe,env, globals)) != KStream.theEmptyStream)
                        {
							return matchresult.
								interleave(  new GenericPromise( this,8,new object[] { exp,iseg,frame, env, globals }) );
						}
                        else
                        {
							// This split failed, so the attribute prefix grows by one item.
							exp = exp.cdr;
                            seg.setEnd(exp);
                        }
                    }
                    // Here exp is nil, so MatchHeadElement returns the empty stream.
                    return this.MatchHeadElement(exp,cframe, env, globals);
		}

		/// <summary>
		/// Needs at least two items: the first becomes Modifiers and the second becomes
		/// StructureTypeName. The rest is then bound through label 7.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				if(exp != Compound.nil)
				{
					// cframe is a local reassignment, so this binding does not reach the caller's
					// frame.
					cframe = cframe.addBinding(new Binding(TransformationSymbols.Modifiers, (Flowable)exp.car));
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}

				if(exp != Compound.nil )
				{
					// The name is checked with StringP, and then every accepted frame gets
					// StructureRest bound to the items after the name.
					return this.CheckMatchResult(this.BindCurrentItem(exp.car,cframe,env, globals), env, globals).flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
				}
				else
				{
					return KStream.theEmptyStream;
				}
		}

		/// <summary>
		/// Uses the remaining list as both the current and the initial position.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
					return this.BindRemainderSegment(exp,exp,cframe, env, globals);
		}

		/// <summary>
		/// StructureRest runs from exp to the end of the list. An empty remainder gives an empty
		/// segment.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainderSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
					return cframe.addBinding(new Binding(TransformationSymbols.StructureRest, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		/// <summary>
		/// Keeps matchresult only if StringP holds for StructureTypeName in it. A single value is
		/// tested directly. A result with several values is filtered lazily through label 6, giving
		/// one copy of the frame for each non-FALSE value.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tempresult = null;

				if(matchresult == KStream.theEmptyStream)
				{
					return KStream.theEmptyStream;
				}

				// matchresult here is the frame returned by BindCurrentItem. It is adjoined so
				// that StringP can see the new binding.
				tempresult = this.ApplyPostMatch(env.adjoin((Frame)matchresult), globals);
				if(tempresult == KStream.theEmptyStream)
				{
					tempresult = KStream.theEmptyStream;
				}
				else if(tempresult.isSingletonStream())
				{
					// Any single value other than FALSE counts as a pass.
					if(tempresult != Globals.FALSE)
					{
						tempresult = matchresult;
					}
					else
					{
						tempresult = KStream.theEmptyStream;
					}
				}
				else
				{
					// The frame is passed through state[0], which label 6 returns for each
					// non-FALSE value.
					tempresult = tempresult.flatmap(new GenericInternalFunction(this, 6, new object[] { matchresult }));
				}
				return tempresult;
		}

		/// <summary>
		/// Applies StringP to the structure type name.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPostMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
					return env.lookupVariable(TransformationSymbols.StringP).apply(env.lookupVariable(TransformationSymbols.StructureTypeName).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}

		/// <summary>
		/// Binds StructureTypeName on a new frame, which is returned as a single-frame stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCurrentItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
					cframe = cframe.addBinding(new Binding(TransformationSymbols.StructureTypeName, (Flowable)exp));
					return cframe;
		}

		/// <summary>
		/// wfeFunctorCheckExpression returns null unless the functor of exp is Enum.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)TransformationSymbols.Enum)) != null)
				{
					return this.MatchPrefixTail(((Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
		}

		/// <summary>
		/// The first argument is the enum name. It is bound, checked with StringP, and then passed
		/// on through label 5 with the arguments that follow it.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				if(exp != Compound.nil)
				{
					// exp.cdr is the list after the name, which MatchSubsequent receives as its
					// exp.
					return this.CheckTailMatch(this.BindHeadItem(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
				}
				else
				{
					return KStream.theEmptyStream;
				}
		}

		/// <summary>
		/// Needs at least one item after the name. That item becomes Modifiers, and everything
		/// after it, possibly nothing, becomes EnumRest.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubsequent(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				if(exp != Compound.nil)
				{
					cframe = cframe.addBinding(new Binding(TransformationSymbols.Modifiers, (Flowable)exp.car));
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}

				// The remaining list is passed as both the current and the initial position.
				return this.BindTailSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// EnumRest runs from exp to the end of the list. iseg is not used.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
					return cframe.addBinding(new Binding(TransformationSymbols.EnumRest, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		/// <summary>
		/// Same filtering as CheckMatchResult, but it tests EnumTypeName and uses label 4 for
		/// results with several values.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTailMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tempresult = null;

				if(matchresult == KStream.theEmptyStream)
				{
					return KStream.theEmptyStream;
				}

				// The adjoined frame is what makes EnumTypeName visible to StringP.
				tempresult = this.ApplyTailMatch(env.adjoin((Frame)matchresult), globals);
				if(tempresult == KStream.theEmptyStream)
				{
					tempresult = KStream.theEmptyStream;
				}
				else if(tempresult.isSingletonStream())
				{
					if(tempresult != Globals.FALSE)
					{
						tempresult = matchresult;
					}
					else
					{
						tempresult = KStream.theEmptyStream;
					}
				}
				else
				{
					// The frame is passed through state[0], which label 4 returns for each
					// non-FALSE value.
					tempresult = tempresult.flatmap(new GenericInternalFunction(this, 4, new object[] { matchresult }));
				}
				return tempresult;
		}

		/// <summary>
		/// Applies StringP to the enum type name.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTailMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
					return env.lookupVariable(TransformationSymbols.StringP).apply(env.lookupVariable(TransformationSymbols.EnumTypeName).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}

		/// <summary>
		/// Binds EnumTypeName on a new frame.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
					cframe = cframe.addBinding(new Binding(TransformationSymbols.EnumTypeName, (Flowable)exp));
					return cframe;
		}

		/// <summary>
		/// Needs exactly two arguments. The first is bound as TypeName and the second must be a
		/// SegmentAtom.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame bindingMatcher = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if(exp != Compound.nil)
				{
					// TypeName is read later by MatchEqualItem through cframe.getBinding.
					bindingMatcher = bindingMatcher.addBinding(new Binding(TransformationSymbols.TypeName, (Flowable)exp.car));
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}

				// Anything other than exactly one item after the type name fails.
				if(exp != Compound.nil && exp.cdr == Compound.nil)
				{
					return this.MatchSegmentValue(exp.car, bindingMatcher, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
		}

		/// <summary>
		/// Only a SegmentAtom can be scanned. Any other value fails.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				if(exp is SegmentAtom)
				{
					return this.MatchSegmentCompound(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
		}

		/// <summary>
		/// Scans the segment's items from the first position.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
					return this.MatchRepeatedSegment(exp,exp,cframe, env, globals);
		}

		/// <summary>
		/// Looks for each item in the list that is a matching bag element. SOne holds the items
		/// before it and STwo the items after it. For example, in (a b c) where only b matches, the
		/// first try with a fails, so SOne grows to (a), and b then matches with STwo = (c). The
		/// label 2 promise goes on to search from c.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
					// seg is mutated by setEnd, so the bound SOne always covers the items from
					// iseg up to the current exp.
					cframe = cframe.addBinding(new Binding(TransformationSymbols.SOne, (Flowable)seg));
                    while (exp != Compound.nil)
                    {
                        // The method returns on the first match, before seg changes again. Later
                        // matches come from the promise, which builds a new seg from the same
                        // start.
                        if((matchresult = this.MatchRepeatedTail(exp, cframe,env, globals)) != KStream.theEmptyStream)
                        {
							return matchresult.
								interleave(  new GenericPromise( this,2,new object[] { exp,iseg,frame, env, globals }) );
						}
                        else
                        {
							// No match here, so the scan moves one item on and SOne grows to
							// include the rejected item.
							exp = exp.cdr;
                            seg.setEnd(exp);
                        }
                    }
                    // The loop has reached nil, so this gives the empty stream.
                    return this.MatchRepeatedTail(exp,cframe, env, globals);
		}

		/// <summary>
		/// Tests the current item as a bag element. For each frame that matches, label 1 binds STwo
		/// to the items after it.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatedTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				if(exp != Compound.nil)
				{
					// exp.cdr is passed in state[0] as the part after the matched element.
					return this.MatchRepeatedItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
				}
				else
				{
					return KStream.theEmptyStream;
				}
		}

		/// <summary>
		/// The tail list is passed as both the current and the initial position.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRepeatedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
					return this.BindSecondSegment(exp,exp,cframe, env, globals);
		}

		/// <summary>
		/// STwo runs from exp to the end of the list. If the matched item was last, it is an empty
		/// segment.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
					return cframe.addBinding(new Binding(TransformationSymbols.STwo, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		/// <summary>
		/// wfeFunctorCheckExpression returns null unless the functor of exp is Bag. Its arguments
		/// are then checked by MatchRepeatedRest.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatedItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)TransformationSymbols.Bag)) != null)
				{
					return this.MatchRepeatedRest(((Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
		}

		/// <summary>
		/// The Bag needs exactly three arguments. The first may be anything, the second must be
		/// (TypeSymbol x) with x equal to TypeName, and the third may be anything (checked by label
		/// 0).
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatedRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				if(exp != Compound.nil)
				{
					// The first argument of the Bag is skipped without being checked or bound.
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}

				if(exp != Compound.nil)
				{
					// state[0] is the list after the second argument, which MatchEmptyCheck
					// requires to hold exactly one item.
					return this.MatchFirstFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
				}
				else
				{
					return KStream.theEmptyStream;
				}
		}

		/// <summary>
		/// Passes the frame through only when exactly one item is left.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyCheck(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				if(exp != Compound.nil && exp.cdr == Compound.nil)
				{
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
		}

		/// <summary>
		/// wfeFunctorCheckExpression returns null unless the functor of exp is TypeSymbol.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)TransformationSymbols.TypeSymbol)) != null)
				{
					return this.MatchEqualItem(((Compound)exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
		}

		/// <summary>
		/// The TypeSymbol form needs exactly one argument, and it must be equalp to the TypeName
		/// bound by MatchPair.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEqualItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				// cframe must already contain TypeName, which every path from MatchPair provides.
				if(exp != Compound.nil && exp.cdr == Compound.nil && cframe.getBinding(TransformationSymbols.TypeName).firstValue().equalp(exp.car))
				{
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
		}

		/// <summary>
		/// The result for closure 0 once a match exists. It ignores env and globals.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable AlwaysTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				return Globals.TRUE;
		}
    }
}
