/*
 * Implements four interpreter forms as one closure class, with closureid choosing which form apply
 * runs. Each form first binds its argument list into a fresh frame, then evaluates in the
 * closure's environment extended by that frame. Two of the forms split a string at its last
 * backslash: one returns the part before it with the backslash kept, and the other returns the
 * part after it. The other two forms either return their first of two arguments or load an
 * assembly, create an instance from it and initialize that instance. The pattern searches return
 * lazy streams, and call resumes them through the label numbers that are stored in promises and
 * internal functions.
 */
using System;
using Zenletia.Kablok.Runtime.kni;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;




namespace Zenletia.VBUpgrade       {
    [Serializable]
    public class FormClosure : ClosureAtom {

        /// <summary>
        /// Selects the form in apply: 3 gives the prefix before the last backslash, 2 the part
        /// after it, 1 the first of two operands, and 0 loads an assembly. getcopy carries this
        /// value over to the copy.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored, which is why getcopy can pass null.
        /// </summary>
        public FormClosure(int cid, Environment env, Globals globals) : base(env) {
            this.closureid = cid;
        }


        /// <summary>
        /// Continuation entry point for the lazy search. The label is the one stored by a
        /// GenericPromise or GenericInternalFunction, and state holds the values captured at that
        /// point, in the same order they were put into the object array.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg) {
            Flowable value = null;
            switch (label) {
                // Resumes the scan for a backslash one cell past the position where the last match
                // was found. state[2] is the frame captured before LeftSide was bound, so the
                // resumed scan makes a fresh segment and leaves the frame of the earlier solution
                // unchanged.
                case 4: value = InterleaveSegments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
                    break;
                // arg is one frame from a stream that had more than one solution, and the scan of
                // the remaining characters carries on with that frame.
                case 3: value = FlatMapSegments((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
                    break;
                case 2: value = InterleaveSecondSegments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
                    break;
                case 1: value = FlatMapSecondSegments((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
                    break;
                // Runs once for each solution of the one-element assembly list: it binds Assembly
                // to that element and then invokes the form's body.
                case 0: value = InvokeBoundMethod(((Environment)state[0]).adjoin((Frame)BindAssemblyPath((Compound)arg,(Environment)state[0],(Globals)state[1]).getHead()),(Globals)state[1]);
                    break;
            }
            return value;
        }

        /// <summary>
        /// When the arguments cannot be bound, the result depends on exp. If exp is CallXOperator
        /// the result is the empty stream, if it is any other symbol the symbol itself is returned,
        /// and any other value throws OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable value = null;
            Flowable bindings = null;
            // A closureid outside 0 to 3 leaves both value and bindings null, so apply returns
            // null.
            switch (closureid) {
                case 3:
                    bindings = BindFirstOperand(args, env, globals);
                    if (bindings != KStream.theEmptyStream)
                        value = EvaluateFirstOperand(env.adjoin((Frame)bindings.getHead()), globals);
                    break;
                case 2:
                    bindings = BindSecondOperand(args, env, globals);
                    if (bindings != KStream.theEmptyStream)
                        value = EvaluateSecondOperand(env.adjoin((Frame)bindings.getHead()), globals);
                    break;
                case 1:
                    bindings = BindTwoOperands(args, env, globals);
                    if (bindings != KStream.theEmptyStream)
                        value = EvaluateBoundVariable(env.adjoin((Frame)bindings.getHead()), globals);
                    break;
                case 0:
                    bindings = BindThreeOperands(args, env, globals);
                    if (bindings != KStream.theEmptyStream)
                        value = EvaluateThreeOperands(env.adjoin((Frame)bindings.getHead()), globals);
                    break;
            }
            if (bindings == KStream.theEmptyStream) {
                if (exp == KnownSymbols.CallXOperator)
                    value = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    value = exp;
                else
                    throw new OutOfTheLanguageException(exp);
            }
            return value;
        }

        /// <summary>
        /// The copy keeps the form selector and only the environment changes.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new FormClosure(closureid, env, null);
        }

        /// <summary>
        /// Binding succeeds only for exactly one argument, which is bound to PathKeyword. An empty
        /// list or a list of two or more arguments gives the empty stream.
        /// </summary>
        public Flowable BindFirstOperand(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;

            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(KnownSymbols.PathKeyword, exp.car));
                return cframe;
            }else
                return KStream.theEmptyStream;
        }

        public Flowable EvaluateFirstOperand(Environment env, Globals globals) {
            return EvaluateFirstOperandBody(env, globals);
        }

