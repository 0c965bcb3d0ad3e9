/*
 * Implements four closure behaviours, chosen by closureid. Each one matches its argument list
 * against a pattern, binding pattern variables into a fresh frame, and then evaluates a body in
 * the closure environment adjoined with that frame. A matcher returns a frame or a stream of
 * frames, and KStream.theEmptyStream means no match. When apply receives CallXOperatorSymbol as
 * exp, every matched frame is processed through flatmap; otherwise only the head frame is used.
 * Continuations re-enter the class through call with a numeric label and a state array whose
 * layout is fixed where each continuation is created.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_Wjtvbm_Cbtjd_6_wc_tubufnfou_mtq
{
    [Serializable]
    public  class EvaluatorClosure : ClosureAtom
    {
        /// <summary>
        /// Pattern for closure 3: matches only a list of exactly one element, binding it to
        /// OriginalTypeSymbol. An empty list or two or more elements give the empty stream.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame fm = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                {
                    fm = fm.addBinding(new Binding(SymbolRegistry.OriginalTypeSymbol, exp.car));
                    return fm;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
        }

        /// <summary>
        /// Body for closure 3, a short-circuit conjunction. It yields FALSE unless
        /// ProcessingNativeDeclare and GenerateCsharp are both non-FALSE and
        /// IsNativeStringArgException returns FALSE for the current declare's lib, name and alias
        /// elements. When all of those hold, the result is whatever IsVbStringType returns for
        /// OriginalType.
        /// </summary>
        public Flowable EvaluateConjunction(Environment env, Globals globals)
        {
            Flowable ret;
            if (env.lookupVariable(SymbolRegistry.ProcessingNativeDeclareSymbol).getHead() != Globals.FALSE)
            {
                if (env.lookupVariable(SymbolRegistry.GenerateCsharpSymbol).getHead() != Globals.FALSE)
                {
                    // The inner ternary negates the exception test. A non-FALSE head becomes
                    // FALSE, which short-circuits the outer ternary to FALSE, so IsVbStringType is
                    // called only when the exception check fails.
                    ret = ((env.lookupVariable(SymbolRegistry.IsNativeStringArgExceptionSymbol).apply(env.lookupVariable(SymbolRegistry.CurrentDeclareLibSymbol).crossCons(env.lookupVariable(SymbolRegistry.CurrentDeclareNameSymbol).crossCons(env.lookupVariable(SymbolRegistry.CurrentDeclareAliasSymbol).crossAppend(Compound.nil))), null, globals).getHead() != Globals.FALSE)
                        ? Globals.FALSE
                        : Globals.TRUE).getHead() == Globals.FALSE
                        ? Globals.FALSE
                        : env.lookupVariable(SymbolRegistry.IsVbStringTypeSymbol).apply(env.lookupVariable(SymbolRegistry.OriginalTypeSymbol).crossCons(Compound.nil), null, globals);
                }
                else
                {
                    ret = Globals.FALSE;
                }
            }
            else
            {
                ret = Globals.FALSE;
            }
            return ret;
        }

        /// <summary>
        /// Pattern for closure 2. The first argument must be a string, and it is split at a dot
        /// into LibName and Extension. Each resulting frame is then extended through label 2 with
        /// Rest bound to the remaining arguments, so an empty argument list matches nothing.
        /// </summary>
        public Flowable EvaluateEachArgument(Compound exp, Environment env, Globals globals)
        {
            Frame frm = PairFrame.nil;
            if (exp != Compound.nil)
            { 
				// The matcher starts from an empty frame, so the frames it yields hold only this
				// call's bindings.
				Flowable ret = EvaluateStringArgument(exp.car,frm
				, env, globals);
				EvaluatorClosure closureInstance = this;
				int id = 2;
				// The state layout must match what call expects under label 2: remaining args,
				// environment, globals.
				object[] defargs = new object[]{exp.cdr,env,globals};
					return ret.flatmap(new GenericInternalFunction(closureInstance,id, defargs));;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable StartSegment( Compound exp,  Frame cframe,  Environment env,  Globals globals)
        {
            return AddRestBinding(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds RestSymbol to an open-ended segment starting at exp, which covers every remaining
        /// argument.
        /// </summary>
        public Flowable AddRestBinding( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals)
        {
            return ((cframe = cframe.addBinding(new Binding(SymbolRegistry.RestSymbol, new SegmentAtom(
                    exp, Compound.nil)))) == null
                    ? null
                    : cframe);
        }

        /// <summary>
        /// A non-string first argument gives the empty stream, so the pattern fails.
        /// </summary>
        public Flowable EvaluateStringArgument( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
        {
            if (exp is StringAtom)
            {
                return StartCharSegment(((StringAtom)exp).toCharList(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable StartCharSegment( Compound exp,  Frame cframe,  Environment env,  Globals globals)
        {
            return InterleaveSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Walks the character list looking for each dot and yields one frame per dot, interleaved
        /// lazily. LibName covers the characters before that dot and Extension covers those after
        /// it. For example, "a.b.c" yields LibName "a" with Extension "b.c", then LibName "a.b"
        /// with Extension "c".
        /// </summary>
        public Flowable InterleaveSegments( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals)
        {
            // The continuation restarts from backframe, the frame without this call's LibName
            // binding, so later splits do not stack LibName bindings.
            Frame backframe = cframe;
			Flowable ret = null;
            // buf spans from iseg up to exp. Its end is moved forward in the loop, so the LibName
            // binding grows to the prefix scanned so far.
            SegmentAtom buf = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.LibNameSymbol, buf));
            while (exp != Compound.nil)
            {
                bool noMatch = (ret = SkipMarker(exp, cframe, env, globals)) == KStream.theEmptyStream;
                if (!noMatch)
                {
                    Flowable ret1 = ret;
					EvaluatorClosure closureInstance = this;
					int id = 1;
					// State for label 1, which resumes the scan from exp.cdr, one character past
					// the dot just matched.
					object[] defargs = new object[]{exp, iseg, backframe, env, globals};
						return ret1.interleave(new GenericPromise(closureInstance,id, defargs));;
                }
                exp = exp.cdr;
                buf.setEnd(exp);
            }
            // Reached only when exp is nil, so SkipMarker returns the empty stream; a string with
            // no dot yields no frames.
            return SkipMarker(exp, cframe, env, globals);
        }

        public Flowable SkipMarker( Compound exp,  Frame cframe,  Environment env,  Globals globals)
        {
            // Matches only when the current character equals DotChar, and then skips past it.
            if (exp != Compound.nil && exp.car.equalp(WellKnownAtoms.DotChar))
                {
                    exp = exp.cdr;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            return AddSegmentBinding(exp, exp, cframe, env, globals);
        }

        public Flowable AddSegmentBinding( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals)
        {
            return ((cframe = cframe.addBinding(new Binding(SymbolRegistry.ExtensionSymbol, new SegmentAtom(
                    exp, Compound.nil)))) == null
                    ? null
                    : cframe);
        }

        /// <summary>
        /// Body for closure 2. It applies StringSymbol to LibName's characters, then calls
        /// IsNativeStringArgException with that result followed by the Rest arguments.
        /// </summary>
        public Flowable ApplyAppendedArguments(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolRegistry.IsNativeStringArgExceptionSymbol).apply(env.lookupVariable(SymbolRegistry.StringSymbol).apply(env.lookupVariable(SymbolRegistry.LibNameSymbol).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.RestSymbol).crossAppend(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Pattern for closure 1: needs at least two arguments, binding LibName to the first,
        /// SubName to the second and Alias to the segment of the remaining ones. Fewer than two
        /// arguments give the empty stream.
        /// </summary>
        public Flowable BindTwoArguments( Compound exp,  Environment env,  Globals globals)
        {
            Frame fm = PairFrame.nil;
            if (exp != Compound.nil)
            {
                fm = fm.addBinding(new Binding(SymbolRegistry.LibNameSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (exp != Compound.nil)
            {
                fm = fm.addBinding(new Binding(SymbolRegistry.SubNameSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return AddRestSegmentBinding(exp, exp, fm, env, globals);
        }

        public Flowable AddRestSegmentBinding( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals)
        {
            return ((cframe = cframe.addBinding(new Binding(SymbolRegistry.AliasSymbol, new SegmentAtom(
                    exp, Compound.nil)))) == null
                    ? null
                    : cframe);
        }

        /// <summary>
        /// Body for closure 1. It returns TRUE when the LibName and SubName pair, built by Epair,
        /// is included in NativeStringArgExceptions. Otherwise it calls IsNativeStringArgException
        /// on LibName followed by the Alias elements.
        /// </summary>
        public Flowable EvaluateTestBranch(Environment env, Globals globals)
        {
            return (env.lookupVariable(SymbolRegistry.SegmentIncludesSymbol).apply(env.lookupVariable(SymbolRegistry.EpairSymbol).apply(env.lookupVariable(SymbolRegistry.LibNameSymbol).crossCons(env.lookupVariable(SymbolRegistry.SubNameSymbol).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.NativeStringArgExceptionsSymbol).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE
                ? env.lookupVariable(SymbolRegistry.IsNativeStringArgExceptionSymbol).apply(env.lookupVariable(SymbolRegistry.LibNameSymbol).crossCons(env.lookupVariable(SymbolRegistry.AliasSymbol).crossAppend(Compound.nil)), null, globals)
                : Globals.TRUE);
        }

        /// <summary>
        /// Pattern for closure 0: exactly one argument, bound to LibName. Its body ignores the
        /// binding and returns FALSE.
        /// </summary>
        public Flowable BindFirstOperand( Compound exp,  Environment env,  Globals globals)
        {
            Frame fm = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                {
                    fm = fm.addBinding(new Binding(SymbolRegistry.LibNameSymbol, exp.car));
                    return fm;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
        }

        public Flowable ReturnFalse(Environment env, Globals globals)
        {
            return Globals.FALSE;
        }

        /// <summary>
        /// Continuation dispatcher. Each label reads the state array in the layout used where that
        /// label's continuation was created.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
			Flowable ret = null;
					switch (label)
					{
						case 3:
							// The adjoined environment passes through the shared static
							// InternalFunction.addjoinresult and is read back immediately.
							InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
							ret = ApplyAppendedArguments(InternalFunction.addjoinresult,(Globals)state[0]);
							break;
						case 2:
							ret = StartSegment((Compound)state[0],((Frame)arg),(Environment)state[1],(Globals)state[2]);
							break;
						case 1:
							// Continues the dot scan one element past the dot that produced the
							// previous frame.
							ret = InterleaveSegments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
							break;
						case 0:
							InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
							ret = EvaluateTestBranch(InternalFunction.addjoinresult,(Globals)state[0]);
							break;
					}
				return ret;
        }
		/// <summary>
		/// Selects the behaviour run by apply and is carried over unchanged by getcopy.
		/// </summary>
		public int closureid = 0;
			public EvaluatorClosure(int cid, Environment env, Globals globals) : base(env) {
                closureid = cid;
			}
public override Flowable apply( Compound args,  Flowable exp,  Globals globals)
        {
            Flowable ret = null;
			Flowable rest = null;
			switch (closureid)
			{
				case 3:
					rest = BindSingleArgument(args,env, globals);
					if (rest != KStream.theEmptyStream)
					{
						ret = EvaluateConjunction(env.adjoin(((Frame)rest.getHead())), globals);
					}
					break;
				case 2:
					rest = EvaluateEachArgument(args, env, globals);
					if (rest != KStream.theEmptyStream)
					{
						 // With CallXOperatorSymbol, every split from the pattern is evaluated
						 // through label 3; any other exp evaluates only the head frame.
						 if (exp != SymbolRegistry.CallXOperatorSymbol)
						{
							ret = ApplyAppendedArguments(env.adjoin(((Frame)rest.getHead())),globals);
						}else {
						Flowable retargv = rest;EvaluatorClosure closureInstance = this;int id = 3;
						object[] defargs = new object[]{globals};ret = retargv.flatmap(new GenericInternalFunction(closureInstance,id, defargs));
						}
					}break;
				case 1:
					rest = BindTwoArguments(args,env,globals);
					if (rest != KStream.theEmptyStream)
					{
						if (exp != SymbolRegistry.CallXOperatorSymbol)
						{
							ret = EvaluateTestBranch(env.adjoin(((Frame)rest.getHead())),globals);
						}else {
						Flowable retargv = rest;EvaluatorClosure closureInstance = this;int id = 0;
						object[] defargs = new object[]{globals};ret = retargv.flatmap(new GenericInternalFunction(closureInstance,id, defargs));
						}
					}break;
				case 0:
					rest = BindFirstOperand(args,env,globals);
					if (rest != KStream.theEmptyStream)
					{
						ret = ReturnFalse(env.adjoin(((Frame)rest.getHead())),globals);
					}break;
			}
			// On a failed pattern match, CallXOperatorSymbol gets the empty stream and any other
			// symbol is returned unevaluated. A non-symbol exp throws OutOfTheLanguageException.
			if (rest == KStream.theEmptyStream)
			{
				if (exp == SymbolRegistry.CallXOperatorSymbol)
				{
					ret = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					ret = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
            return ret;
		}

        /// <summary>
        /// Rebinds the same behaviour to another environment. The constructor does not use globals,
        /// so passing null loses nothing.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new EvaluatorClosure(closureid, env, null);
        }
	}
}
