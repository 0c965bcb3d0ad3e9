/*
 * Defines five TypeConstructor subclasses, four of them paired with a ClosureAtom subclass defined
 * alongside them. Each constructor binds itself under its functor symbol through
 * DefineInEnvironment. Its match method turns a compound into a Frame of bindings, or into
 * KStream.theEmptyStream when the shape does not fit. execbody installs two methods, LPrint and
 * ResTo, with closure ids 0 and 1, and only while the environment is not yet initialized. In the
 * closure classes here, an argument-free call returns a fixed keyword for id 0 and, for id 1,
 * applies a function looked up by symbol to the values that match bound. Any other call falls back
 * to returning the expression symbol or the empty stream, or throws.
 */
using System;

namespace Zenletia.VBUpgrade.Closures {
	/// <summary>
	/// Constructor whose functor is VbSymbolRegistry.PointGs; it accepts exactly two-element
	/// compounds and installs DefaultClosure instances rather than one of the closure classes
	/// below.
	/// </summary>
	[Serializable]
	public class PairConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
    /// <summary>
    /// Creates a constructor over env and binds it to the given functor symbol there, returning
    /// whatever env.defineVariable returns. Constructing the instance also binds RescueVbExpression
    /// in env, so one call makes two definitions.
    /// </summary>
    public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable
    DefineInEnvironment (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return env.defineVariable (functor, new PairConstructor (env, globals));
    }
    /// <summary>
    /// Installs LPrint and ResTo only while env reports it is not initialized, so running this
    /// again on an initialized environment leaves the existing methods untouched. The integer given
    /// to each closure is its id, which picks the branch its apply takes.
    /// </summary>
    public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if (!env.IsInitialized()) {
            env.defineMethod (VbSymbolRegistry.LPrint, new DefaultClosure (0, env, globals));
            env.defineMethod (VbSymbolRegistry.ResTo, new DefaultClosure (1, env, globals));
        }
    }
	/// <summary>
	/// Destructures a compound of exactly two elements into a frame binding X to the first and Y to
	/// the second; for example (a b) yields X=a, Y=b. Any other length, such as (a) or (a b c),
	/// yields KStream.theEmptyStream, which callers compare against to detect a failed match.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// The value addBinding returns is reassigned each time, and that returned frame is what
		// gets passed back.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame localScope =
            Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (exp.Length () == 2) {
            localScope = localScope.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (
                VbSymbolRegistry.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
            // Step to the tail so exp.car is the second element; the Length() == 2 check
            // guarantees it exists.
            exp = exp.cdr; 
			localScope =  localScope.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (
                VbSymbolRegistry.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
            exp = exp.cdr;
			// The Frame itself is returned as the Flowable result and is the success value.
			return localScope;
		}
		
		// Wrong length: the empty stream marks the match as failed.
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
    /// <summary>
    /// Sets the functor to PointGs and stores env and globals. It then marks the type as
    /// RescueVbExpression and binds that symbol to this instance in e as a side effect of
    /// construction.
    /// </summary>
    public PairConstructor (	Zenletia.Kablok.Runtime.evaluator.environments.Environment e,
						Zenletia.Kablok.Runtime.evaluator.Globals g)
		: base (VbSymbolRegistry.PointGs) {
		env = e;
		globals = g;
		
		type = VbSymbolRegistry.RescueVbExpression;
		e.defineVariable (VbSymbolRegistry.RescueVbExpression, this);
	}
}

    /// <summary>
    /// Closure installed by TaggedPairConstructor; closureid 0 backs LPrint and 1 backs ResTo.
    /// </summary>
    [Serializable]
    public class PairClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
            /// <summary>
            /// Looks up the value bound to ToGsArrow and applies it to the two-element list built
            /// from the current X and Y values, passing null as the expression. X and Y must
            /// resolve through env, and the frame built by match is where this file binds them.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeWithPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return env.lookupVariable(VbSymbolRegistry.ToGsArrow).apply(env.lookupVariable(VbSymbolRegistry.X).crossCons(env.lookupVariable(VbSymbolRegistry.Y).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            /// <summary>
            /// Returns the fixed keyword BasicKeywords.m34376 whatever env and globals are.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetConstantResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return BasicKeywords.m34376;
            }
            /// <summary>
            /// Selects the branch in apply; set once by the constructor and carried over by
            /// getcopy.
            /// </summary>
            public int closureid = 0;
            public PairClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
                closureid = cid;
            }
            /// <summary>
            /// Runs the branch selected by closureid. With an empty argument list, id 1 yields the
            /// result of InvokeWithPair and id 0 yields the constant keyword, each evaluated in env
            /// extended by one frame. With any argument, ret_ becomes the empty stream and the
            /// fallback below decides the result. An id other than 0 or 1 leaves both locals null,
            /// so null is returned.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable op = null;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_ = null;
                switch (closureid)
                {
                    case 1:
                        // Only a call with no arguments, compared by reference with Compound.nil,
                        // takes the working path.
                        if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        {
                            ret_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            // ret_ is set to PairFrame.nil so it differs from the empty stream and
                            // skips the fallback. Its head, cast to Frame, is adjoined to env to
                            // give the invocation its own scope.
                            op = InvokeWithPair(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret_.getHead()), globals);
                        }
                        else
                        {
                            // Marks the call as unmatched so the fallback after the switch runs.
                            ret_ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                    case 0:
                        if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        {
                            ret_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            op = GetConstantResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret_.getHead()), globals);
                        }
                        else
                        {
                            ret_ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                }
                // Fallback for calls that did not take a working branch. The CallXOperator
                // expression yields the empty stream, any other symbol is returned unchanged, and
                // any non-symbol raises OutOfTheLanguageException.
                if (ret_ == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Reference comparison against the registry symbol, so only that exact atom
                    // takes this branch.
                    if (exp == VbSymbolRegistry.CallXOperator)
                    {
                        op = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                        {
                            op = exp;
                        }
                        else
                        {
                            // Reached when exp is neither CallXOperator nor a SymbolAtom, which
                            // includes a null exp, since the is test is false for null.
                            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                        }
                    }
                }
                return op;
            }
            /// <summary>
            /// The copy keeps closureid, so it dispatches like the original, but is bound to the
            /// given env. globals is passed as null, and the constructor does not use that
            /// parameter.
            /// </summary>
            public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
                return new PairClosure(closureid, env, null);
            }
        }
		
		/// <summary>
		/// Same two-element shape as PairConstructor, under the functor ToGs. Its LPrint and ResTo
		/// methods are PairClosure instances, so ResTo applies the value bound to ToGsArrow to (X
		/// Y).
		/// </summary>
		[Serializable]
	public class TaggedPairConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
    public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable
    DefineInEnvironment (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return env.defineVariable (functor, new TaggedPairConstructor (env, globals));
    }
    public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if (!env.IsInitialized()) {
            // Id 0 here makes LPrint return the PairClosure constant.
            env.defineMethod (VbSymbolRegistry.LPrint, new PairClosure (0, env, globals));
            env.defineMethod (VbSymbolRegistry.ResTo, new PairClosure (1, env, globals));
        }
    }
	/// <summary>
	/// Same destructuring as PairConstructor.match: exactly two elements are bound to X and Y, and
	/// anything else gives the empty stream.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame localScope =
            Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (exp.Length () == 2) {
            localScope = localScope.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (
                VbSymbolRegistry.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
            exp = exp.cdr; 
			localScope =  localScope.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (
                VbSymbolRegistry.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
            exp = exp.cdr;
			return localScope;
		}
		
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
    /// <summary>
    /// Functor is ToGs; like PairConstructor it declares itself a RescueVbExpression and binds that
    /// symbol to this instance in e.
    /// </summary>
    public TaggedPairConstructor (	Zenletia.Kablok.Runtime.evaluator.environments.Environment e,
						Zenletia.Kablok.Runtime.evaluator.Globals g)
		: base (VbSymbolRegistry.ToGs) {
		env = e;
		globals = g;
		
		type = VbSymbolRegistry.RescueVbExpression;
		e.defineVariable (VbSymbolRegistry.RescueVbExpression, this);
	}
}

    /// <summary>
    /// Closure used by SegmentConstructor; id 1 rebuilds the matched point, radio and remaining
    /// elements into one argument list for the VbCircleArrow function.
    /// </summary>
    [Serializable]
    public class SegmentAppendClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
            /// <summary>
            /// Point and Radio are added one each with crossCons, while Others goes through
            /// crossAppend onto the empty list. match binds Others to a SegmentAtom holding the
            /// unmatched tail, so this is the path by which that tail reaches VbCircleArrow.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeAppend(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return env.lookupVariable(VbSymbolRegistry.VbCircleArrow).apply(env.lookupVariable(VbSymbolRegistry.Point).crossCons(env.lookupVariable(VbSymbolRegistry.Radio).crossCons(env.lookupVariable(VbSymbolRegistry.Others).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            }
            /// <summary>
            /// Constant result for LPrint, BasicKeywords.m35078, which differs from the keyword the
            /// pair closures return.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetConstantResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return BasicKeywords.m35078;
            }
            public int closureid = 0;
            public SegmentAppendClosure3(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
                closureid = cid;
            }
            /// <summary>
            /// Same dispatch as PairClosure.apply. Empty arguments run InvokeAppend for id 1 or the
            /// constant for id 0, non-empty arguments go to the fallback, and other ids return
            /// null.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable op = null;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_ = null;
                switch (closureid)
                {
                    case 1:
                        if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        {
                            ret_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            // Adjoining a frame built from PairFrame.nil adds no bindings here, so
                            // Point, Radio and Others have to be found through env.
                            op = InvokeAppend(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret_.getHead()), globals);
                        }
                        else
                        {
                            ret_ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                    case 0:
                        if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        {
                            ret_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            op = GetConstantResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret_.getHead()), globals);
                        }
                        else
                        {
                            ret_ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                }
                // Fallback for non-empty arguments: CallXOperator gives the empty stream, a symbol
                // is returned as is, and anything else throws.
                if (ret_ == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    if (exp == VbSymbolRegistry.CallXOperator)
                    {
                        op = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                        {
                            op = exp;
                        }
                        else
                        {
                            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                        }
                    }
                }
                return op;
            }
            /// <summary>
            /// Copy with the same id over a new environment.
            /// </summary>
            public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
                return new SegmentAppendClosure3(closureid, env, null);
            }
        }
		
		/// <summary>
		/// Variable-length constructor under the functor VbCircle that needs at least two elements
		/// and binds the rest as a segment. Unlike the other four, it is typed RescueVbStatement.
		/// </summary>
		[Serializable]
	public class SegmentConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
    public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable
    DefineInEnvironment (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return env.defineVariable (functor, new SegmentConstructor (env, globals));
    }
    /// <summary>
    /// Installs SegmentAppendClosure3 for LPrint (id 0) and ResTo (id 1) when env is not yet
    /// initialized.
    /// </summary>
    public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if (!env.IsInitialized()) {
            env.defineMethod (VbSymbolRegistry.LPrint, new SegmentAppendClosure3 (0, env, globals));
            env.defineMethod (VbSymbolRegistry.ResTo, new SegmentAppendClosure3 (1, env, globals));
        }
    }
	/// <summary>
	/// Binds Point to the first element, Radio to the second, and Others to a SegmentAtom over
	/// whatever follows. For (p r s t) that gives Point=p, Radio=r and Others over (s t). For (p
	/// r), Others wraps Compound.nil. For (p) or an empty compound, the result is the empty stream.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame localScope =
            Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// Checked by reference against Compound.nil rather than by Length, so the list is walked
		// one element at a time and there is no upper limit on its length.
		bool b = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		if (!b) {
            localScope = localScope.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (
                VbSymbolRegistry.Point, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
            // Advance past the point element so the next check sees the radio position.
            exp = exp.cdr; 
		} else {
			
			// Empty input cannot supply a point, so the match fails.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		// Same end-of-list test, now on the tail after the point.
		b = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		if (!b) {
			localScope = localScope.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (
                VbSymbolRegistry.Radio, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
			exp = exp.cdr;
		} else {
			
			// Only one element was given, so there is no radio and the match fails.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		// exp now holds the elements after the first two, possibly Compound.nil. It is passed as
		// both the first and second arguments, and the partly built frame goes along with it.
		return BuildSegmentFrame (exp, exp, localScope, env, globals);
	}
	 /// <summary>
	 /// Adds the Others binding to cframe and returns the extended frame. The segment is built from
	 /// exp, with Compound.nil as its second constructor argument, and only exp and cframe affect
	 /// the result.
	 /// </summary>
	 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
     BuildSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals) {
     // Assigning to the cframe parameter only changes the local copy; the returned value is what
     // carries the new frame back to match.
     return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding (
                VbSymbolRegistry.Others, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (exp,
                             Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}
    /// <summary>
    /// Functor VbCircle. The type and the registered symbol are RescueVbStatement, so this instance
    /// becomes the value of that symbol in e, whereas the other constructors bind
    /// RescueVbExpression.
    /// </summary>
    public SegmentConstructor (	Zenletia.Kablok.Runtime.evaluator.environments.Environment e,
						Zenletia.Kablok.Runtime.evaluator.Globals g)
		: base (VbSymbolRegistry.VbCircle) {
		env = e;
		globals = g;
		
		type = VbSymbolRegistry.RescueVbStatement;
		e.defineVariable (VbSymbolRegistry.RescueVbStatement, this);
	}
}

    /// <summary>
    /// Closure used by FrameConstructor; id 1 applies the value of Vb6PointArrow to (X Y).
    /// </summary>
    [Serializable]
    public class FrameLookupClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
            /// <summary>
            /// Same shape as PairClosure.InvokeWithPair, but with Vb6PointArrow as the function
            /// symbol.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeLookup(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return env.lookupVariable(VbSymbolRegistry.Vb6PointArrow).apply(env.lookupVariable(VbSymbolRegistry.X).crossCons(env.lookupVariable(VbSymbolRegistry.Y).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            /// <summary>
            /// Returns BasicKeywords.z135045, the same constant ApplyClosure returns.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetConstantResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return BasicKeywords.z135045;
            }
            public int closureid = 0;
            public FrameLookupClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
                closureid = cid;
            }
            /// <summary>
            /// Dispatch on closureid as in the other closures. Empty arguments run the lookup (id
            /// 1) or the constant (id 0), non-empty arguments fall back, and unknown ids give null.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable op = null;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_ = null;
                switch (closureid)
                {
                    case 1:
                        if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        {
                            ret_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            // The adjoined frame comes from PairFrame.nil, so X and Y are resolved
                            // through env.
                            op = InvokeLookup(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret_.getHead()), globals);
                        }
                        else
                        {
                            ret_ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                    case 0:
                        if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        {
                            ret_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            op = GetConstantResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret_.getHead()), globals);
                        }
                        else
                        {
                            ret_ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                }
                if (ret_ == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Only the exact CallXOperator atom is turned into the empty stream.
                    if (exp == VbSymbolRegistry.CallXOperator)
                    {
                        op = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                        {
                            op = exp;
                        }
                        else
                        {
                            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                        }
                    }
                }
                return op;
            }
            /// <summary>
            /// Keeps closureid so the copy retains the LPrint or ResTo behaviour it was created
            /// with.
            /// </summary>
            public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
                return new FrameLookupClosure(closureid, env, null);
            }
        }
		
		/// <summary>
		/// Two-element constructor under the functor Vb6Point that binds X and Y and is typed
		/// RescueVbExpression.
		/// </summary>
		[Serializable]
	public class FrameConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
    public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable
    DefineInEnvironment (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return env.defineVariable (functor, new FrameConstructor (env, globals));
    }
    /// <summary>
    /// Installs FrameLookupClosure instances, so ResTo calls the Vb6PointArrow function.
    /// </summary>
    public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if (!env.IsInitialized()) {
            env.defineMethod (VbSymbolRegistry.LPrint, new FrameLookupClosure (0, env, globals));
            env.defineMethod (VbSymbolRegistry.ResTo, new FrameLookupClosure (1, env, globals));
        }
    }
	/// <summary>
	/// Exact-length match: two elements give a frame with X and Y, and anything else gives the
	/// empty stream.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame localScope =
            Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (exp.Length () == 2) {
            localScope = localScope.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (
                VbSymbolRegistry.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
            // Length() == 2 was checked, so the tail has a car to bind to Y.
            exp = exp.cdr; 
			localScope =  localScope.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (
                VbSymbolRegistry.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
            exp = exp.cdr;
			return localScope;
		}
		
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
    /// <summary>
    /// Functor Vb6Point; construction also binds RescueVbExpression to this instance in e.
    /// </summary>
    public FrameConstructor (	Zenletia.Kablok.Runtime.evaluator.environments.Environment e,
						Zenletia.Kablok.Runtime.evaluator.Globals g)
		: base (VbSymbolRegistry.Vb6Point) {
		env = e;
		globals = g;
		
		type = VbSymbolRegistry.RescueVbExpression;
		e.defineVariable (VbSymbolRegistry.RescueVbExpression, this);
	}
}

    /// <summary>
    /// Closure used by ProcedureConstructor; ResTo (id 1) applies the value bound to VbPointArrow
    /// to (X Y).
    /// </summary>
    [Serializable]
    public class ApplyClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
            /// <summary>
            /// Shares its method name with FrameLookupClosure, but this one looks up VbPointArrow,
            /// not Vb6PointArrow.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeLookup(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return env.lookupVariable(VbSymbolRegistry.VbPointArrow).apply(env.lookupVariable(VbSymbolRegistry.X).crossCons(env.lookupVariable(VbSymbolRegistry.Y).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            /// <summary>
            /// Shares the constant z135045 with FrameLookupClosure, so id 0 on both closures
            /// returns the same value.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetConstantResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return BasicKeywords.z135045;
            }
            public int closureid = 0;
            public ApplyClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
                closureid = cid;
            }
            /// <summary>
            /// Same control flow as the other closures; only the target symbol in InvokeLookup
            /// differs.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable op = null;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_ = null;
                switch (closureid)
                {
                    case 1:
                        if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        {
                            ret_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            op = InvokeLookup(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret_.getHead()), globals);
                        }
                        else
                        {
                            ret_ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                    case 0:
                        if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        {
                            ret_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            op = GetConstantResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret_.getHead()), globals);
                        }
                        else
                        {
                            ret_ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                }
                // Fallback when arguments were given: CallXOperator becomes the empty stream, a
                // symbol is returned as is, and any other value throws OutOfTheLanguageException.
                if (ret_ == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    if (exp ==  VbSymbolRegistry.CallXOperator)
                    {
                        op = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                        {
                            op = exp;
                        }
                        else
                        {
                            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                        }
                    }
                }
                return op;
            }
            /// <summary>
            /// The copy keeps closureid and binds to the given env.
            /// </summary>
            public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
                return new ApplyClosure(closureid, env, null);
            }
        }
		
		/// <summary>
		/// Two-element constructor under the functor VbPoint, paired with ApplyClosure.
		/// </summary>
		[Serializable]
	public class ProcedureConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
    public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable
    DefineInEnvironment (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return env.defineVariable (functor, new ProcedureConstructor (env, globals));
    }
    /// <summary>
    /// Installs ApplyClosure for LPrint and ResTo only before env is initialized.
    /// </summary>
    public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if (!env.IsInitialized()) {
            env.defineMethod (VbSymbolRegistry.LPrint, new ApplyClosure (0, env, globals));
            env.defineMethod (VbSymbolRegistry.ResTo, new ApplyClosure (1, env, globals));
        }
    }
	/// <summary>
	/// Binds X and Y from a compound of exactly two elements; other lengths give the empty stream.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
            Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Frame localScope =
            Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if (exp.Length () == 2) {
            localScope = localScope.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (
                VbSymbolRegistry.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
            exp = exp.cdr; 
			localScope =  localScope.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (
                VbSymbolRegistry.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
            exp = exp.cdr;
			return localScope;
		}
		
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
    /// <summary>
    /// Functor VbPoint; typed RescueVbExpression and bound under that symbol in e during
    /// construction.
    /// </summary>
    public ProcedureConstructor (	Zenletia.Kablok.Runtime.evaluator.environments.Environment e,
						Zenletia.Kablok.Runtime.evaluator.Globals g)
		: base (VbSymbolRegistry.VbPoint) {
		env = e;
		globals = g;
		
		type = VbSymbolRegistry.RescueVbExpression;
		e.defineVariable (VbSymbolRegistry.RescueVbExpression, this);
	}
}
}
