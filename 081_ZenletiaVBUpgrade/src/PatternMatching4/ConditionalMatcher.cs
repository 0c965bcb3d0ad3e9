/*
 * Decides whether a generated declaration gets the friend or the public modifier keyword, and
 * supplies a list matcher that works on frames. On execution the body registers query and relation
 * closures once, creates two fresh segments, and computes Modifier through a chain of flatmapped
 * steps that behaves like a short-circuit "or". The matcher walks a list's leading attribute-list
 * records, requires each later record to repeat the first record's arguments, and then binds ten
 * trailing fields by position. The labels passed to GenericInternalFunction and GenericPromise
 * match the cases of call, which maps each label and its captured state array back onto a method.
 */
using System;

namespace Zenletia.VBUpgrade.PatternMatching4 {
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;


    /// <summary>
    /// A type constructor registered under WfcObject; its environment and globals come from the
    /// constructor and are captured again in each continuation's state array.
    /// </summary>
    [Serializable]
    public class ConditionalMatcher : TypeConstructor {
        /// <summary>
        /// Binds a new matcher to functor in env; the constructor has already bound the same
        /// instance to WfcObject, so the matcher is reachable under both names.
        /// </summary>
        public static Flowable Install(SymbolAtom functor, Environment env, Globals globals) {
            return env.defineVariable(functor, new ConditionalMatcher(env, globals));
        }
        
