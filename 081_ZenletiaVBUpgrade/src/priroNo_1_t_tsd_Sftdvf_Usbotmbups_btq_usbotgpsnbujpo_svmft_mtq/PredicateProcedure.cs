/*
 * Implements a closure whose behavior is chosen by a numeric id: two pattern-driven rewrite entry
 * points and two that take a name and a code value directly. Each entry point pairs a Bind method,
 * which checks the argument list and builds a frame, with an Eval method that runs in the closure
 * environment extended by that frame. For ids 3 and 2, binding runs a pattern matcher whose nested
 * matcher classes require the identifier inside the pattern to equal the first argument. apply
 * dispatches on the id and falls back when binding yields the empty stream, and call evaluates the
 * two pattern bodies for each frame of a match stream.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq
{
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.matcher;
	[Serializable()]
	 public class PredicateProcedure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Matches an expression shaped (DotWithMarker (IdMarker n)) and returns the incoming frame
		/// unchanged only when n is equalp to the value bound to SubNameSymbol in that frame; any
		/// other shape gives the empty stream.
		/// </summary>
		[Serializable()]
		public class DotWithIdMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
			Environment env = null;
			public DotWithIdMatcher(Environment e)
			{
				env = e;
			}
			public  Flowable MatchDotWith(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// A null result means exp is not headed by the marker; otherwise it is cast to
				// Compound so its cdr, the argument list, can be checked.
				if(null != (exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DotWithMarker)))
			{
				return MatchDotWithArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
				
			}
			public  Flowable MatchDotWithArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// Exactly one argument is required: a non-nil list whose cdr is nil.
				if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchId(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
				
			}
			public  Flowable MatchId(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if(null != (exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.IdMarker)))
			{
				return MatchIdArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
				
			}
			public  Flowable MatchIdArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// Example: with SubNameSymbol bound to foo, the argument list (foo) yields cframe,
				// while (bar) or (foo bar) yields the empty stream. The binding must already be in
				// cframe, which BindDotWithArgs adds before matching.
				if(exp != Compound.nil && exp.cdr == Compound.nil && cframe.getBinding(SymbolCatalog.SubNameSymbol).firstValue().equalp(exp.car))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
				
			}
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchDotWith(exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Same scheme as DotWithIdMatcher but for (DotMarker left (IdMarker n)) with exactly two
		/// arguments; the first is captured under LeftSymbol so EvalDotBody can read it.
		/// </summary>
		[Serializable()]
		public class DotIdMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
			Environment env = null;
			public DotIdMatcher(Environment e)
			{
				env = e;
			}
			public  Flowable MatchDot(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if(null != (exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DotMarker)))
			{
				return MatchDotArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
				
			}
			public  Flowable MatchDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if(exp != Compound.nil)
			{
				// The Left binding is added before the second argument is checked; if that check
				// fails, the extended frame is dropped with the empty stream.
				cframe = cframe.addBinding(new Binding(SymbolCatalog.LeftSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
				// After the left operand is removed, exactly one element, the Id form, must
				// remain.
				if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchId(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
				
			}
			public  Flowable MatchId(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if(null != (exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.IdMarker)))
			{
				return MatchIdArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
				
			}
			public  Flowable MatchIdArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// SubNameSymbol must already be bound in cframe; BindDotArgs adds it before
				// matching.
				if(exp != Compound.nil && exp.cdr == Compound.nil && cframe.getBinding(SymbolCatalog.SubNameSymbol).firstValue().equalp(exp.car))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
				
			}
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchDot(exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// The name is bound to SubNameSymbol first because the matchers compare against that
		/// binding; exactly one more argument, the expression to match, must follow.
		/// </summary>
		public Flowable BindDotWithArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil ;
			if(exp != Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.SubNameSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
				if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				// DotWithIdMatcher is tried against the expression with the seed frame, and the
				// result is flatmapped through SchMatcherInternalFunction; an empty stream here
				// tells apply that binding failed.
				return new MatchSchArgs().apply(new SchMatcherFuncList(new DotWithIdMatcher(env), null), exp.car, frame, env, globals).flatmap(new SchMatcherInternalFunction(SymbolCatalog.SchSymbol, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new DotWithIdMatcher(env), null), exp.car, env));
			}
			else
			{
				return KStream.theEmptyStream;
			}
				
		}
		/// <summary>
		/// Every operator is looked up in env, so env must be the closure environment extended with
		/// a frame binding SubNameSymbol, as apply and call provide.
		/// </summary>
		public Flowable EvalDotWithBody(Environment env, Globals globals)
		{
			// IdArgumentList is static state shared by both pattern bodies, created on first use
			// as a one-element list holding IdArgument.
			if(SerializableMarker.IdArgumentList == null)
			{
				SerializableMarker.IdArgumentList = new Compound(SerializableMarker.IdArgument, Compound.nil);
			}
			// Builds ChangeDotReferencesRule(name, Caret(Sch, DotWith(Id(IdArgument)))) inside
			// out, each argument list made with crossCons onto Compound.nil.
			return env.lookupVariable(SymbolCatalog.ChangeDotReferencesRule).apply(env.lookupVariable(SymbolCatalog.SubNameSymbol).crossCons(env.lookupVariable(SymbolCatalog.CaretOperator).apply(env.lookupVariable(SymbolCatalog.SchSymbol).crossCons(env.lookupVariable(SymbolCatalog.DotWithMarker).apply(env.lookupVariable(SymbolCatalog.IdMarker).apply(SerializableMarker.IdArgumentList, null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}
		public Flowable BindDotArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil ;
			if(exp != Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.SubNameSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
				if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				// Same matching step as BindDotWithArgs, using DotIdMatcher, so a successful frame
				// also carries the LeftSymbol binding.
				return new MatchSchArgs().apply(new SchMatcherFuncList(new DotIdMatcher(env), null), exp.car, frame, env, globals).flatmap(new SchMatcherInternalFunction(SymbolCatalog.SchSymbol, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new DotIdMatcher(env), null), exp.car, env));
			}
			else
			{
				return KStream.theEmptyStream;
			}
				
		}
		public Flowable EvalDotBody(Environment env, Globals globals)
		{
			if(SerializableMarker.IdArgumentList == null)
			{
				SerializableMarker.IdArgumentList = new Compound(SerializableMarker.IdArgument, Compound.nil);
			}
			// Differs from EvalDotWithBody only in that the DotMarker call gets two arguments: the
			// LeftSymbol value captured during matching, then the Id form.
			return env.lookupVariable(SymbolCatalog.ChangeDotReferencesRule).apply(env.lookupVariable(SymbolCatalog.SubNameSymbol).crossCons(env.lookupVariable(SymbolCatalog.CaretOperator).apply(env.lookupVariable(SymbolCatalog.SchSymbol).crossCons(env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.LeftSymbol).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(SerializableMarker.IdArgumentList, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Accepts exactly two arguments, binding the first to SubNameSymbol and the second to
		/// CodeSymbol; the frame itself is returned as the stream whose head apply adjoins, and any
		/// other length yields the empty stream.
		/// </summary>
		public Flowable BindIdentityArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil ;
			if(exp.Length() == 2)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.SubNameSymbol, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.CodeSymbol, exp.car));
				exp = exp.cdr;
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
				
		}
		public Flowable EvalIdentityBody(Environment env, Globals globals)
		{
			
			// Returns the bound code value unchanged; the name binding is not read.
			return env.lookupVariable(SymbolCatalog.CodeSymbol);
		}
		public Flowable BindUndoArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil ;
			// Same binding rule as BindIdentityArgs.
			if(exp.Length() == 2)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.SubNameSymbol, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.CodeSymbol, exp.car));
				exp = exp.cdr;
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
				
		}
		public Flowable EvalUndoBody(Environment env, Globals globals)
		{
			
			// Nested rewrite, innermost first: ChangeDotReferencesRule(name, code), whose result
			// goes to ChangeReferences2Rule(name, ...), whose result goes to
			// UndoChangeDotReferencesRule(name, ...).
			return env.lookupVariable(SymbolCatalog.UndoChangeDotReferencesRule).apply(env.lookupVariable(SymbolCatalog.SubNameSymbol).crossCons(env.lookupVariable(SymbolCatalog.ChangeReferences2Rule).apply(env.lookupVariable(SymbolCatalog.SubNameSymbol).crossCons(env.lookupVariable(SymbolCatalog.ChangeDotReferencesRule).apply(env.lookupVariable(SymbolCatalog.SubNameSymbol).crossCons(env.lookupVariable(SymbolCatalog.CodeSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Selects the entry point in apply: 3 DotWith, 2 Dot, 1 identity, 0 undo.
		/// </summary>
		public int closureid = 0;
		 /// <summary>
		 /// globals is not stored; env is handed to the base closure.
		 /// </summary>
		 public PredicateProcedure(int cid,Environment env, Globals globals) : base(env) { closureid = cid; }
		 
		/// <summary>
		/// Continuation for the GenericInternalFunction instances created in apply: label 1 runs
		/// EvalDotWithBody and label 0 EvalDotBody for one matched frame, arg's head, with globals
		/// from state[0]. The extended environment is also written to the static
		/// InternalFunction.addjoinresult.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
				case 1: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());result = EvalDotWithBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]); break;
				case 0: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());result = EvalDotBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]); break;
			}
			return result;
		}
		 /// <summary>
		 /// Under CallXOperatorSymbol, ids 3 and 2 evaluate their body for each frame of the match
		 /// stream via flatmap; otherwise only the head frame is used. Ids 1 and 0 use their single
		 /// frame either way.
		 /// </summary>
		 public override Flowable apply(Compound args, Flowable exp, Globals globals)
		 {
			 Flowable result = null;
			 Flowable frame = null;
			 switch(closureid)
			 {
				 case 3: frame = BindDotWithArgs(args, env, globals); if(frame != KStream.theEmptyStream) { if(exp != SymbolCatalog.CallXOperatorSymbol) { result = EvalDotWithBody(env.adjoin((Frame)frame.getHead()), globals); } else { result = frame.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{globals})); } } break;
				 case 2: frame = BindDotArgs(args, env, globals); if(frame != KStream.theEmptyStream) { if(exp != SymbolCatalog.CallXOperatorSymbol) { result = EvalDotBody(env.adjoin((Frame)frame.getHead()), globals); } else { result = frame.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{globals})); } } break;
				 case 1: frame = BindIdentityArgs(args, env, globals); if(frame != KStream.theEmptyStream) { result = EvalIdentityBody(env.adjoin((Frame)frame.getHead()), globals); } break;
				 case 0: frame = BindUndoArgs(args, env, globals); if(frame != KStream.theEmptyStream) { result = EvalUndoBody(env.adjoin((Frame)frame.getHead()), globals); } break;
			 }
			 // Fallback when arguments did not bind: an empty stream under CallXOperatorSymbol, a
			 // symbol exp returned as is, and anything else raises OutOfTheLanguageException.
			 if(frame == KStream.theEmptyStream)
			 {
				if(exp == SymbolCatalog.CallXOperatorSymbol)
				{
					return KStream.theEmptyStream;
				}
				else if(exp is SymbolAtom)
				{
					return exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			 }
			 return result;
		 }
		 public override ClosureAtom getcopy(Environment env)
		 {
			 // The copy keeps closureid, so it runs the same entry point, but closes over the
			 // given env; passing null for globals is harmless because the constructor ignores it.
			 return new PredicateProcedure(closureid, env, null);
		 }
	};
}
