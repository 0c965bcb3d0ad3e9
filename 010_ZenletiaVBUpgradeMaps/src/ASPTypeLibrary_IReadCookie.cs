/*
 * Five closure classes adapt cookie-related calls into expressions built from functions looked up
 * in an environment. Each `apply` receives an argument list and pattern-matches it into a `Frame`.
 * It layers that frame over the environment captured at construction and returns the result of
 * applying looked-up functions to constants and bound values. A failed match is signalled by
 * `KStream.theEmptyStream`. `ASPTypeLibrary_IReadCookie_Count` adds a second stage: it checks a
 * functor pattern, converts the bound cookie, and builds its result once per element of the
 * converted stream through the `call` continuation.
 */
using MapVars = Zenletia.VBUpgrade.Maps.xxxx;
using MapConsts = Zenletia.VBUpgrade.Maps.xxxxx;
namespace Zenletia.VBUpgrade.Maps{
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

/// <summary>
/// Accepts exactly one argument, bound as `MapVars.Cookie`, and returns `MapVars.MapType` applied
/// to a list of five `MapVars.MapMember` results.
/// </summary>
[System.Serializable]
public class ASPTypeLibrary_IReadCookie
    :
    ClosureAtom
{
    public ASPTypeLibrary_IReadCookie(Environment env)
        : base(env)
    {
    }
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Compound args, Flowable exp, Globals globals)
    {
        Environment ___rerunEnv = null;
        // `___matching` never reads its `env` parameter, so passing null has no effect on the
        // match.
        Flowable ___matched = ___matching(args, ___rerunEnv, globals);
        // A failed match throws rather than returning an empty stream, so callers see an exception
        // for a wrong argument count.
        if(___matched == KStream.theEmptyStream)
        {
            throw new System.Exception("Map out the language");
        }
        // The frame from the match is recovered with `getHead` and adjoined to `this.env`, so
        // later lookups can find the new binding alongside the names captured at construction.
        Environment newEnv = this.env.adjoin((Frame)___matched.getHead());

        // The nested `crossCons` calls build a five-element list that ends with `Compound.nil`.
        // The third and fourth members take their value from applying `ThirdMemberTarget` or
        // `FourthMemberTarget` to a constant, and the fourth reuses `SecondMemberValue` as that
        // constant.
        return (
			newEnv.lookupVariable(MapVars.MapType).apply
			(
				newEnv.lookupVariable(MapVars.MapMember).apply
				(new Compound(MapConsts.FirstMemberName, new Compound(MapConsts.FirstMemberValue, Compound.nil)), null, globals)
				.crossCons
				(newEnv.lookupVariable(MapVars.MapMember).apply
				(new Compound(MapConsts.SecondMemberName, new Compound(MapConsts.SecondMemberValue, Compound.nil)), null, globals)
				.crossCons
				(newEnv.lookupVariable(MapVars.MapMember).apply
				(MapConsts.ThirdMemberName.crossCons(newEnv.lookupVariable(MapVars.ThirdMemberTarget).apply
					(new Compound(MapConsts.ThirdMemberValue, Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)
				.crossCons
				(newEnv.lookupVariable(MapVars.MapMember).apply
				(MapConsts.FourthMemberName.crossCons(newEnv.lookupVariable(MapVars.FourthMemberTarget).apply
					(new Compound(MapConsts.SecondMemberValue, Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)
				.crossCons
				(newEnv.lookupVariable(MapVars.MapMember).apply
				(new Compound(MapConsts.FifthMemberName, new Compound(MapConsts.FifthMemberValue, Compound.nil)), null, globals)
				.crossCons(Compound.nil))))), null, globals)
		);

	}
    
	/// <summary>
	/// Succeeds only when the list has exactly one element: for `(x)`, `Cookie` is bound to `x`,
	/// while `()` or `(x y)` yield the empty stream.
	/// </summary>
	public Flowable ___matching(Compound exp, Environment env, Globals globals)
    {
        Frame ___frame = PairFrame.nil;
        if(exp != Compound.nil && exp.cdr == Compound.nil)
        {
			___frame = ___frame.addBinding(new Binding(MapVars.Cookie, exp.car));
            return ___frame;
        }
        return KStream.theEmptyStream;
    }
    
}
/// <summary>
/// Accepts exactly one argument, bound as `MapVars.Target`, and invokes the `HasKeysMember` member
/// on it.
/// </summary>
[System.Serializable]
public class ASPTypeLibrary_IReadCookie_HasKeys
    :
    ClosureAtom
{
    public ASPTypeLibrary_IReadCookie_HasKeys(Environment env)
        : base(env)
    {
    }
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Compound args, Flowable exp, Globals globals)
    {
        Environment ___rerunEnv = null;
        Flowable ___matched = ___matching(args, ___rerunEnv, globals);
        if(___matched == KStream.theEmptyStream)
        {
            throw new System.Exception("Map out the language");
        }
        Environment newEnv = this.env.adjoin((Frame)___matched.getHead());

        // Works in two stages: `InvokeMember` is applied to the member reference for
        // `HasKeysMember`, and the value it returns is then applied to the one-element list
        // `(Target)`.
        return (
			(newEnv.lookupVariable(MapVars.InvokeMember))
			.apply
			
				(
					(((newEnv.lookupVariable(MapVars.MemberRef))).apply
					(new Compound(MapConsts.HasKeysMember, Compound.nil), null, globals)).crossAppend
						(Compound.nil), null, globals
				)
			.apply(newEnv.lookupVariable(MapVars.Target).crossCons(Compound.nil), null, globals));

	}
    
	public Flowable ___matching(Compound exp, Environment env, Globals globals)
    {
        Frame frame = PairFrame.nil;
        if(exp != Compound.nil && exp.cdr == Compound.nil)
        {
			frame = frame.addBinding(new Binding(MapVars.Target, exp.car));
            return frame;
        }
        return KStream.theEmptyStream;
    }
    
}
/// <summary>
/// Unlike its siblings, does not throw on a failed functor match; it returns `Compound.nil`
/// instead.
/// </summary>
[System.Serializable]
public class ASPTypeLibrary_IReadCookie_Count
    :
    ClosureAtom
{
    public ASPTypeLibrary_IReadCookie_Count(Environment env)
        : base(env)
    {
    }
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Compound args, Flowable exp, Globals globals)
    {
        Environment ___rerunEnv = null;
        // `MUtils.mmpat` receives the whole argument list and the captured environment, and
        // `___rerunMethod` reads `CountArgs` from the environment it returns.
        ___rerunEnv = MUtils.mmpat(MapVars.CountArgs, args, env);
        return ___rerunMethod(___rerunEnv, globals);
    }



	public Flowable ___rerunMethod(Environment env, Globals globals)
    {
        // Only the head of `CountArgs` is examined, so arguments after the first take no part in
        // the match.
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(MapVars.CountArgs).getHead();
        Flowable res = null;
        Frame cframe = PairFrame.nil;
            // On success the two-argument bindings (`Cookie`, `Key`) are adjoined before
            // evaluation; otherwise the method returns `Compound.nil`.
            if((res = ___matchFunctor(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
            env = env.adjoin((Frame)res.getHead());
            return ___evaluate(env, globals);
            }
        return Compound.nil;

    }



	public Flowable ___evaluate(Environment env, Globals globals)
    {
        // `ToCookieExpr` is applied to `(Cookie)`, and `crossCons(Compound.nil)` wraps the result
        // so that its head is the converted value.
        Flowable converted = env.lookupVariable(MapVars.ToCookieExpr).apply
			(env.lookupVariable(MapVars.Cookie).crossCons(Compound.nil), null, globals).crossCons(Compound.nil);
        // The head must be a one-element compound; any other shape throws
        // `OutOfTheLanguageException` with `MapConsts.OutOfLanguageMessage`.
        Flowable matched = ___matchConverted((Compound)converted.getHead(), env, globals);
        if(matched == KStream.theEmptyStream)
        {
            throw new OutOfTheLanguageException(MapConsts.OutOfLanguageMessage);
        }
        // A single result is built directly. Several results are each passed through `call` with
        // label 0, which re-matches and rebuilds per element, and `flatmap` joins the outputs.
        if(converted.isSingletonStream())
        {
            return ___buildResult(env.adjoin((Frame)matched.getHead()), globals);
        }
        return converted.flatmap(new GenericInternalFunction(this, 0, new object[] { env, globals }));
	}



	/// <summary>
	/// Computes `Combine(Combine(CookieValues(Cookie), Literal(CountFirstLiteral)),
	/// Literal(CountSecondLiteral))`; the inner `Combine` is applied first, so the nesting is
	/// left-leaning.
	/// </summary>
	public Flowable ___buildResult(Environment env, Globals globals)
    {
    	return (env.lookupVariable(MapVars.Combine)
			.apply
			(env.lookupVariable(MapVars.Combine).apply
				(env.lookupVariable(MapVars.CookieValues).apply
					(env.lookupVariable(MapVars.Cookie).crossCons(Compound.nil), null, globals)
				.crossCons(env.lookupVariable(MapVars.Literal).apply
					(new Compound(MapConsts.CountFirstLiteral, Compound.nil), null, globals).crossCons(Compound.nil)),
				null, globals)
			.crossCons(env.lookupVariable(MapVars.Literal).apply
				(new Compound(MapConsts.CountSecondLiteral, Compound.nil), null, globals).crossCons(Compound.nil)),
			null, globals));
    }



	/// <summary>
	/// Binds `CookieExpr` to the sole element of a one-element list, and returns the empty stream
	/// for any other length.
	/// </summary>
	public Flowable ___matchConverted(Compound exp, Environment env, Globals globals)
    {
        Frame frame = PairFrame.nil;
        if(exp != Compound.nil && exp.cdr == Compound.nil)
        {
			frame = frame.addBinding(new Binding(MapVars.CookieExpr, exp.car));
            return frame;
        }
        return KStream.theEmptyStream;
    }



	public Flowable ___matchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        // `WfeHelper.wfeFunctorCheckExpression` returns non-null when `exp` is headed by
        // `CookieFunctor`; its `cdr`, the argument list, is then matched.
        if( ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapVars.CookieFunctor)))!=null)
        {
            return ___matchArguments(((Compound)exp).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
    }
    
	public Flowable ___matchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        // Requires exactly two arguments: for `(f a b)`, `Cookie` is bound to `a` and `Key` to
        // `b`.
        if( exp.Length() == 2  )
        {
            cframe = cframe.addBinding(new Binding(MapVars.Cookie, exp.car));
            exp = (Compound)exp.cdr;
            cframe = cframe.addBinding(new Binding(MapVars.Key, exp.car));

            return cframe;
        }
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Continuation used by `flatmap` in `___evaluate`: `state[0]` is the environment and
    /// `state[1]` the globals, in the order they were packed there. Labels other than 0 return
    /// null.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable ___retValue = null;
        switch(label)
        {
        case 0:
        ___retValue = ___buildResult(((Environment)state[0]).adjoin((Frame)___matchConverted((Compound)arg, (Environment)state[0], (Globals)state[1]).getHead()), (Globals)state[1]);        
        break;
        }
        return ___retValue;
    }
}
/// <summary>
/// Same single-argument shape as the `HasKeys` class, invoking `ExpiresMember` on the bound
/// `Target`.
/// </summary>
[System.Serializable]
public class ASPTypeLibrary_IReadCookie_Expires
    :
    ClosureAtom
{
    public ASPTypeLibrary_IReadCookie_Expires(Environment env)
        : base(env)
    {
    }
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Compound args, Flowable exp, Globals globals)
    {
        Environment ___rerunEnv = null;
        Flowable ___matched = ___matching(args, ___rerunEnv, globals);
        if(___matched == KStream.theEmptyStream)
        {
            throw new System.Exception("Map out the language");
        }
        Environment newEnv = this.env.adjoin((Frame)___matched.getHead());

        // `InvokeMember` of the `ExpiresMember` reference yields a function, which is then applied
        // to `(Target)`.
        return (
			(newEnv.lookupVariable(MapVars.InvokeMember))
			.apply
			
				(
					(((newEnv.lookupVariable(MapVars.MemberRef))).apply
					(new Compound(MapConsts.ExpiresMember, Compound.nil), null, globals)).crossAppend
						(Compound.nil), null, globals
				)
			.apply(newEnv.lookupVariable(MapVars.Target).crossCons(Compound.nil), null, globals));

	}
    
	public Flowable ___matching(Compound exp, Environment env, Globals globals)
    {
        Frame frame = PairFrame.nil;
        if(exp != Compound.nil && exp.cdr == Compound.nil)
        {
			frame = frame.addBinding(new Binding(MapVars.Target, exp.car));
            return frame;
        }
        return KStream.theEmptyStream;
    }
    
}
/// <summary>
/// Same single-argument shape as the `HasKeys` class, invoking `DomainMember` on the bound
/// `Target`.
/// </summary>
[System.Serializable]
public class ASPTypeLibrary_IReadCookie_Domain
    :
    ClosureAtom
{
    public ASPTypeLibrary_IReadCookie_Domain(Environment env)
        : base(env)
    {
    }
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Compound args, Flowable exp, Globals globals)
    {
        Environment ___rerunEnv = null;
        Flowable ___matched = ___matching(args, ___rerunEnv, globals);
        if(___matched == KStream.theEmptyStream)
        {
            throw new System.Exception("Map out the language");
        }
        Environment newEnv = this.env.adjoin((Frame)___matched.getHead());

        return (
			(newEnv.lookupVariable(MapVars.InvokeMember))
			.apply
			
				(
					(((newEnv.lookupVariable(MapVars.MemberRef))).apply
					(new Compound(MapConsts.DomainMember, Compound.nil), null, globals)).crossAppend
						(Compound.nil), null, globals
				)
			.apply(newEnv.lookupVariable(MapVars.Target).crossCons(Compound.nil), null, globals));

	}
    
	/// <summary>
	/// Succeeds only for a one-element list, binding `Target`; any other length makes `apply`
	/// throw.
	/// </summary>
	public Flowable ___matching(Compound exp, Environment env, Globals globals)
    {
        Frame frame = PairFrame.nil;
        if(exp != Compound.nil && exp.cdr == Compound.nil)
        {
			frame = frame.addBinding(new Binding(MapVars.Target, exp.car));
            return frame;
        }
        return KStream.theEmptyStream;
    }
    
}
}
