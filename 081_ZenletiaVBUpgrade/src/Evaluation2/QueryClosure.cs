/*
 * Rewrites query expressions using one of four pattern rules, chosen by closureid. Rules 3 and 2
 * look inside a ToTypeDefinition form for an Epair whose second argument is a bare AmpBoolean().
 * They rebuild the form with AmpInteger() in its place and pass it to FixActiveXStructElements.
 * Rule 1 returns its single argument, and rule 0 parses a type-member addition and forwards it to
 * AddNewLibraryTypeMember. Each Match method returns either a Frame of bindings or theEmptyStream
 * for failure, and frames move through flatmap and interleave continuations that re-enter call
 * with a numeric label. apply runs the chosen matcher, adjoins a resulting frame to the closure
 * environment and runs the Eval method that reads the bound symbols back.
 */
using System;
using Zenletia.VBUpgrade.Evaluation2;
namespace Zenletia.VBUpgrade.Evaluation2
{
        /// <summary>
        /// Closure atom whose behaviour is fixed by closureid. A Frame is returned directly as a
        /// one-solution stream, so every matcher treats a Frame as success and theEmptyStream,
        /// compared by reference, as failure.
        /// </summary>
        [Serializable()] public class QueryClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
        {
          /// <summary>
          /// Only cid is kept and env goes to the base ClosureAtom; globals is not stored, which is
          /// why getcopy can pass null for it.
          /// </summary>
          public QueryClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
          {
                 closureid = cid;
          }
          #region L1
          /// <summary>
          /// Entry matcher for rule 3: the argument list must hold exactly one element, which goes
          /// to MatchHeadFieldTypeDefinition with an empty frame. Zero arguments, or two or more
          /// such as (ToTypeDefinition(...), x), give theEmptyStream.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadFieldArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            // Matching starts from the empty PairFrame, so the final frame carries only the
            // bindings this rule adds.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if( (!((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
              if( (((object)exp.cdr==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))

              {
                return MatchHeadFieldTypeDefinition(exp.car,cframe,env,globals);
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

          }

          #endregion
          #region L2
          /// <summary>
          /// Succeeds only when exp applies the ToTypeDefinition functor. wfeFunctorCheckExpression
          /// returns null otherwise; on success its return replaces exp, so the cast to Compound
          /// and cdr give the functor's argument list.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadFieldTypeDefinition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            if( (((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ToTypeDefinition))!=null)))
            {
              return MatchHeadFieldElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }

          #endregion
          #region L3
          /// <summary>
          /// Matches the ToTypeDefinition arguments as a first element followed by anything. The
          /// first element goes through MatchHeadFieldFirstElement, and for each frame it yields,
          /// continuation label 7 binds S1 to all remaining elements. An empty argument list fails.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadFieldElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            if( (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
              // The first element is matched before the rest, so S1 is bound only in frames where
              // that match succeeded.
              Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream=MatchHeadFieldFirstElement(exp.car,cframe,env,globals);
              QueryClosure self=this;
              int label =7;
              // state holds the remaining elements, env and globals in the order that call case 7
              // reads them back; the frame itself arrives later as arg.
              object[] state=new Object[3];state[0]=exp.cdr;state[1]=env;state[2]=globals;
                // flatmap applies label 7 to each frame from stream and joins the results; an
                // empty stream yields no solutions.
                return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, label, state));
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }

          #endregion
          #region L4
          /// <summary>
          /// Binds S1 to the whole list exp up to nil. With (a, b), S1 covers (a, b); with nil it
          /// covers nothing but still succeeds.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadFieldS1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            return BindS1Segment(exp,exp,cframe,env,globals);
          }

          #endregion
          #region L5
          /// <summary>
          /// Adds a Binding of S1 to a SegmentAtom running from exp to Compound.nil and returns the
          /// extended frame as a single solution; it cannot fail.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindS1Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S1,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
          }

          #endregion
          #region L6
          /// <summary>
          /// Fails when the element is the enum keyword atom. Otherwise it flatmaps the current
          /// frame with label 6, so call runs MatchHeadFieldEpairElement on the same element.
          /// Example: EnumKeywordAtom gives theEmptyStream, while Epair(f, AmpBoolean()) goes on to
          /// the Epair check.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadFieldFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable toret=null;
            // IsEnumKeywordForHead returns cframe on a match, so any result other than
            // theEmptyStream means the keyword was found and this rule rejects.
            if( (!((object)IsEnumKeywordForHead(exp,cframe,env,globals)==(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
            {
              return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            else
            {
              // cframe is itself a Flowable and serves as the one-element stream being flatmapped.
              toret=cframe;
              Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream=toret;
              QueryClosure self=this;
              int label =6;
              object[] state=new Object[3];state[0]=exp;state[1]=env;state[2]=globals;
                return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, label, state));
            }

          }

          #endregion
          #region L7
          /// <summary>
          /// Target of continuation label 6; forwards the element to the Epair check unchanged.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadFieldEpairElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            return MatchHeadFieldEpair(exp,cframe,env,globals);
          }

          #endregion
          #region L8
          /// <summary>
          /// Requires an Epair functor application and passes its argument list on; any other shape
          /// fails.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadFieldEpair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            if( (((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.Epair))!=null)))
            {
              return MatchHeadFieldEpairArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }

          #endregion
          #region L9
          /// <summary>
          /// Epair must have exactly two arguments: the first is bound to FieldName and the second
          /// must match AmpBoolean with no arguments. Epair() fails at the first test; Epair(f) and
          /// Epair(f, b, c) fail at the second.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadFieldEpairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            bool cond=(Object)exp==(Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if( (!cond))
            {
              cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FieldName,exp.car));
              exp=exp.cdr;
            }

            else
            {
              return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            // After the name is taken, exp is the remainder; cond is true when nothing or more
            // than one element is left, and both cases reject.
            cond=((Object)exp==(Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||(!((object)exp.cdr==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            if( (!cond))
            {
              return MatchHeadFieldAmpBoolean(exp.car,cframe,env,globals);
            }

            else
            {
              return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

          }

          #endregion
          #region L10
          /// <summary>
          /// Requires an AmpBoolean functor application; its argument list is then checked to be
          /// empty.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadFieldAmpBoolean(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            if( (((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpBoolean))!=null)))
            {
              return MatchHeadFieldAmpBooleanArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }

          #endregion
          #region L11
          /// <summary>
          /// Only an empty argument list succeeds, returning the frame built so far; AmpBoolean(x)
          /// gives theEmptyStream.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadFieldAmpBooleanArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            if( ((Object)exp==(Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
              return cframe;
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }

          #endregion
          #region L12
          /// <summary>
          /// Returns cframe when exp is equalp to the enum keyword atom and theEmptyStream
          /// otherwise, so callers read a non-empty result as the keyword being present.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsEnumKeywordForHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            if( (!((exp).equalp(WellKnownAtoms.EnumKeywordAtom))))
            {
              return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return cframe;
          }

          #endregion
          #region L13
          /// <summary>
          /// Builds the replacement for rule 3 from the adjoined environment: an Epair of the bound
          /// FieldName with the result of AmpInteger called on no arguments, followed by the
          /// elements of S1. That list becomes the arguments of ToTypeDefinition, and its result is
          /// the single argument of FixActiveXStructElements. Each apply gets null as its exp and
          /// the same globals.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalHeadField(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            return env.lookupVariable(SymbolCatalog.FixActiveXStructElements).apply(env.lookupVariable(SymbolCatalog.ToTypeDefinition).apply(env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.FieldName).crossCons(env.lookupVariable(SymbolCatalog.AmpInteger).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.S1).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
          }

          #endregion
          #region L14
          /// <summary>
          /// Entry matcher for rule 2. Like MatchHeadFieldArgs, it needs exactly one argument and
          /// starts from an empty frame, but it continues into the tail-field patterns.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailFieldArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if( (!((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
              if( (((object)exp.cdr==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))

              {
                return MatchTailFieldTypeDefinition(exp.car,cframe,env,globals);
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

          }

          #endregion
          #region L15
          /// <summary>
          /// Requires a ToTypeDefinition application and hands its whole argument list to
          /// MatchTailFieldFirstElement.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailFieldTypeDefinition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            if( (((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ToTypeDefinition))!=null)))
            {
              return MatchTailFieldFirstElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }

          #endregion
          #region L16
          /// <summary>
          /// Binds FirstElement to the first ToTypeDefinition argument unless it is the enum
          /// keyword, then searches the remaining elements for the Epair. An empty argument list or
          /// a leading enum keyword gives theEmptyStream.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailFieldFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            bool cond=(Object)exp==(Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if( (!cond))
            {
              // cond is true when the keyword check failed, meaning the element is not the enum
              // keyword; that is the only case that may continue.
              cond=(IsEnumKeywordForTail(exp.car,cframe,env,globals)==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
              if( (!cond))
              {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
              }

              cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FirstElement,exp.car));
              exp=exp.cdr;
            }

            else
            {
              return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            // exp is passed twice: once as the scan position and once as iseg, the fixed start of
            // the S1 segment.
            return MatchTailFieldSegment(exp,exp,cframe,env,globals);
          }

          #endregion
          #region L17
          /// <summary>
          /// Enumerates each split of exp into S1, one Epair(name, AmpBoolean()) element, and S2.
          /// S1 is a SegmentAtom from iseg to the current position, so it starts empty and grows as
          /// the loop advances. At the first matching position, that position's solutions are
          /// returned interleaved with a promise that resumes the scan one element later. Example:
          /// with (a, E, b, E2), a fails, S1 becomes (a), E matches with S2 = (b, E2), and the
          /// promise later restarts at b.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailFieldSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            // iframe keeps the frame without this S1 binding, so the resumed scan in call case 4
            // binds a fresh S1 instead of extending this one.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe=cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable toret=null;
            // The segment is created once and bound into cframe. setEnd below changes it in place,
            // so the frame that already holds the binding sees the longer S1 on the next attempt.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segm=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
            cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S1,segm));while(!((Object)exp==(Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
              // Tries the current position; a non-empty result ends the loop, and later positions
              // are left to the promise.
              if( ((toret=MatchTailFieldRest(exp,cframe,env,globals)))!=(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
              {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream=toret;
                QueryClosure self=this;
                int label =4;
                // state[0] is the current position, not the next one; call case 4 takes its cdr
                // before resuming and passes iseg and the saved iframe back unchanged.
                object[] state=new Object[5];state[0]=exp;state[1]=iseg;state[2]=iframe;state[3]=env;state[4]=globals;
                return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(self, label, state));
              }

              // No match here: step past this element and stretch S1 to cover it, for example from
              // (a) to (a, b).
              exp=exp.cdr;
              segm.setEnd(exp);
            }

            // Reached only when exp is nil, where MatchTailFieldRest returns theEmptyStream, so a
            // list with no matching Epair yields no solution.
            return MatchTailFieldRest(exp,cframe,env,globals);
          }

          #endregion
          #region L18
          /// <summary>
          /// Matches the element at exp as an Epair with a boolean marker; for each resulting
          /// frame, continuation label 3 binds S2 to the elements after it. A nil position fails.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailFieldRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            if( (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
              Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream=MatchTailFieldEpair(exp.car,cframe,env,globals);
              QueryClosure self=this;
              int label =3;
              object[] state=new Object[3];state[0]=exp.cdr;state[1]=env;state[2]=globals;
                return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, label, state));
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }

          #endregion
          #region L19
          /// <summary>
          /// Binds S2 to everything from exp to the end of the list.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailFieldS2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            return BindS2Segment(exp,exp,cframe,env,globals);
          }

          #endregion
          #region L20
          /// <summary>
          /// Adds S2 as a SegmentAtom from exp to Compound.nil and returns the frame as one
          /// solution; an empty exp gives an empty S2 but still succeeds.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindS2Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S2,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
          }

          #endregion
          #region L21
          /// <summary>
          /// Same Epair check as the head rule, applied to the element found by the segment scan.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailFieldEpair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            if( (((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.Epair))!=null)))
            {
              return MatchTailFieldEpairArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }

          #endregion
          #region L22
          /// <summary>
          /// Same two-argument rule as MatchHeadFieldEpairArgs: the first argument is bound to
          /// FieldName, and the second must be AmpBoolean with no arguments.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailFieldEpairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            bool cond=(Object)exp==(Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if( (!cond))
            {
              cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FieldName,exp.car));
              exp=exp.cdr;
            }

            else
            {
              return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            cond=((Object)exp==(Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||(!((object)exp.cdr==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            if( (!cond))
            {
              return MatchTailFieldAmpBoolean(exp.car,cframe,env,globals);
            }

            else
            {
              return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

          }

          #endregion
          #region L23
          /// <summary>
          /// Accepts only an AmpBoolean application, then requires its argument list to be empty.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailFieldAmpBoolean(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            if( (((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpBoolean))!=null)))
            {
              return MatchTailFieldAmpBooleanArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }

          #endregion
          #region L24
          /// <summary>
          /// An empty argument list succeeds with the current frame; anything else fails.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailFieldAmpBooleanArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            if( ((Object)exp==(Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
              return cframe;
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }

          #endregion
          #region L25
          /// <summary>
          /// Returns cframe when exp is equalp to the enum keyword atom, otherwise theEmptyStream.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsEnumKeywordForTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            if( (!((exp).equalp(WellKnownAtoms.EnumKeywordAtom))))
            {
              return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return cframe;
          }

          #endregion
          #region L26
          /// <summary>
          /// Builds the replacement for rule 2 as the arguments of ToTypeDefinition: FirstElement,
          /// then S1's elements, then Epair(FieldName, AmpInteger()), then S2's elements. The
          /// ToTypeDefinition result is the single argument to FixActiveXStructElements. Only the
          /// matched Epair changes; the elements around it keep their order.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalTailField(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            return env.lookupVariable(SymbolCatalog.FixActiveXStructElements).apply(env.lookupVariable(SymbolCatalog.ToTypeDefinition).apply(env.lookupVariable(SymbolCatalog.FirstElement).crossCons(env.lookupVariable(SymbolCatalog.S1).crossAppend(env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.FieldName).crossCons(env.lookupVariable(SymbolCatalog.AmpInteger).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
          }

          #endregion
          #region L27
          /// <summary>
          /// Rule 1 matcher: exactly one argument, bound to X; zero or several arguments give
          /// theEmptyStream.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdentityArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if( (!((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
              if( (((object)exp.cdr==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))

              {
                cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X,exp.car));
                return cframe;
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

          }

          #endregion
          #region L28
          /// <summary>
          /// Returns the value bound to X in the adjoined environment, so rule 1 yields its
          /// argument as given.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalIdentity(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            return env.lookupVariable(SymbolCatalog.X);
          }

          #endregion
          #region L29
          /// <summary>
          /// Rule 0 matcher: the first argument must match the AmpTypeDot pattern. For each frame
          /// that yields, continuation label 1 requires the remaining arguments to be exactly a
          /// member name and a member type. An empty argument list fails.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddMemberArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if( (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
              // The TypeDot and TypeName bindings are made first; the member bindings are then
              // added to each resulting frame.
              Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream=MatchTypeDotArg(exp.car,cframe,env,globals);
              QueryClosure self=this;
              int label =1;
              object[] state=new Object[3];state[0]=exp.cdr;state[1]=env;state[2]=globals;
                return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, label, state));
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }

          #endregion
          #region L30
          /// <summary>
          /// Succeeds only when exactly two elements remain, binding NewMemberName to the first and
          /// NewMemberType to the second. With the arguments (typedot, name, type), this sees
          /// (name, type).
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNewMember(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            if( (exp.Length()==2))
            {
              cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NewMemberName,exp.car));
              exp=exp.cdr;
              cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NewMemberType,exp.car));
              exp=exp.cdr;
              return cframe;
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }

          #endregion
          #region L31
          /// <summary>
          /// Matches exp against AmpTypeDot; for each frame, continuation label 0 binds TypeDot to
          /// exp as passed in. TypeDot therefore holds the whole AmpTypeDot expression, not the
          /// parts MatchAmpTypeDot looked into.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeDotArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable toret=null;
            toret=MatchAmpTypeDot(exp,cframe,env,globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream=toret;
            QueryClosure self=this;
            int label =0;
            object[] state=new Object[3];state[0]=exp;state[1]=env;state[2]=globals;
                return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, label, state));
          }

          #endregion
          #region L32
          /// <summary>
          /// Adds TypeDot bound to exp and returns the frame as one solution; it cannot fail.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypeDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeDot,exp));
            return cframe;
          }

          #endregion
          #region L33
          /// <summary>
          /// Requires an AmpTypeDot application and passes its arguments on.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpTypeDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            if( (((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpTypeDot))!=null)))
            {
              return MatchAmpTypeDotArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }

          #endregion
          #region L34
          /// <summary>
          /// AmpTypeDot must have exactly two arguments: the first is skipped without a binding and
          /// the second must match AmpId. One argument, or three or more, give theEmptyStream.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpTypeDotArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            bool cond=(Object)exp==(Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if( (!cond))
            {
              exp=exp.cdr;
            }

            else
            {
              return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            cond=((Object)exp==(Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)||(!((object)exp.cdr==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            if( (!cond))
            {
              return MatchAmpId(exp.car,cframe,env,globals);
            }

            else
            {
              return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

          }

          #endregion
          #region L35
          /// <summary>
          /// Requires an AmpId application; its arguments go to BindTypeName.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            if( (((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpId))!=null)))
            {
              return BindTypeName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }

          #endregion
          #region L36
          /// <summary>
          /// AmpId must have exactly one argument, which is bound to TypeName; AmpId() or AmpId(a,
          /// b) fails.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypeName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            if( (!((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)&&(((object)exp.cdr==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
              cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeName,exp.car));
              return cframe;
            }

            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }

          #endregion
          #region L37
          /// <summary>
          /// Works in two steps whose order matters. First it defines TypeSymbol in the adjoined
          /// environment as AmpType applied to TypeName and forces all its solutions. Only then
          /// does it look up TypeDot, TypeSymbol, NewMemberName and NewMemberType, in that order,
          /// as the four arguments to AddNewLibraryTypeMember, whose result it returns.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalAddMember(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.TypeSymbol,env.lookupVariable(SymbolCatalog.AmpType).apply(env.lookupVariable(SymbolCatalog.TypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals))).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.AddNewLibraryTypeMember).apply(env.lookupVariable(SymbolCatalog.TypeDot).crossCons(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(env.lookupVariable(SymbolCatalog.NewMemberName).crossCons(env.lookupVariable(SymbolCatalog.NewMemberType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals);
          }

          #endregion
          /// <summary>
          /// Selects the rule apply runs: 3 uses MatchHeadFieldArgs, 2 MatchTailFieldArgs, 1
          /// MatchIdentityArgs, 0 MatchAddMemberArgs. getcopy carries the value over to the copy.
          /// </summary>
          public int closureid=0;
          /// <summary>
          /// Continuation dispatcher: each flatmap or interleave above stores a label and a state
          /// array, and the stream code calls back here with them. Labels 7, 6, 3, 1 and 0 get a
          /// Frame as arg and continue matching with it. Labels 8, 5 and 2 take a Frame from
          /// arg.getHead(), adjoin it to the closure environment and run an Eval method. Label 4
          /// resumes the tail segment scan, and a label with no case returns null.
          /// </summary>
          public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
          {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable toret=null;
            switch(label)
            {
              case 8:
                // The adjoined environment is written to the static InternalFunction.addjoinresult
                // field and read back from it, so it holds whatever the latest case 8, 5 or 2
                // stored.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                
                toret=EvalHeadField(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                break;
              case 7:
                
                // state[0] is the list after the first ToTypeDefinition argument, as stored by
                // MatchHeadFieldElements.
                toret=BindHeadFieldS1((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
              case 6:
                
                // state[0] is the element that passed the enum-keyword check in
                // MatchHeadFieldFirstElement.
                toret=MatchHeadFieldEpairElement((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
              case 5:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                
                toret=EvalTailField(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                break;
              case 4:
                
                // Resumes one element past the match, with the original segment start and the
                // frame saved before S1 was bound.
                toret=MatchTailFieldSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
                break;
              case 3:
                
                // state[0] holds the elements after the matched Epair, as saved by
                // MatchTailFieldRest.
                toret=BindTailFieldS2((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
              case 2:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                
                toret=EvalAddMember(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                break;
              case 1:
                
                // state[0] holds the arguments after the first, as saved by MatchAddMemberArgs.
                toret=BindNewMember((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
              case 0:
                
                // state[0] is the unmodified AmpTypeDot expression saved by MatchTypeDotArg.
                toret=BindTypeDot((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            }
            return toret;
          }
          /// <summary>
          /// Makes a closure with the same closureid over the given environment; globals is null
          /// because the constructor does not keep it.
          /// </summary>
          public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
          {
            return new Zenletia.VBUpgrade.Evaluation2.QueryClosure(closureid, env, null);
          }
          /// <summary>
          /// Runs the rule chosen by closureid on args, with exp acting as a mode flag and a
          /// fallback. When exp is CallXOperator, every matching frame is evaluated through a
          /// flatmap continuation; otherwise only the first frame is adjoined and evaluated
          /// directly. When matching fails, CallXOperator gives theEmptyStream, a SymbolAtom exp is
          /// returned as the result, and anything else raises OutOfTheLanguageException.
          /// </summary>
          public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable toret=null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res=null;bool cond;
            
            switch(this.closureid)
            {
              case 3:
                res=MatchHeadFieldArgs(args,env,globals);
                // cond is true when matching produced at least one frame.
                cond=(!((object)res==(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
                if( (cond))
                {
                  cond=(!((object)exp==(object)SymbolCatalog.CallXOperator));
                  if( (cond))
                  {
                    // res.getHead() is the first solution frame; later frames are not evaluated on
                    // this path.
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead());
                    toret=EvalHeadField(addjoinresult,globals);
                  }

                  else
                  {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream=res;
                    QueryClosure self=this;
                    int label =8;
                    object[] state=new Object[1];state[0]=globals;
                    // Label 8 sends each frame to call, which adjoins it and runs EvalHeadField
                    // with the globals stored in state[0].
                    toret= stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, label, state));
                    
                  }

                }

                break;
              // Rule 2 follows the same shape as rule 3 but uses the tail matcher, with label 5
              // leading to EvalTailField.
              case 2:
                res=MatchTailFieldArgs(args,env,globals);
                cond=(!((object)res==(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
                if( (cond))
                {
                  cond=(!((object)exp==(object)SymbolCatalog.CallXOperator));
                  if( (cond))
                  {
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead());
                    toret=EvalTailField(addjoinresult,globals);
                  }

                  else
                  {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream=res;
                    QueryClosure self=this;
                    int label =5;
                    object[] state=new Object[1];state[0]=globals;
                    toret= stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, label, state));
                    
                  }

                }

                break;
              case 1:
                // The identity rule has no CallXOperator branch: its matcher yields at most one
                // frame, so evaluating the head covers every solution.
                res=MatchIdentityArgs(args,env,globals);
                cond=(!((object)res==(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
                if( (cond))
                {
                  Zenletia.Kablok.Runtime.evaluator.environments.Environment addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead());
                  toret=EvalIdentity(addjoinresult,globals);
                }

                break;
              // Rule 0 uses label 2 so that each frame reaches EvalAddMember.
              case 0:
                res=MatchAddMemberArgs(args,env,globals);
                cond=(!((object)res==(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
                if( (cond))
                {
                  cond=(!((object)exp==(object)SymbolCatalog.CallXOperator));
                  if( (cond))
                  {
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead());
                    toret=EvalAddMember(addjoinresult,globals);
                  }

                  else
                  {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream=res;
                    QueryClosure self=this;
                    int label =2;
                    object[] state=new Object[1];state[0]=globals;
                    toret= stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, label, state));
                    
                  }

                }

                break;
            }
            // Checked after any rule case; since res is that rule's matcher result, this fallback
            // applies only when the selected rule did not match.
            cond=((Object)res==(Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if( (cond))
            {
              cond=((Object)exp==(Object)SymbolCatalog.CallXOperator);
              if( (cond))
              {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
              }

              else
              {
                // exp is a Flowable here, and a SymbolAtom exp is returned unchanged as the whole
                // result.
                cond=(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                if( (cond))
                {
                  toret=exp;
                }

                else
                {
                  // A failed match with an exp that is neither CallXOperator nor a symbol atom is
                  // reported as an exception carrying exp.
                  throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }

              }

            }

            return toret;
          }
        }
}
