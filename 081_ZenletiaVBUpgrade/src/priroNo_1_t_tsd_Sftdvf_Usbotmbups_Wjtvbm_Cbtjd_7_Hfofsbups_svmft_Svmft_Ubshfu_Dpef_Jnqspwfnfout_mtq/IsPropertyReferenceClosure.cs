/*
 * Decides whether a single argument expression counts as a property reference, using one of four
 * clauses chosen by closureid. Three clauses hand the argument to pattern matchers that produce a
 * stream of binding frames: a colon-call matcher, a percent-call matcher, and an identifier type
 * test. The fourth clause accepts any single argument. When the identifier clause matches, the
 * identifier's complete name is resolved through environment functions and checked with
 * IsARealProperty. When the chosen clause finds no match, the result depends on the exp argument:
 * an empty stream, exp returned as it is, or an exception.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.utils;
using AM = Zenletia.Kablok.Runtime.matcher.AMHelper;
using WFE = Zenletia.Kablok.Runtime.matcher.WfeHelper;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_Svmft_Ubshfu_Dpef_Jnqspwfnfout_mtq
{
	using MS = Zenletia.Kablok.Runtime.matcher.MUtils;
	/// <summary>
	/// One closure class serves every clause of the predicate, and getcopy can rebind it to another
	/// environment.
	/// </summary>
	[System.SerializableAttribute()]
	public class IsPropertyReferenceClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the clause that apply runs: 0 identifier, 1 percent call, 2 colon call, 3 any
		/// argument. Any other id leaves frames null, so the fallback block is skipped and apply
		/// returns null.
		/// </summary>
		public int closureid = 0;
		public IsPropertyReferenceClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		public Flowable MatchAnyArg(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// The guard passes only for a list of exactly one element; for example, (x) yields the
			// empty frame, while () or (x y) yield the empty stream.
			if (!((exp == Compound.nil || !(exp.cdr == Compound.nil))))
				return cframe;
			return KStream.theEmptyStream;
		}
		
		public Flowable ReturnFalse(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}
		
		public Flowable MatchColonCall(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// The single argument is matched against ColonCallMatcher, and the resulting frames
			// are flat-mapped through SchMatcherInternalFunction with the same matcher list.
			if (!((exp == Compound.nil || !(exp.cdr == Compound.nil))))
				return new MatchSchArgs().apply(new SchMatcherFuncList(new ColonCallMatcher(env), null),exp.car,cframe,env, globals).flatmap(new SchMatcherInternalFunction(ParserSymbols.Sch,new SchMatcherFuncList(new ColonCallMatcher(env), null),exp.car,env));
			return KStream.theEmptyStream;
		}
		
		public Flowable ReturnTrueForColonCall(Environment env, Globals globals)
		{
			return Globals.TRUE;
		}
		
		public Flowable MatchPercentCall(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// This is the percent-call version of MatchColonCall, with the same one-argument
			// guard.
			if (!((exp == Compound.nil || !(exp.cdr == Compound.nil))))
				return new MatchSchArgs().apply(new SchMatcherFuncList(new PercentCallMatcher(env), null),exp.car,cframe,env, globals).flatmap(new SchMatcherInternalFunction(ParserSymbols.Sch,new SchMatcherFuncList(new PercentCallMatcher(env), null),exp.car,env));
			return KStream.theEmptyStream;
		}
		
		public Flowable ReturnTrueForPercentCall(Environment env, Globals globals)
		{
			return Globals.TRUE;
		}
		
		public Flowable MatchIdentifier(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			bool branch = (exp == Compound.nil || !(exp.cdr == Compound.nil));
			if (!(branch)) {
				// The argument must be a parser RIdentifier as well as the only element of the
				// list.
				branch = !(AM.isType(ParserSymbols.RIdentifier,exp.car,env,globals));
				if (!(branch)) {
					// Binding Ident to the argument lets CheckRealProperty look it up in the
					// adjoined environment.
					cframe = cframe.addBinding(new Binding(ParserSymbols.Ident ,exp.car));
				} else {
					return KStream.theEmptyStream;
				}
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable CheckRealProperty(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(ParserSymbols.CompleteName ,
				(MS.the_sexecuting(ParserSymbols.GetCompleteName, env.lookupVariable(ParserSymbols.SymbolTable)).apply(env.lookupVariable(ParserSymbols.CompleteNameToExp).apply(
				MS.the_sexecuting(ParserSymbols.GetExprRes, env.lookupVariable(ParserSymbols.FormatExpression)).apply(env.lookupVariable(ParserSymbols.Ident).crossCons(Compound.nil),null, globals).crossCons(Compound.nil),null, globals).crossCons(Compound.nil),null, globals)))).forceAllSolutions();
			return env.lookupVariable(ParserSymbols.IsARealProperty).apply(env.lookupVariable(ParserSymbols.CompleteName).crossCons(Compound.nil),null, globals);
		}
		
		/// <summary>
		/// This is the continuation for the flatmap calls in apply. Each frame from the stream is
		/// adjoined to the closure environment, and the result is stored in the shared static
		/// InternalFunction.addjoinresult before use. Label 1 serves the colon clause and label 0
		/// the percent clause, and state[0] holds the Globals.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label) {
				case 1:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ReturnTrueForColonCall(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 0:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ReturnTrueForPercentCall(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
			}
			return result;
		}
		
		
		/// <summary>
		/// The args parameter is the argument list. The exp parameter acts as a mode: with
		/// CallXOperator, every matching frame is turned into a result; otherwise only the head
		/// frame is used.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable frames = null;
			bool branch = false;
			switch (closureid) {
				case 3:
					frames = MatchAnyArg(args, env, globals);
					branch = (frames == KStream.theEmptyStream);
					if (!(branch)) {
						result = ReturnFalse(env.adjoin((Frame) frames.getHead()), globals);
					}
					break;
				case 2:
					frames = MatchColonCall(args, env, globals);
					branch = (frames == KStream.theEmptyStream);
					if (!(branch)) {
						branch = !(exp == ParserSymbols.CallXOperator);
						if (!(branch)) {
							// Flat-mapping through label 1 of call produces one TRUE for each
							// colon-call frame, not just the first.
							result = frames.flatmap(new GenericInternalFunction(this,1,globals));
						} else {
							result = ReturnTrueForColonCall(env.adjoin((Frame) frames.getHead()), globals);
						}
					}
					break;
				case 1:
					frames = MatchPercentCall(args, env, globals);
					branch = (frames == KStream.theEmptyStream);
					if (!(branch)) {
						branch = !(exp == ParserSymbols.CallXOperator);
						if (!(branch)) {
							result = frames.flatmap(new GenericInternalFunction(this,0,globals));
						} else {
							result = ReturnTrueForPercentCall(env.adjoin((Frame) frames.getHead()), globals);
						}
					}
					break;
				case 0:
					frames = MatchIdentifier(args, env, globals);
					branch = (frames == KStream.theEmptyStream);
					if (!(branch)) {
						result = CheckRealProperty(env.adjoin((Frame) frames.getHead()), globals);
					}
					break;
			}
			// The fallback runs only when the chosen clause produced the empty stream.
			branch = !(frames == KStream.theEmptyStream);
			if (!(branch)) {
				branch = !(exp == ParserSymbols.CallXOperator);
				if (!(branch)) {
					// In CallXOperator mode a failed match yields no solutions. Otherwise a symbol
					// passed as exp becomes the result, and any other exp raises
					// OutOfTheLanguageException.
					result = KStream.theEmptyStream;
				} else {
					branch = !(exp is SymbolAtom);
					if (!(branch)) {
						result = ((SymbolAtom) exp);
					} else {
					throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		
		
		/// <summary>
		/// The clause id is kept and the environment is replaced. The constructor does not use
		/// globals, so null is passed.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new IsPropertyReferenceClosure(closureid, env, null);
		}
		/// <summary>
		/// Matches a list whose head is PercentCall or PercentNew, compared either directly or as
		/// the inner expression of a typed expression. The remaining elements are bound to Rest.
		/// </summary>
		[System.SerializableAttribute()]
		public class PercentCallMatcher : SchMatcherFunc
		{
			private Environment env = null;
			public PercentCallMatcher(Environment e)
			{
				env = e;
			}
			
			public Flowable MatchExpression(Sexp exp,Frame cframe,Environment env, Globals globals)
			{
				// The argument is replaced by the result of wfeCheckExpression, and a null result
				// means no match.
				if (!((Sexp)((exp) = WFE.wfeCheckExpression(exp)) == null)) {
					return MatchList((Compound) exp,cframe,env,globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
			
			public Flowable MatchList(Compound exp,Frame cframe,Environment env, Globals globals)
			{
				if (!(exp==Compound.nil)){
					// An empty list fails. Each frame from the head match is then passed, with the
					// tail, to label 1 of call.
					return MatchHead(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,1,exp.cdr,env,globals));
				} else {
					return KStream.theEmptyStream;
				}
			}
			
			public Flowable MatchRest(Compound exp,Frame cframe,Environment env, Globals globals)
			{
				return BindRest(exp,exp,cframe,env,globals);
			}
			
			public Flowable BindRest(Compound exp, Compound iseg, Frame cframe,Environment env, Globals globals)
			{
				// Rest is bound to a SegmentAtom over the whole remaining tail, so (PercentCall a
				// b) binds Rest to the segment a b. The iseg parameter is not read.
				return cframe = cframe.addBinding(new Binding(ParserSymbols.Rest,new SegmentAtom(exp,Compound.nil)));
			}
			
			public Flowable MatchHead(Sexp exp,Frame cframe,Environment env, Globals globals)
			{
				Frame frames = cframe;
				Flowable frame = null;
				frame = MatchPercentCall(exp,cframe,env,globals);
				// The PercentNew alternative is deferred in a promise and interleaved with the
				// PercentCall result, so frames from both are merged.
				return frame.interleave(new GenericPromise(this,0,exp,frames,env,globals));
			}
			
			public Flowable MatchPercentNew(Sexp exp,Frame cframe,Environment env, Globals globals)
			{
				if (!(exp.equalp(ParserSymbols.PercentNew) || (exp.typedExpressionp() && exp.getExpression().equalp(ParserSymbols.PercentNew)))) {
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			
			public Flowable MatchPercentCall(Sexp exp,Frame cframe,Environment env, Globals globals)
			{
				if (!(exp.equalp(ParserSymbols.PercentCall) || (exp.typedExpressionp() && exp.getExpression().equalp(ParserSymbols.PercentCall)))) {
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			
			/// <summary>
			/// The state arrays follow the constructor argument order. For label 1 they hold tail,
			/// env and globals, with the frame in arg. For label 0 they hold head, frame, env and
			/// globals.
			/// </summary>
			public override Flowable call(int label, Object[] state, Sexp arg)
			{
				Flowable result = null;
				switch (label) {
					case 1:
						result = MatchRest((Compound) state[0],(Frame) arg,(Environment) state[1], (Globals) state[2]);
						break;
					case 0:
						result = MatchPercentNew((Sexp) state[0],(Frame) state[1],(Environment) state[2], (Globals) state[3]);
						break;
				}
				return result;
			}
			
			
			public override Flowable match(Sexp exp,Frame cframe,Environment env, Globals globals)
			{
				return MatchExpression(exp,cframe,env, globals);
			}
			
		}
		
		/// <summary>
		/// Works like PercentCallMatcher, but the accepted heads are ColonCall, ColonFuncall and
		/// ColonNew.
		/// </summary>
		[System.SerializableAttribute()]
		public class ColonCallMatcher : SchMatcherFunc
		{
			private Environment env = null;
			public ColonCallMatcher(Environment e)
			{
				env = e;
			}
			
			public Flowable MatchExpression(Sexp exp,Frame cframe,Environment env, Globals globals)
			{
				if (!((Sexp)((exp) = WFE.wfeCheckExpression(exp)) == null)) {
					return MatchList((Compound) exp,cframe,env,globals);
				} else {
					return KStream.theEmptyStream;
				}
			}
			
			public Flowable MatchList(Compound exp,Frame cframe,Environment env, Globals globals)
			{
				if (!(exp==Compound.nil)){
					return MatchHead(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,2,exp.cdr,env,globals));
				} else {
					return KStream.theEmptyStream;
				}
			}
			
			public Flowable MatchRest(Compound exp,Frame cframe,Environment env, Globals globals)
			{
				return BindRest(exp,exp,cframe,env,globals);
			}
			
			public Flowable BindRest(Compound exp, Compound iseg, Frame cframe,Environment env, Globals globals)
			{
				return cframe = cframe.addBinding(new Binding(ParserSymbols.Rest,new SegmentAtom(exp,Compound.nil)));
			}
			
			public Flowable MatchHead(Sexp exp,Frame cframe,Environment env, Globals globals)
			{
				Frame frames = cframe;
				Flowable frame = null;
				frame = MatchColonCall(exp,cframe,env,globals);
				// Promise label 1 adds ColonFuncall and in turn defers ColonNew through label 0,
				// giving three interleaved alternatives for the head.
				return frame.interleave(new GenericPromise(this,1,exp,frames,env,globals));
			}
			
			public Flowable MatchColonNew(Sexp exp,Frame cframe,Environment env, Globals globals)
			{
				if (!(exp.equalp(ParserSymbols.ColonNew) || (exp.typedExpressionp() && exp.getExpression().equalp(ParserSymbols.ColonNew)))) {
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			
			public Flowable MatchColonFuncall(Sexp exp,Frame cframe,Environment env, Globals globals)
			{
				if (!(exp.equalp(ParserSymbols.ColonFuncall) || (exp.typedExpressionp() && exp.getExpression().equalp(ParserSymbols.ColonFuncall)))) {
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			
			public Flowable MatchColonCall(Sexp exp,Frame cframe,Environment env, Globals globals)
			{
				if (!(exp.equalp(ParserSymbols.ColonCall) || (exp.typedExpressionp() && exp.getExpression().equalp(ParserSymbols.ColonCall)))) {
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			
			public override Flowable call(int label, Object[] state, Sexp arg)
			{
				Flowable result = null;
				switch (label) {
					case 2:
						// Label 2 binds Rest after a head match, using the state layout of
						// MatchList.
						result = MatchRest((Compound) state[0],(Frame) arg,(Environment) state[1], (Globals) state[2]);
						break;
					case 1:
						result = MatchColonFuncall((Sexp) state[0],(Frame) state[1],(Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this,0,(Sexp) state[0],(Frame) state[1],(Environment) state[2], (Globals) state[3]));
						break;
					case 0:
						result = MatchColonNew((Sexp) state[0],(Frame) state[1],(Environment) state[2], (Globals) state[3]);
						break;
				}
				return result;
			}
			
			
			public override Flowable match(Sexp exp,Frame cframe,Environment env, Globals globals)
			{
				return MatchExpression(exp,cframe,env, globals);
			}
			
		}
		
	}
	
}