        public override void execbody(Environment env, Globals globals) {
            // Method registration happens only while the environment is uninitialized, but the
            // variable definitions below run on every execution, so Modifier is recomputed each
            // time. Some symbols receive several closures, which differ by their label.
            if (!env.IsInitialized()) {
                env.defineMethod(
                    SymbolCatalog.SetModifier, 
                    new QueryClosure(0, env, globals)
                  );
                env.defineMethod(
                    SymbolCatalog.GetConstDecl, 
                    new QueryClosure(1, env, globals)
                  );
                env.defineMethod(
                    SymbolCatalog.GetConstDecl, 
                    new QueryClosure(2, env, globals)
                  );
                env.defineMethod(
                    SymbolCatalog.FlattenCode, 
                    new QueryClosure(3, env, globals)
                  );
                env.defineMethod(
                    SymbolCatalog.FlattenCode, 
                    new RelationClosure(0, env, globals)
                  );
                env.defineMethod(
                    SymbolCatalog.FlattenCode, 
                    new RelationClosure(1, env, globals)
                  );
                env.defineMethod(
                    SymbolCatalog.ResTo, 
                    new RelationClosure(2, env, globals)
                  );
            }
            // ConstDecl and Decls each receive the result of their own call to the Segment
            // function with no arguments, so they do not share one value.
            env.defineVariable(
                SymbolCatalog.ConstDecl, 
                env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals)
              );
            env.defineVariable(
                SymbolCatalog.Decls, 
                env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals)
              );
            // The inner operand is TRUE only when a user control is being migrated and the current
            // project's project-type option is not equal to ControlName; otherwise it is FALSE.
            // Label 4 passes it to ReduceCondition, which falls through to MigratingStandardExe
            // and then to TestMatch. If the final head is FALSE, the modifier is the public
            // keyword; otherwise it is the friend keyword. Example: no user control,
            // MigratingStandardExe FALSE and TestMatch TRUE give friend.
            env.defineVariable(
                SymbolCatalog.Modifier,
                (((env.lookupVariable(SymbolCatalog.IsMigratingUsercontrol).getHead() != Globals.FALSE) 
                    ? ((env.lookupVariable(SymbolCatalog.EqualQuery).apply(env.lookupVariable(SymbolCatalog.CrsprojectinfoGetoption)
                      .apply(env.lookupVariable(SymbolCatalog.Getproject).apply(Compound.nil, null, globals)
                        .crossCons(((Sexp)(SexpressionConstants.ProjectTypeKey)).crossCons(Compound.nil)), null, globals)
                          .crossCons(((Sexp)(SexpressionConstants.ControlName)).crossCons(Compound.nil)), null, globals)
                            .getHead() != Globals.FALSE) 
                              ? Globals.FALSE 
                              : Globals.TRUE) 
                      : Globals.FALSE)
                        .flatmap(
                          new GenericInternalFunction(
                              this, 
                              4, 
                              new object[]{(((Environment)(env))), 
                                           (((Globals)(globals)))}
                            )
                        )
                          .getHead() == Globals.FALSE) 
                              ? env.lookupVariable(SymbolCatalog.PublicModifierKeyword).apply(Compound.nil, null, globals) 
                              : env.lookupVariable(SymbolCatalog.FriendModifierKeyword).apply(Compound.nil, null, globals) 
              );
        }
        
        /// <summary>
        /// First link of the chain: any value other than FALSE becomes the result, while FALSE
        /// defers to the next condition. A value for which symbolicP holds throws, because the
        /// modifier must be decided from constants.
        /// </summary>
        public Flowable ReduceCondition(Sexp arg, Environment env, Globals globals) {
            if ((arg.symbolicP()))
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            // On FALSE the next condition is MigratingStandardExe, and label 3 sends its value
            // into ReduceElse.
            if (arg == Globals.FALSE)
            {
                return env.lookupVariable(SymbolCatalog.MigratingStandardExe).flatmap(
                  new GenericInternalFunction(
                      this, 
                      3, 
                      new object[]{(((Environment)(env))), 
                                   (((Globals)(globals)))}
                    )
                );
            }
            else
            {
                return arg;
            }
        }
        
        /// <summary>
        /// Second link: a MigratingStandardExe value other than FALSE decides the result, while
        /// FALSE falls through to TestMatch, whose answer goes through label 2 into
        /// NegateCondition.
        /// </summary>
        public Flowable ReduceElse(Sexp arg, Environment env, Globals globals) {
            if ((arg.symbolicP()))
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE)
            {
                return TestMatch(env, globals).flatmap(
                  new GenericInternalFunction(
                      this, 
                      2, 
                      new object[]{(((Environment)(env))), 
                                   (((Globals)(globals)))}
                    )
                );
            }
            else
            {
                return arg;
            }
        }
        
        /// <summary>
        /// Returns TRUE when the head of ObjectType is a constructor expression whose single
        /// argument passes the DotnetFormName type check, and FALSE otherwise. Matching starts from
        /// an empty frame, and only whether the resulting stream is empty is examined.
        /// </summary>
        public Flowable TestMatch(Environment env, Globals globals) {
            Sexp exp = env.lookupVariable(SymbolCatalog.ObjectType).getHead();
            Flowable result;
            Frame cframe = PairFrame.nil;
            if (((result = MatchExpression(exp, cframe, env, globals)) != KStream.theEmptyStream))
            {
                return Globals.TRUE;
            }
            else
            {
                result = PairFrame.nil;
                return Globals.FALSE;
            }
        }
        
        /// <summary>
        /// The expression is accepted only when wfeFunctorCheckExpression returns non-null for the
        /// constructor keyword; only the argument list after the functor is then matched.
        /// </summary>
        public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ConstructorKeyword)) != null)
            {
                return MatchSingleElement(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds with the incoming frame unchanged only when the list has exactly one element
        /// and that element passes the DotnetFormName type check. Example: (x) with x of that type
        /// yields cframe, while () or (x y) yields the empty stream.
        /// </summary>
        public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
            {
                if (!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.DotnetFormName, exp.car, env, globals)))
                {
                    return KStream.theEmptyStream;
                }
                
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Last link: after the same symbolic check it returns its argument as is, so TRUE stays
        /// TRUE, FALSE stays FALSE, and the TestMatch answer becomes the result of the chain.
        /// </summary>
        public Flowable NegateCondition(Sexp arg, Environment env, Globals globals) {
            if ((arg.symbolicP()))
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (!(arg == Globals.FALSE))
            {
                return arg;
            }
            else
            {
                return Globals.FALSE;
            }
        }
        
        /// <summary>
        /// The whole list serves both as the cursor and as the fixed start of the Attributes
        /// segment, and matching starts from an empty frame.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            return this.MatchSegments((exp), (exp), cframe, env, globals);
        }
        
        /// <summary>
        /// Consumes leading attribute-list records and passes the rest to BindFields. firstframe
        /// collects the bindings made by records, while cframe only adds Attributes to the frame
        /// the call began with, and it is cframe that BindFields extends.
        /// </summary>
        public Flowable MatchSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable stream = null;
            Frame firstframe = cframe;
            SegmentAtom sa = new SegmentAtom(iseg, exp);
            // The segment starts at iseg, which stays fixed across label 1 resumptions, so it
            // spans records consumed in earlier calls as well.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Attributes, (sa)));
            while (exp != Compound.nil)
            {
                // Each record is matched against firstframe, so the first record binds X and every
                // later record is compared with that binding.
                if (((stream = this.MatchItem(exp.car, firstframe, env, globals)) != KStream.theEmptyStream))
                {
                    exp = exp.cdr;
                    // A single result frame lets the loop continue in place. Several frames fork
                    // the search: label 1 resumes MatchSegments on the remaining elements once per
                    // frame, using that frame as the starting frame.
                    if (stream.isSingletonStream())
                    {
                        firstframe = ((Frame)(stream.getHead()));
                    }
                    else
                    {
                        return stream.flatmap(
                          new GenericInternalFunction(
                              this, 
                              1, 
                              new object[]{(((Compound)(exp))), 
                                           (((Compound)(iseg))), 
                                           (((Environment)(env))), 
                                           (((Globals)(globals)))}
                            )
                        );
                    }
                }
                else
                {
                    // The first element that is not a matching record ends the prefix, and
                    // everything from that element on must be the ten fields.
                    return this.BindFields(exp, cframe, env, globals);
                }
                // Moves the segment's end to the element now under the cursor, so the segment
                // covers exactly the records consumed.
                sa.setEnd(exp);
            }
            // Reached when every element was a record; BindFields then receives an empty list,
            // which fails its length check.
            return this.BindFields(exp, cframe, env, globals);
        }
        
        public Flowable MatchItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return this.MatchRecord(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds the ten remaining elements by position, in the order below, and returns the frame
        /// as a single result. Any other length yields the empty stream with no bindings.
        /// </summary>
        public Flowable BindFields(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp.Length() == 10))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.IsActivexQuery, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.ObjectType, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Name, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.DataBindings, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.ObjectsList, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Propertiessettingsstatements, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Declarations, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Options, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.OldType, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.OldTypeCompleteName, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Only expressions headed by the attribute-list keyword are matched, through their
        /// arguments, so any other element makes MatchItem fail.
        /// </summary>
        public Flowable MatchRecord(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AttributeListKeyword)) != null)
            {
                return MatchRecordBody(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchRecordBody(Compound exp, Frame cframe, Environment env, Globals globals) {
            // If X is already bound, an earlier record has fixed the segment and this record must
            // repeat it; otherwise this is the first record and it captures its own arguments.
            if (cframe.getValue(SymbolCatalog.X) != null)
            {
                return this.MatchSegmentValues(exp, cframe, env, globals);
            }
            else
            {
                return this.MatchRestSegment(exp, exp, cframe, env, globals);
            }
        }
        
        /// <summary>
        /// Binds X to a segment that starts at iseg and grows as exp advances. CheckNil succeeds
        /// only at the end of the list, so each pass advances one element and the final CheckNil
        /// returns the frame with X covering all arguments. Example: arguments (a b) bind X to a b.
        /// </summary>
        public Flowable MatchRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame firstframe = cframe;
            Flowable stream = null;
            SegmentAtom sa = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.X, (sa)));
            while (exp != Compound.nil)
            {
                if (((stream = this.CheckNil(exp, cframe, env, globals)) != KStream.theEmptyStream))
                {
                    // A success is interleaved with a deferred label 0 call, which restarts the
                    // scan one element later with the same segment start and the frame from before
                    // X was bound.
                    return stream.interleave(
                      new GenericPromise(this,0,
                      new object[]{(((Compound)(exp))), 
                                   (((Compound)(iseg))), 
                                   (((Frame)(firstframe))), 
                                   (((Environment)(env))), 
                                   (((Globals)(globals)))}));
                }
                else
                {
                    exp = exp.cdr;
                }
                sa.setEnd(exp);
            }
            return this.CheckNil(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Compares this record's arguments, using equalp, with the segment bound to X from its
        /// start to its end. Example: with X bound to a b, (a b) matches, (a) fails when the
        /// arguments run out, (a c) fails at c, and (a b c) passes the loop but fails in CheckEnd.
        /// </summary>
        public Flowable MatchSegmentValues(Compound exp, Frame cframe, Environment env, Globals globals) {
            Compound tend = null;
            Compound ti = null;
            Sexp pattBinding = cframe.getBinding(SymbolCatalog.X).firstValue();
            if ((pattBinding is SegmentAtom))
            {
                SegmentAtom s = ((SegmentAtom)(pattBinding));
                tend = s.getEnd();
                ti = s.getStart();
            }
            else
            {
                // A value of X that is not a SegmentAtom raises an evaluation error instead of
                // producing a failed match.
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
            while (ti != tend)
            {
                if (exp != Compound.nil)
                {
                    if (!exp.car.equalp(ti.car))
                    {
                        return KStream.theEmptyStream;
                    }
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                ti = ti.cdr;
                exp = exp.cdr;
            }
            return this.CheckEnd(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds with the frame only when no arguments remain, so a record can't be longer than
        /// the captured segment.
        /// </summary>
        public Flowable CheckEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Performs the same test as CheckEnd and ends the segment scan in MatchRestSegment.
        /// </summary>
        public Flowable CheckNil(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Labels 4, 3 and 2 are the links of the modifier chain and read env and globals from
        /// state, while labels 1 and 0 resume matching. Any other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            switch (label)
            {
                case 4:
                    result = ReduceCondition(((Sexp)(arg)), 
                                     ((Environment)(state[0])), 
                                     ((Globals)(state[1])));
                    break;
                    case 3:
                    result = ReduceElse(((Sexp)(arg)), 
                                      ((Environment)(state[0])), 
                                      ((Globals)(state[1])));
                    break;
                    case 2:
                    result = NegateCondition(((Sexp)(arg)), 
                                     ((Environment)(state[0])), 
                                     ((Globals)(state[1])));
                    break;
                    // The frame produced for a record arrives as arg and becomes the starting
                    // frame for the rest of the list.
                    case 1:
                    result = MatchSegments(((Compound)(state[0])), 
                                      ((Compound)(state[1])), 
                                      ((Frame)(arg)), 
                                      ((Environment)(state[2])), 
                                      ((Globals)(state[3])));
                    break;
                    // Takes the cdr of the saved cursor, so the retried scan starts one element
                    // further on.
                    case 0:
                    result = MatchRestSegment(((Compound)(state[0])).cdr, 
                                      ((Compound)(state[1])), 
                                      ((Frame)(state[2])), 
                                      ((Environment)(state[3])), 
                                      ((Globals)(state[4])));
                    break;
            }
            return result;
        }
        
        
        /// <summary>
        /// Sets the type and then binds this instance to WfcObject in e, so constructing a matcher
        /// also publishes it in that environment.
        /// </summary>
        public ConditionalMatcher(Environment e, Globals g) :
                    base(SymbolCatalog.WfcObjectKeyword) {
            env = e;
            globals = g;
            base.type = SymbolCatalog.WfcObject; 
            e.defineVariable(SymbolCatalog.WfcObject, this);
        }
    }
}