        /// <summary>
        /// Takes the prefix before the last backslash and appends one backslash. For example, the
        /// string a\b\c.txt gives LeftSide = a\b, so the procedure bound to StringKeyword receives
        /// the characters a\b\.
        /// </summary>
        public Flowable EvaluateFirstOperandBody(Environment env, Globals globals) {
            Sexp pattern = env.lookupVariable(KnownSymbols.PathKeyword).getHead();
            Flowable bindings = null;
            // ExpandStringOperand only matches a StringAtom that contains a backslash. Any other
            // value, or a string with no backslash, falls through to the else branch.
            if ((bindings = ExpandStringOperand(pattern, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)bindings.getHead()));
                return env.lookupVariable(KnownSymbols.StringKeyword).apply(env.lookupVariable(KnownSymbols.LeftSide).crossAppend(((Sexp)MigrationConstants.BackslashCharacter).crossCons(((Sexp)Compound.nil))), null, globals);
            }else {
                // BindExpression always returns a frame, so this branch returns EmptyText for a
                // string without a backslash and for any value that is not a string.
                if ((bindings = BindExpression(pattern, PairFrame.nil, env, globals)) != KStream.theEmptyStream) return MigrationConstants.EmptyText;
                else throw new OutOfTheLanguageException(((Sexp)MigrationConstants.MatchCaseFlag))
                ;
            }
        }

        public Flowable BindExpression(Sexp expr, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(KnownSymbols.ElseKeyword, expr));
            return cframe;
        }

        /// <summary>
        /// The string is turned into a list of characters so that the pattern code can walk it cell
        /// by cell.
        /// </summary>
        public Flowable ExpandStringOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is StringAtom) {
                // The function only parses String atoms (at the time).
                return ExpandCompoundOperand((Compound)((StringAtom)exp).toCharList(), cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }

        }

        public Flowable ExpandCompoundOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
            return InterleaveSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Walks exp looking for a backslash. LeftSide is bound to a segment that covers every
        /// character before the current position. At the first position where the rest of the match
        /// succeeds, that solution is interleaved with a promise that resumes the scan later.
        /// </summary>
        public Flowable InterleaveSegments(Compound posit, Compound exp, Frame cframe, Environment env, Globals globals) {
            Frame newEnv = cframe;
            Flowable forzable;
            // The segment is mutable and is shared with cframe. It starts empty, with its start
            // and end both at posit.
            SegmentAtom iseg = new SegmentAtom( exp, posit );
            cframe = cframe.addBinding(new Binding(KnownSymbols.LeftSide,iseg));
            while (posit != Compound.nil) {
                // StripLeadingMarker succeeds only when posit is at a backslash and no other
                // backslash follows it. In a\b\c.txt the first backslash fails and the second one
                // matches.
                if ((forzable = StripLeadingMarker(posit, cframe, env, globals)) != KStream.theEmptyStream) {
                    return forzable.interleave(new GenericPromise(this,4,new object[] { posit,exp,newEnv,env,globals }));
                }
                posit = posit.cdr;

                // THE ORDER OF THIS LINES ARE SO IMPORTANT, IT IS REQUIRED
                // TO CHECK THE MODIFIED VALUE.
                iseg.setEnd(posit);

            }
            // posit is nil at this point, so this call always yields the empty stream.
            return StripLeadingMarker(posit, cframe, env, globals);
        }

        /// <summary>
        /// Requires posit to start with a backslash and then matches everything after it as the
        /// file-name segment.
        /// </summary>
        public Flowable StripLeadingMarker(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil || !exp.car.equalp(((Sexp)MigrationConstants.BackslashCharacter)))
                return KStream.theEmptyStream;
            exp = exp.cdr;
            return FlatMapSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds FileName to a segment that grows over the characters after the backslash. Each
        /// character must not be a backslash. The match succeeds only when the walk reaches the end
        /// of the list, so this segment is always the text after the last backslash.
        /// </summary>
        public Flowable FlatMapSegments(Compound posit, Compound exp, Frame cframe, Environment env, Globals globals) {
            Flowable matched;
            Frame segmentFrame = cframe;
            SegmentAtom rseg = new SegmentAtom( exp, posit );
            cframe = cframe.addBinding(new Binding(KnownSymbols.FileName,rseg));
            while (posit != Compound.nil) {
                // A backslash in the remainder makes RequireMarkerFrame return empty.
                // CheckSegmentsEnd then fails because posit is not nil.
                if ((matched = RequireMarkerFrame(posit.car, segmentFrame, env, globals)) == KStream.theEmptyStream)
                    return CheckSegmentsEnd(posit, cframe, env, globals);
                posit = posit.cdr;
                // When a step gives several frames, the rest of the walk is deferred: label 3
                // continues from the next cell, once for each frame.
                if (!matched.isSingletonStream())
                    return matched.flatmap(new GenericInternalFunction(this,3,new object[] { posit,exp,env,globals }));
                segmentFrame = (Frame)matched.getHead();
                rseg.setEnd(posit);
            }
            return CheckSegmentsEnd(posit, cframe, env, globals);
        }

        /// <summary>
        /// Inverts MatchMarker. It passes the frame through for any character that is not a
        /// backslash and gives empty for a backslash.
        /// </summary>
        public Flowable RequireMarkerFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (MatchMarker(exp, cframe, env, globals) != KStream.theEmptyStream)
                return KStream.theEmptyStream;
            return cframe;

        }

        /// <summary>
        /// Succeeds only when the whole list has been consumed.
        /// </summary>
        public Flowable CheckSegmentsEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil)
                return cframe;
            return KStream.theEmptyStream;

        }

        /// <summary>
        /// Succeeds only when exp equals the backslash character.
        /// </summary>
        public Flowable MatchMarker(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(((Sexp)MigrationConstants.BackslashCharacter))) return KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Same rule as BindFirstOperand: exactly one argument is accepted and bound to
        /// PathKeyword.
        /// </summary>
        public Flowable BindSecondOperand(Compound exp, Environment env, Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe =
                PairFrame.nil;

            if((exp==(Compound.nil))|| 
	(exp.cdr!=(Compound.nil))) 
	return KStream.theEmptyStream; {
		cframe = cframe.addBinding(new Binding(KnownSymbols.PathKeyword,((Sexp)exp.car))); 
                return cframe;
                }

        }

        public Flowable EvaluateSecondOperand(Environment env, Globals globals) {
            return EvaluateSecondOperandBody(env, globals);
        }

        /// <summary>
        /// Returns the text after the last backslash. For example, a\b\c.txt gives FileName =
        /// c.txt, and the procedure bound to StringKeyword is applied to those characters.
        /// </summary>
        public Flowable EvaluateSecondOperandBody(Environment env, Globals globals) {
            Sexp pattern = env.lookupVariable(KnownSymbols.PathKeyword).getHead();
            Flowable bindings = null;
            if ((bindings = ExpandStringSecond(pattern, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                // Then, extend the initial environment, this one, with the new one.
                env = env.adjoin(((Frame)bindings.getHead()));

                // Then, call the body. Chances are, this body, rebinds some variables that might have same name in the 
                // outer environment.
                return env.lookupVariable(KnownSymbols.StringKeyword).apply(env.lookupVariable(KnownSymbols.FileName).crossAppend(((Sexp)Compound.nil)), null, globals);
            }else {
                // A string with no backslash, or a value that is not a string, gives Compound.nil
                // here rather than EmptyText.
                if ((bindings = BindSecondExpression(pattern, PairFrame.nil, env, globals)) != KStream.theEmptyStream) return Compound.nil; else throw new OutOfTheLanguageException (((Sexp)MigrationConstants.MatchCaseFlag));
            }
        }

        public Flowable BindSecondExpression(Sexp expr, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(KnownSymbols.ElseKeyword, expr));
            return cframe;
        }

        public Flowable ExpandStringSecond(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is StringAtom)
                return ExpandCompoundSecond((Compound)((StringAtom)exp).toCharList(), cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable ExpandCompoundSecond(Compound exp, Frame cframe, Environment env, Globals globals) {
            return InterleaveSecondSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same scan as InterleaveSegments, but resumed through label 2 so that the matching uses
        /// the second-form helpers.
        /// </summary>
        public Flowable InterleaveSecondSegments(Compound posit, Compound exp, Frame cframe, Environment env, Globals globals) {
            Frame newEnv = cframe;
            Flowable forzable;
            SegmentAtom iseg = new SegmentAtom( exp, posit );
            cframe = cframe.addBinding(new Binding(KnownSymbols.LeftSide,iseg));
            while (posit != Compound.nil) {
                if ((forzable = StripSecondMarker(posit, cframe, env, globals)) != KStream.theEmptyStream) {
                    // The saved state mirrors label 4: posit, exp, the frame before LeftSide was
                    // bound, env and globals.
                    return forzable.interleave(new GenericPromise(this,2,new object[] { posit,exp,newEnv,env,globals }));
                }
                posit = posit.cdr;

                // THE ORDER OF THIS LINES ARE SO IMPORTANT, IT IS REQUIRED
                // TO CHECK THE MODIFIED VALUE.
                iseg.setEnd(posit);

            }
            return StripSecondMarker(posit, cframe, env, globals);
        }

        /// <summary>
        /// Requires a leading backslash and hands the remaining characters to
        /// FlatMapSecondSegments.
        /// </summary>
        public Flowable StripSecondMarker(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil || !exp.car.equalp(((Sexp)MigrationConstants.BackslashCharacter)))
                return KStream.theEmptyStream;
            exp = exp.cdr;
            return FlatMapSecondSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the characters after the backslash as FileName and fails if another backslash
        /// appears later. Several frames from one step are resumed through label 1.
        /// </summary>
        public Flowable FlatMapSecondSegments(Compound posit, Compound exp, Frame cframe, Environment env, Globals globals) {
            Flowable matched;
            Frame segmentFrame = cframe;
            SegmentAtom rseg = new SegmentAtom( exp, posit );
            cframe = cframe.addBinding(new Binding(KnownSymbols.FileName,rseg));
            while (posit != Compound.nil) {
                if ((matched = RequireSecondMarkerFrame(posit.car, segmentFrame, env, globals)) == KStream.theEmptyStream)
                    return CheckSecondSegmentsEnd(posit, cframe, env, globals);
                posit = posit.cdr;
                if (!matched.isSingletonStream())
                    return matched.flatmap(new GenericInternalFunction(this,1,new object[] { posit,exp,env,globals }));
                segmentFrame = (Frame)matched.getHead();
                rseg.setEnd(posit);
            }
            return CheckSecondSegmentsEnd(posit, cframe, env, globals);
        }

        /// <summary>
        /// Passes the frame through for any character that is not a backslash, and returns empty
        /// for a backslash.
        /// </summary>
        public Flowable RequireSecondMarkerFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (MatchSecondMarker(exp, cframe, env, globals) != KStream.theEmptyStream)
                return KStream.theEmptyStream;
            return cframe;

        }

        public Flowable CheckSecondSegmentsEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil)
                return cframe;
            return KStream.theEmptyStream;

        }

        public Flowable MatchSecondMarker(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(((Sexp)MigrationConstants.BackslashCharacter))) return KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Accepts exactly two arguments and binds them in order to OldVar and FileContent. Any
        /// other count gives the empty stream.
        /// </summary>
        public Flowable BindTwoOperands(Compound exp, Environment env, Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe =
                PairFrame.nil;

	if((exp.Length()==(2))) {
		cframe = cframe.addBinding(new Binding(KnownSymbols.OldVar,((Sexp)exp.car))); exp= exp.cdr; 

		cframe = cframe.addBinding(new Binding(KnownSymbols.FileContent,((Sexp)exp.car))); exp= exp.cdr; 

                return cframe;
                }
            else
		return KStream.theEmptyStream;
	
	}

        /// <summary>
        /// The value bound to FileContent is not used, and the result is simply the first argument.
        /// </summary>
        public Flowable EvaluateBoundVariable(Environment env, Globals globals) {
            return env.lookupVariable(KnownSymbols.OldVar);
        }

        /// <summary>
        /// Accepts exactly three arguments and binds them in order to FilenameKeyword,
        /// NamespaceKeyword and Tenv.
        /// </summary>
        public Flowable BindThreeOperands(Compound exp, Environment env, Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe =
                PairFrame.nil;

	if((exp.Length()==(3))) {
		cframe = cframe.addBinding(new Binding(KnownSymbols.FilenameKeyword,((Sexp)exp.car))); exp= exp.cdr; 

		cframe = cframe.addBinding(new Binding(KnownSymbols.NamespaceKeyword,((Sexp)exp.car))); exp= exp.cdr; 

		cframe = cframe.addBinding(new Binding(KnownSymbols.Tenv,((Sexp)exp.car))); exp= exp.cdr; 

                return cframe;
                }
            else
		return KStream.theEmptyStream;
	
	}

        public Flowable EvaluateThreeOperands(Environment env, Globals globals) {
            return LoadAssemblyAndCreate(env, globals);
        }

        /// <summary>
        /// Loads the assembly from the path bound to FilenameKeyword and wraps it in a one-element
        /// list. BindAssemblyPath then binds Assembly to that element.
        /// </summary>
        public Flowable LoadAssemblyAndCreate(Environment env, Globals globals) {
            Flowable cons = ImportUtils.wrapNetObject(System.Reflection.Assembly.LoadFrom(ImportUtils.unWrapAsString(env.lookupVariable(KnownSymbols.FilenameKeyword)))).crossCons(((Sexp)Compound.nil));
            Flowable assemblyenv = BindAssemblyPath((Compound)cons.getHead(), env, globals);
            // BindAssemblyPath needs a list of exactly one element, so an empty or longer list
            // throws with LetText.
            if (KStream.theEmptyStream == assemblyenv) throw new OutOfTheLanguageException(((Sexp)MigrationConstants.LetText));
            // A single solution is handled directly. Otherwise each solution goes through call
            // with label 0, which binds it and invokes the body in the same way.
            if (cons.isSingletonStream()) {
                return InvokeBoundMethod(env.adjoin((Frame)assemblyenv.getHead()), globals);
            } else {
                return cons.flatmap(new GenericInternalFunction(this, 0, new object[] { env, globals }));
            }
        }

        /// <summary>
        /// The procedure bound to NullPredicate is applied to the bound assembly. Any result other
        /// than Globals.FALSE raises an error through the procedure bound to ThrowKeyword, and only
        /// a FALSE result goes on to create and initialize the instance.
        /// </summary>
        public Flowable InvokeBoundMethod(Environment env, Globals globals) {
            Flowable result = null;
            Flowable evaluator37088 = null;
            if (env.lookupVariable(KnownSymbols.NullPredicate).apply(((Sexp)env.lookupVariable(KnownSymbols.Assembly)).crossCons(((Sexp)Compound.nil)),null,globals).getHead() != Globals.FALSE) {
                // The message list is built only the first time it is needed and is then cached in
                // MigrationConstants.CompoundSlot21, so later failures reuse the same Compound.
                Compound message = MigrationConstants.CompoundSlot21;
                if (message == null) {
                    message = new Compound((Sexp)MigrationConstants.CouldNotLoadAssemblyMessage, Compound.nil);
                    MigrationConstants.CompoundSlot21 = message;
                }
                evaluator37088 = env.lookupVariable(KnownSymbols.ThrowKeyword).apply(message,null,globals);
            }
            else evaluator37088 = DefineAndForceMethod(env,globals); 
            result = evaluator37088;
            return result;
	
	}

        /// <summary>
        /// The instance has to be defined as MainclassInstance before InitializeNativeInstance
        /// runs, because that method reads it back from the environment. forceAllSolutions is
        /// applied to what defineVariable returns.
        /// </summary>
        public Flowable DefineAndForceMethod(Environment env, Globals globals) {
            ((Sexp)env.defineVariable(KnownSymbols.MainclassInstance,CreateNativeInstance(env,globals))).forceAllSolutions();
            return InitializeNativeInstance(env,globals);
        }

        public Flowable InitializeNativeInstance(Environment env, Globals globals) {
            Flowable designerInstance = env.lookupVariable(KnownSymbols.MainclassInstance);
            // The instance must wrap a MainBase. initialize receives the environment passed in as
            // the third argument (Tenv) and a newly constructed Globals, not the globals of this
            // call. Its result is wrapped again as a .NET object.
            if (designerInstance is NativeTypedExpression) return ImportUtils.wrapNetObject(((MainBase)((NativeTypedExpression)designerInstance).getNativeInstance()).initialize((Environment)ImportUtils.unWrapAsObject(env.lookupVariable(KnownSymbols.Tenv)), (Globals)ImportUtils.unWrapAsObject(ImportUtils.wrapNetObject(new Globals()))));
            throw new UnknownErrorException("Calling a method to a invalid type");
        }

        /// <summary>
        /// The type name is built by applying the procedure bound to StringAppend to the namespace
        /// argument and MainClassKey. Assembly.CreateInstance is then called with that name.
        /// </summary>
        public Flowable CreateNativeInstance(Environment env, Globals globals) {
            Flowable assembly = env.lookupVariable(KnownSymbols.Assembly);
            // Any value bound to Assembly that is not a NativeTypedExpression falls through to the
            // UnknownErrorException.
            if (assembly is NativeTypedExpression) return ImportUtils.wrapObject(((System.Reflection.Assembly)((NativeTypedExpression)assembly).getNativeInstance()).CreateInstance(ImportUtils.unWrapAsString(env.lookupVariable(KnownSymbols.StringAppend).apply(env.lookupVariable(KnownSymbols.NamespaceKeyword).crossCons(((Sexp)MigrationConstants.MainClassKey).crossCons(((Sexp)Compound.nil))),null,globals))));
            throw new UnknownErrorException("Calling a method to a invalid type");
        }

        /// <summary>
        /// Succeeds only for a list of exactly one element and binds that element to Assembly. Both
        /// the direct path and label 0 in call rely on this.
        /// </summary>
        public Flowable BindAssemblyPath(Compound exp, Environment env, Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;

            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(KnownSymbols.Assembly, exp.car));
                return cframe;
            }else
                return KStream.theEmptyStream;
        }

    }
}
