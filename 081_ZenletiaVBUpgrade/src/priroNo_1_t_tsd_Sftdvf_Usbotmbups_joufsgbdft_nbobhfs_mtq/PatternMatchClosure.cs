/*
 * Splits a string argument into a class part and a name part at a separator character, and returns
 * either part or a default value. The constructor's id picks one of four behaviours in apply. For
 * the two splitting behaviours, the call chain is Args, then String, then Chars, then the
 * class-segment loop, then Separator, then the name-segment loop, then End. That chain builds
 * frames binding AClass and AName to SegmentAtom views of the character list. Several matches are
 * produced lazily through interleave and flatmap callbacks, and call resumes them by integer
 * label. Evaluate then applies the function bound to StringKeyword to the chosen segment.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq
{
    #region Entry Point
    /// <summary>
    /// Closure whose behaviour is fixed by closureid: 3 returns the name part, 1 the class part,
    /// and 2 and 0 return ClassSymbols.DefaultValue. Callback labels 0–5 used with GenericPromise
    /// and GenericInternalFunction are dispatched in call, so a label passed there must match a
    /// case in that switch.
    /// </summary>
    [System.Serializable]
    public class PatternMatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        #region Lambda Implementation ( (2.7287850000E+15) )
        /// <summary>
        /// Accepts exactly one argument and hands it, with an empty starting frame, to the name
        /// matcher. Zero arguments or two or more give the empty stream, which apply treats as no
        /// match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNameArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals)
            
        {
            
            // Matching starts from the empty frame, so the only bindings in a result are the
            // AClass and AName ones added further down the chain.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_0_0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Both tests are needed: a non-nil list whose cdr is nil has exactly one element.
            if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
            
                return this.MatchNameString(exp.car,frame_0_0,env,globals);
            }
            else
            {
            
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion
        #region Lambda Implementation ( (2.7287850000E+15) )
        /// <summary>
        /// Only a StringAtom can be split. Any other atom or compound fails the match here instead
        /// of raising an error.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNameString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals)
            
        {
            
            
            if((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom))
            {
            
                // The string becomes a list of character atoms, so the later steps walk it with
                // car and cdr.
                return this.MatchNameChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(exp)).toCharList(),cframe,env,globals);
            }
            else
            {
            
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion
        #region Lambda Implementation ( (2.7287850000E+15) )
        /// <summary>
        /// The same list is passed twice: once as the fixed start of the class segment, and once as
        /// the moving scan position that starts at that same cell.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNameChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals)
            
        {
            
            return this.MatchNameClassSegment(exp,exp,cframe,env,globals);
        }
        #endregion
        #region Lambda Implementation ( (2.7287850000E+15) )
        /// <summary>
        /// Scans every position as a possible split point; the class segment is everything from
        /// iseg up to the current position. Example: take five characters where positions 1 and 3
        /// equal the separator. At position 1 the class is char 0, but the name scan meets the
        /// separator at 3 and fails. At position 3 the class is chars 0–2 and the name is char 4,
        /// so this match is returned. Only a split at the last separator can succeed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNameClassSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals)
            
        {
            
            // The frame from before the AClass binding is kept so that a resumed search adds a
            // fresh AClass binding instead of stacking a second one on top.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable angle = null;
            // Start and end are both iseg at first, so the bound class segment begins empty and
            // grows through setEnd on this same object after it has already been bound.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentBuilder = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.AClass,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(segmentBuilder))));
            
            
            while((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
            
                // The test runs before advancing, so a separator at the very first position is
                // tried with an empty class segment.
                if(((angle = this.MatchNameSeparator(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
            
                    // Returns the split found here first, and interleaves a promise with label 4.
                    // That promise, when forced, restarts this scan one cell past the current
                    // separator with a longer class segment.
                    return angle.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,4,new object[]{exp,iseg,aframe,env,globals}));
                }
                exp = exp.cdr;
                // Runs after the advance, so the segment covers every character already passed
                // over, which is everything before the next position tested.
                segmentBuilder.setEnd(exp);
                
            }
            // Here exp is nil, and MatchNameSeparator fails on nil. A string with no separator, or
            // an empty character list, therefore yields the empty stream.
            return this.MatchNameSeparator(exp,cframe,env,globals);
            
        }
        #endregion
        #region Lambda Implementation ( (2.7287850000E+15) )
        /// <summary>
        /// Requires the current cell to hold the separator. It then starts the name segment just
        /// after it, so the separator itself belongs to neither part.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNameSeparator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals)
            
        {
            
            if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(ClassSymbols.SeparatorChar)))))
            {
            
                exp = exp.cdr;
            }
            else
            {
            
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The rest is passed twice, as the name segment's fixed start and its scan position. A
            // separator in the last cell gives a nil rest and an empty name.
            return this.MatchNameSegment(exp,exp,cframe,env,globals);
        }
        #endregion
        #region Lambda Implementation ( (2.7287850000E+15) )
        /// <summary>
        /// Accepts the rest of the list only if none of its characters is the separator. On success
        /// it returns the frame carrying the AName binding, whose segment runs from iseg to the end
        /// of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNameSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals)
            
        {
            
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = null;
            // Each character is tested against the frame from before the AName binding, so the
            // per-character test never sees this segment.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame start_0_0 = cframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentBuilder = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
            // The name segment is bound before the scan and then widened through setEnd, so the
            // returned frame refers to the characters accepted here.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.AName,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(segmentBuilder))));
            
            
            while((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
            
                // A non-empty result means the character is not the separator.
                if(((value = this.MatchNameNotSeparator(exp.car,start_0_0,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
            
                    exp = exp.cdr;
                    // The per-character test returns a single frame, so the loop continues with it
                    // as the new base frame.
                    if(value.isSingletonStream())
                    {
            
                        start_0_0 = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(value.getHead()));
                    }
                    else
                    {
            
                        // For a result holding several frames, the rest of the scan is handed to
                        // flatmap with label 3. That label resumes this method once per frame,
                        // using the frame as its starting point.
                        return value.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,new object[]{exp,iseg,env,globals}));
                    }
                }
                else
                {
            
                    // A separator inside the name part reaches MatchNameEnd with a non-nil rest,
                    // which fails. This is why a split only succeeds at the last separator.
                    return this.MatchNameEnd(exp,cframe,env,globals);
                }
                segmentBuilder.setEnd(exp);
                
            }
            // Reached once every character is accepted; exp is nil, so the frame with both
            // bindings is returned.
            return this.MatchNameEnd(exp,cframe,env,globals);
        }
        #endregion
        #region Lambda Implementation ( (2.7287850000E+15) )
        /// <summary>
        /// Inverts MatchNameSeparatorChar: it fails on the separator and passes the frame through
        /// unchanged for any other character.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNameNotSeparator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals)
            
        {
            
            
            if((this.MatchNameSeparatorChar(exp,cframe,env,globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
            
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
                return cframe;
        }
        #endregion
        #region Lambda Implementation ( (2.7287850000E+15) )
        /// <summary>
        /// Succeeds only when the whole list has been consumed. This stops a name segment from
        /// ending before the end of the string.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNameEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals)
            
        {
            
            
            if((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
            
                return cframe;
            }
            else
            {
            
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion
        #region Lambda Implementation ( (2.7287850000E+15) )
        /// <summary>
        /// Compares one character with ClassSymbols.SeparatorChar using equalp. On a match it
        /// returns the frame, and otherwise the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNameSeparatorChar(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals)
            
        {
            
            
            if(!(exp.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(ClassSymbols.SeparatorChar))))){
            
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
                return cframe;
        }
        #endregion
        #region Lambda Implementation ( (2.7287850000E+15) )
        /// <summary>
        /// Builds an argument list from the value bound to AName via crossAppend with nil. It then
        /// applies the function bound to StringKeyword to that list, passing a null call
        /// expression, so the segment is handed to that function.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals)
            
        {
            
            return env.lookupVariable(MigrationSymbols.StringKeyword).apply(env.lookupVariable(MigrationSymbols.AName).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)),globals);
        }
        #endregion
        #region Lambda Implementation ( (2.7287850000E+15) )
        /// <summary>
        /// Checks only that there is exactly one argument and ignores its value. On success it
        /// returns the empty frame, so the default result needs no bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultNameArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals)
            
        {
            
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_0_0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
            
                return frame_0_0;
            }
            else
            {
            
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion
        #region Lambda Implementation ( (2.7287850000E+15) )
        /// <summary>
        /// Returns the same constant whatever the environment holds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefaultName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals)
            
        {
            
            return ClassSymbols.DefaultValue;
        }
        #endregion
        #region Lambda Implementation ( (2.7287850000E+15) )
        /// <summary>
        /// Class counterpart of MatchNameArgs: one argument required, matched from an empty frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClassArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals)
            
        {
            
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_0_0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
            
                return this.MatchClassString(exp.car,frame_0_0,env,globals);
            }
            else
            {
            
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion
        #region Lambda Implementation ( (2.7287850000E+15) )
        /// <summary>
        /// Non-strings fail the match, and strings go on as character lists.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClassString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals)
            
        {
            
            
            if((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom))
            {
            
                return this.MatchClassChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(exp)).toCharList(),cframe,env,globals);
            }
            else
            {
            
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion
        #region Lambda Implementation ( (2.7287850000E+15) )
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClassChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals)
            
        {
            
            // Like MatchNameChars, the class segment starts at the head of the list and scanning
            // starts there too.
            return this.MatchClassSegment(exp,exp,cframe,env,globals);
        }
        #endregion
        #region Lambda Implementation ( (2.7287850000E+15) )
        /// <summary>
        /// Same last-separator split as MatchNameClassSegment, binding AClass and AName in the same
        /// way. The only difference is that its resumption label is 1, so call restarts this method
        /// instead of the name variant.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClassSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals)
            
        {
            
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable angle = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentBuilder = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.AClass,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(segmentBuilder))));
            
            
            while((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
            
                if(((angle = this.MatchClassSeparator(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
            
                    // The label 1 promise restarts the scan one cell past this separator with the
                    // frame saved before AClass was bound.
                    return angle.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,1,new object[]{exp,iseg,aframe,env,globals}));
                }
                exp = exp.cdr;
                segmentBuilder.setEnd(exp);
                
            }
            // Here exp is nil, so this call always fails, and a string without a separator gives
            // no match.
            return this.MatchClassSeparator(exp,cframe,env,globals);
        }
        #endregion
        #region Lambda Implementation ( (2.7287850000E+15) )
        /// <summary>
        /// Needs the separator at the current cell and starts the trailing segment just after it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClassSeparator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals)
            
        {
            
            if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(ClassSymbols.SeparatorChar)))))
            {
            
                exp = exp.cdr;
            }
            else
            {
            
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return this.MatchClassNameSegment(exp,exp,cframe,env,globals);
        }
        #endregion
        #region Lambda Implementation ( (2.7287850000E+15) )
        /// <summary>
        /// Accepts the trailing characters only if none is the separator, and binds them under
        /// AName. Multi-frame results resume through label 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClassNameSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals)
            
        {
            
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame start_0_0 = cframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentBuilder = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.AName,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(segmentBuilder))));
            
            
            while((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
            
                if(((value = this.MatchClassNotSeparator(exp.car,start_0_0,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
            
                    exp = exp.cdr;
                    if(value.isSingletonStream())
                    {
            
                        start_0_0 = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(value.getHead()));
                    }
                    else
                    {
            
                        // Label 0 in call resumes this method with each frame from the stream as
                        // the new starting frame.
                        return value.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[]{exp,iseg,env,globals}));
                    }
                }
                else
                {
            
                    // A separator in the trailing part fails the match, because the rest is not
                    // nil.
                    return this.MatchClassEnd(exp,cframe,env,globals);
                }
                segmentBuilder.setEnd(exp);
                
            }
            // The whole list was accepted, so the frame holding both segment bindings is returned.
            return this.MatchClassEnd(exp,cframe,env,globals);
        }
        #endregion
        #region Lambda Implementation ( (2.7287850000E+15) )
        /// <summary>
        /// Fails on the separator character and passes the frame through for any other character.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClassNotSeparator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals)
            
        {
            
            
            if((this.MatchClassSeparatorChar(exp,cframe,env,globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
            
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
                return cframe;
        }
        #endregion
        #region Lambda Implementation ( (2.7287850000E+15) )
        /// <summary>
        /// Succeeds only on an exhausted list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClassEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals)
            
        {
            
            
            if((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
            
                return cframe;
            }
            else
            {
            
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion
        #region Lambda Implementation ( (2.7287850000E+15) )
        /// <summary>
        /// Matches one character against ClassSymbols.SeparatorChar with equalp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClassSeparatorChar(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals)
            
        {
            
            
            if(!(exp.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(ClassSymbols.SeparatorChar))))){
            
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
                return cframe;
        }
        #endregion
        #region Lambda Implementation ( (2.7287850000E+15) )
        /// <summary>
        /// Same as EvaluateName but reads AClass, so the function bound to StringKeyword receives
        /// the part before the last separator.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClass(Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals)
            
        {
            
            return env.lookupVariable(MigrationSymbols.StringKeyword).apply(env.lookupVariable(MigrationSymbols.AClass).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)),globals);
        }
        #endregion
        #region Lambda Implementation ( (2.7287850000E+15) )
        /// <summary>
        /// Arity check only: exactly one argument gives the empty frame, and anything else gives
        /// the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultClassArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals)
            
        {
            
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_0_0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
            
                return frame_0_0;
            }
            else
            {
            
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion
        #region Lambda Implementation ( (2.7287850000E+15) )
        /// <summary>
        /// Constant result, independent of the matched frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefaultClass(Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals)
            
        {
            
            return ClassSymbols.DefaultValue;
        }
        #endregion
        #region Lambda Application Skeleton & Callback Interfaces ( (2.7287850000E+15) )
        /// <summary>
        /// Resumes deferred work by label. Labels 5 and 2 evaluate a matched frame, labels 4 and 1
        /// continue a class-segment scan from a promise, and labels 3 and 0 continue a name-segment
        /// scan from a flatmap. The state array layout differs per label and must match how it was
        /// built at the creating site.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label ,object[] state ,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
            
        {

            Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = null;
            switch(label)
            {
            
            case 5:
            {
            
                // Extends the closure's own environment with the frame at the head of arg. The
                // result goes into the static InternalFunction.addjoinresult, which the next line
                // reads back immediately.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                // state holds only the globals object for label 5, as built in apply for closureid
                // 3.
                value = this.EvaluateName(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                break;
            }
            
            case 4:
            {
            
                // state is {scan position, segment start, pre-binding frame, env, globals}. Taking
                // cdr skips the separator that produced the earlier match, so the scan moves
                // forward.
                value = this.MatchNameClassSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr,((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])),((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                break;
            }
            
            case 3:
            {
            
                // Here arg is one frame from the flatmapped stream, cast to Frame. state is {rest,
                // segment start, env, globals}.
                value = this.MatchNameSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])),((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])),((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                break;
            }
            
            case 2:
            {
            
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                // Class counterpart of label 5, built in apply for closureid 1.
                value = this.EvaluateClass(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                break;
            }
            
            case 1:
            {
            
                // Resumes the class scan one cell past the previous separator, with the state
                // layout of label 4.
                value = this.MatchClassSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr,((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])),((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                break;
            }
            
            case 0:
            {
            
                // Resumes the trailing-segment scan of the class path with the frame passed in
                // arg.
                value = this.MatchClassNameSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])),((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])),((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                break;
            }
            
            }
            // A label that matches no case leaves value null.
            return value;
        }
        #endregion
        #region API ( (2.7287850000E+15) )
        /// <summary>
        /// Selects which of the four behaviours apply runs; it is set only by the constructor and
        /// copied by getcopy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The environment goes to the base class, and its value is what the env field holds in
        /// apply and call; the globals argument is not stored.
        /// </summary>
        public PatternMatchClosure(int cid ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals)
            :base(env)
        {
            
            closureid = cid;
        }
        #endregion
        #region Implementation of the ClosureAtom Interface ( (2.7287850000E+15) )
        /// <summary>
        /// First matches args for the selected behaviour. If the match succeeds, the result is
        /// evaluated in env extended with the match frame. If it fails, the result depends on the
        /// call expression exp.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args ,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp ,Zenletia.Kablok.Runtime.evaluator.Globals globals)
            
        {
            
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
            switch(closureid)
            {
            
            case 3:
            {
            
                temp = this.MatchNameArgs(args,env,globals);
                if((temp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
            
                    // For any expression other than CallXOperator, only the first matching frame
                    // is used and a single result is produced.
                    if((exp != MigrationSymbols.CallXOperator))
                    {
            
                        value = this.EvaluateName(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(temp.getHead()))),globals);
                    }
                    else
                    {
            
                        // When the call expression is CallXOperator, every matching frame is
                        // evaluated through label 5 and the results are combined with flatmap.
                        value = temp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,5,new object[]{globals}));
                    }
                }
                break;
            }
            
            case 2:
            {
            
                // Default name: any single argument succeeds, and the empty frame's environment
                // extension has no effect on the constant result.
                temp = this.MatchDefaultNameArgs(args,env,globals);
                if((temp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
            
                    value = this.EvaluateDefaultName(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(temp.getHead()))),globals);
                }
                break;
            }
            
            case 1:
            {
            
                // The class-part path follows the same first-frame versus all-frames choice as
                // closureid 3, using label 2.
                temp = this.MatchClassArgs(args,env,globals);
                if((temp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
            
                    if((exp != MigrationSymbols.CallXOperator))
                    {
            
                        value = this.EvaluateClass(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(temp.getHead()))),globals);
                    }
                    else
                    {
            
                        value = temp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,new object[]{globals}));
                    }
                }
                break;
            }
            
            case 0:
            {
            
                // Default class: the arity check alone decides between DefaultValue and the
                // failure handling below.
                temp = this.MatchDefaultClassArgs(args,env,globals);
                if((temp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
            
                    value = this.EvaluateDefaultClass(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(temp.getHead()))),globals);
                }
                break;
            }
            
            }
            // Runs only when the match produced the empty stream; otherwise value has already been
            // set above.
            if((temp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
            
                if((exp == MigrationSymbols.CallXOperator))
                {
            
                    // Under CallXOperator a failed match is an empty result, not an error.
                    value = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
            
                    if((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                    {
            
                        // Otherwise a symbol call expression is returned unchanged as the result.
                        value = exp;
                    }
                    else
                    {
            
                        // Any other non-matching call expression raises OutOfTheLanguageException
                        // carrying exp.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return value;
        }
        #endregion
        #region Getting a Copy ( (2.7287850000E+15) )
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
            
        {
            
            // The copy keeps closureid but is bound to the given environment. Null is passed for
            // globals because the constructor does not keep it.
            return new PatternMatchClosure(closureid,env,null);
        }
        #endregion
    }
    #endregion
}
