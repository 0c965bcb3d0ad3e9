/*
 * Rewrites argument lists for four forms, chosen by closureid. Two of them, a funcall and a call,
 * take sc, a method name and any number of parameters. The other two, a field constant and a field
 * access, take exactly two arguments. apply first runs the Match method for its id, which walks
 * the list and binds sc, the name and the parameters into a fresh Frame, or returns the empty
 * stream. That frame is adjoined to the closure's environment, and a Build method looks the bound
 * symbols up to assemble the output form from keyword closures. When parameter matching yields
 * several frames, or the operator is CallX, work resumes through GenericInternalFunction
 * continuations that come back into call with a label and a saved state array.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq {
	[Serializable()]
	public class JoinClosure : ClosureAtom {
		/// <summary>
		/// Needs at least two items: the first is bound as ScKey and the second as MethodName, and
		/// a shorter list gives the empty stream. The rest become parameters, e.g. (sc m a b) binds
		/// sc and m and passes (a b) on with exp and iseg both at its head.
		/// </summary>
		public Flowable MatchFuncallArgs( Compound exp,  Environment env,  Globals globals) {
			Frame cframe= PairFrame.nil;
			if((exp!=Compound.nil)) {
				cframe= cframe.addBinding(new Binding(CompilerSymbols.ScKeySymbol, exp.car));
				exp= exp.cdr;
			}
			else {
				return (KStream.theEmptyStream);
			}
			if((exp!=Compound.nil)) {
				cframe= cframe.addBinding(new Binding(CompilerSymbols.MethodNameSymbol, exp.car));
				exp= exp.cdr;
			}
			else {
				return (KStream.theEmptyStream);
			}
			return MatchFuncallParams( exp,  exp,  cframe,  env,  globals);
		}
		/// <summary>
		/// Params is bound to a segment that starts at iseg and whose end moves past each accepted
		/// item, so it ends up covering exactly the matched parameters. The frame returned is the
		/// one holding the Params binding, while cframeh is the frame handed to each per-item
		/// match.
		/// </summary>
		public Flowable MatchFuncallParams( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals) {
			Flowable frame= null;
			Frame cframeh= cframe;
			SegmentAtom segment= new SegmentAtom(iseg, exp);
			cframe= cframe.addBinding(new Binding(CompilerSymbols.ParamsSymbol, segment));
			while((exp!=Compound.nil)) {
				// An item that is not an RExpression stops the loop, and MatchFuncallEnd then
				// fails because exp is not yet nil.
				if(((frame= MatchFuncallParam(exp.car, cframeh, env, globals))!=KStream.theEmptyStream)) {
					exp= exp.cdr;
					if(frame.isSingletonStream()) {
						cframeh= (Frame)frame.getHead();
					}
					else {
						// With several frames, each goes to label 2 of call, which restarts this
						// method on the remaining list with the same iseg, so the segment still
						// starts at the first parameter.
						return (frame.flatmap(new GenericInternalFunction(this, 2, new object[] { exp, iseg, env, globals })));
					}
				}
				else {
					return (MatchFuncallEnd( exp,  cframe,  env,  globals));
				}
				segment.setEnd(exp);
			}
			return (MatchFuncallEnd( exp,  cframe,  env,  globals));
		}
		/// <summary>
		/// Gives back the frame unchanged, as a one-result stream, when exp has RExpression type,
		/// and the empty stream otherwise.
		/// </summary>
		public Flowable MatchFuncallParam( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
			if(!AMHelper.isType(CompilerSymbols.RExpressionSymbol, exp, env, globals)) {
				return (KStream.theEmptyStream);
			}
			return cframe;
		}
		/// <summary>
		/// Succeeds only when the whole list was consumed.
		/// </summary>
		public Flowable MatchFuncallEnd( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
			if((exp==Compound.nil)) {
				return (cframe);
			}
			else {
				return (KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// Builds Funcall over a list whose first item is Dot of (GetClassRef of sc) and (Id of the
		/// method name), followed by the matched parameters spliced in by crossAppend. The symbols
		/// are read from env, so it must get the environment extended with the match frame.
		/// </summary>
		public Flowable BuildFuncall(  Environment env,  Globals globals) {
			return (env.lookupVariable(CompilerSymbols.FuncallKeywordSymbol).apply(env.lookupVariable(CompilerSymbols.DotKeywordSymbol).apply(env.lookupVariable(CompilerSymbols.GetClassRefSymbol).apply(env.lookupVariable(CompilerSymbols.ScKeySymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(CompilerSymbols.IdKeywordSymbol).apply(env.lookupVariable(CompilerSymbols.MethodNameSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(CompilerSymbols.ParamsSymbol).crossAppend(Compound.nil)), null, globals));
		}
		/// <summary>
		/// Accepts exactly two items, e.g. (sc f) binds ScKey to sc and FieldName to f, while (sc)
		/// or (sc f g) give the empty stream.
		/// </summary>
		public Flowable MatchFieldConstantArgs( Compound exp,  Environment env,  Globals globals) {
			Frame cframe= PairFrame.nil;
			if((exp.Length()==2)) {
				cframe= cframe.addBinding(new Binding(CompilerSymbols.ScKeySymbol, exp.car));
				exp= exp.cdr;
				cframe= cframe.addBinding(new Binding(CompilerSymbols.FieldNameSymbol, exp.car));
				exp= exp.cdr;
			}
			else {
				return (KStream.theEmptyStream);
			}
			return (cframe);
		}
		public Flowable BuildFieldConstant(  Environment env,  Globals globals) {
			// Builds MarkConstant applied to FieldRef of sc and the field name.
			return (env.lookupVariable(CompilerSymbols.MarkConstantSymbol).apply(env.lookupVariable(CompilerSymbols.FieldRefSymbol).apply(env.lookupVariable(CompilerSymbols.ScKeySymbol).crossCons(env.lookupVariable(CompilerSymbols.FieldNameSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals));
		}
		/// <summary>
		/// Same two-item rule and bindings as MatchFieldConstantArgs.
		/// </summary>
		public Flowable MatchFieldAccessArgs( Compound exp,  Environment env,  Globals globals) {
			Frame cframe= PairFrame.nil;
			if((exp.Length()==2)) {
				cframe= cframe.addBinding(new Binding(CompilerSymbols.ScKeySymbol, exp.car));
				exp= exp.cdr;
				cframe= cframe.addBinding(new Binding(CompilerSymbols.FieldNameSymbol, exp.car));
				exp= exp.cdr;
			}
			else {
				return (KStream.theEmptyStream);
			}
			return (cframe);
		}
		public Flowable BuildFieldAccess(  Environment env,  Globals globals) {
			// Builds Dot of (GetClassRef of sc) and (Id of the field name), with no call wrapper
			// around it.
			return (env.lookupVariable(CompilerSymbols.DotKeywordSymbol).apply(env.lookupVariable(CompilerSymbols.GetClassRefSymbol).apply(env.lookupVariable(CompilerSymbols.ScKeySymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(CompilerSymbols.IdKeywordSymbol).apply(env.lookupVariable(CompilerSymbols.FieldNameSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals));
		}
		/// <summary>
		/// Same shape as MatchFuncallArgs; only the keyword used later by BuildCall and the
		/// continuation labels differ.
		/// </summary>
		public Flowable MatchCallArgs( Compound exp,  Environment env,  Globals globals) {
			Frame cframe= PairFrame.nil;
			if((exp!=Compound.nil)) {
				cframe= cframe.addBinding(new Binding(CompilerSymbols.ScKeySymbol, exp.car));
				exp= exp.cdr;
			}
			else {
				return (KStream.theEmptyStream);
			}
			if((exp!=Compound.nil)) {
				cframe= cframe.addBinding(new Binding(CompilerSymbols.MethodNameSymbol, exp.car));
				exp= exp.cdr;
			}
			else {
				return (KStream.theEmptyStream);
			}
			return MatchCallParams( exp,  exp,  cframe,  env,  globals);
		}
		public Flowable MatchCallParams( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals) {
			Flowable frame= null;
			Frame cframeh= cframe;
			SegmentAtom segment= new SegmentAtom(iseg, exp);
			cframe= cframe.addBinding(new Binding(CompilerSymbols.ParamsSymbol, segment));
			while((exp!=Compound.nil)) {
				if(((frame= MatchCallParam(exp.car, cframeh, env, globals))!=KStream.theEmptyStream)) {
					exp= exp.cdr;
					if(frame.isSingletonStream()) {
						cframeh= (Frame)frame.getHead();
					}
					else {
						// Label 0 of call resumes this method for each frame.
						return (frame.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals })));
					}
				}
				else {
					return (MatchCallEnd( exp,  cframe,  env,  globals));
				}
				segment.setEnd(exp);
			}
			return (MatchCallEnd( exp,  cframe,  env,  globals));
		}
		public Flowable MatchCallParam( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
			if(!AMHelper.isType(CompilerSymbols.RExpressionSymbol, exp, env, globals)) {
				return (KStream.theEmptyStream);
			}
			return cframe;
		}
		public Flowable MatchCallEnd( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
			if((exp==Compound.nil)) {
				return (cframe);
			}
			else {
				return (KStream.theEmptyStream);
			}
		}
		public Flowable BuildCall(  Environment env,  Globals globals) {
			// Same form as BuildFuncall but headed by the Call keyword.
			return (env.lookupVariable(CompilerSymbols.CallKeywordSymbol).apply(env.lookupVariable(CompilerSymbols.DotKeywordSymbol).apply(env.lookupVariable(CompilerSymbols.GetClassRefSymbol).apply(env.lookupVariable(CompilerSymbols.ScKeySymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(CompilerSymbols.IdKeywordSymbol).apply(env.lookupVariable(CompilerSymbols.MethodNameSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(CompilerSymbols.ParamsSymbol).crossAppend(Compound.nil)), null, globals));
		}
		/// <summary>
		/// Selects the rule in apply: 3 funcall, 2 field constant, 1 field access, 0 call.
		/// </summary>
		public int closureid= 0;
		/// <summary>
		/// globals is accepted but not stored.
		/// </summary>
		public JoinClosure( int cid,  Environment env,  Globals globals):base(env) {
			closureid= cid;
		}
		/// <summary>
		/// Without the CallX operator, only the head of the matched stream is used to build one
		/// result. With CallX, every matched frame is built through a continuation.
		/// </summary>
		public override  Flowable apply( Compound args,  Flowable exp,  Globals globals) {
			Flowable result= null;
			Flowable matched= null;
			switch (closureid) {
			case 3: 
				matched= MatchFuncallArgs(args, env, globals);
				if((matched!=KStream.theEmptyStream)) {
					if((exp!=CompilerSymbols.CallXOperatorSymbol)) {
						result= BuildFuncall(env.adjoin((Frame)matched.getHead()), globals);
					}
					else {
						result= matched.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
					}
				}
				break;
			case 2: 
				matched= MatchFieldConstantArgs(args, env, globals);
				if((matched!=KStream.theEmptyStream)) {
					result= BuildFieldConstant(env.adjoin((Frame)matched.getHead()), globals);
				}
				break;
			case 1: 
				matched= MatchFieldAccessArgs(args, env, globals);
				if((matched!=KStream.theEmptyStream)) {
					result= BuildFieldAccess(env.adjoin((Frame)matched.getHead()), globals);
				}
				break;
			case 0: 
				matched= MatchCallArgs(args, env, globals);
				if((matched!=KStream.theEmptyStream)) {
					if((exp!=CompilerSymbols.CallXOperatorSymbol)) {
						result= BuildCall(env.adjoin((Frame)matched.getHead()), globals);
					}
					else {
						result= matched.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
					}
				}
				break;
			}
			// On a failed match, a CallX operator gets the empty stream, a symbol operator is
			// returned unchanged, and any other operator raises OutOfTheLanguageException.
			if((matched==KStream.theEmptyStream)) {
				if((exp==CompilerSymbols.CallXOperatorSymbol)) {
					result= KStream.theEmptyStream;
				}
				else {
					if((exp is SymbolAtom)) {
						result= exp;
					}
					else {
						throw (new OutOfTheLanguageException(exp));
					}
				}
			}
			return result;
		}
		public override  ClosureAtom getcopy( Environment env) {
			// Keeps the rule id and binds it to the given environment.
			return new JoinClosure(closureid, env, null);
		}
		/// <summary>
		/// Dispatches continuations. Labels 3 and 1 build a funcall or call from one frame, with
		/// state [globals]. Labels 2 and 0 resume parameter matching, with state [rest, iseg, env,
		/// globals] and arg as the frame so far.
		/// </summary>
		public override Flowable call(int label, Object[ ] state, Sexp arg) {
			Flowable noresult = null;
			switch (label) {
			case 3: 
				// The adjoined environment is stored in the shared static
				// InternalFunction.addjoinresult before it is passed on.
				InternalFunction.addjoinresult= env.adjoin((Frame)arg.getHead());
				noresult= BuildFuncall( InternalFunction.addjoinresult,  (Globals)state[0]);
				break;
			case 2: 
				noresult= MatchFuncallParams( (Compound)state[0],  (Compound)state[1],  (Frame)arg,  (Environment)state[2],  (Globals)state[3]);
				break;
			case 1: 
				InternalFunction.addjoinresult= env.adjoin((Frame)arg.getHead());
				noresult= BuildCall( InternalFunction.addjoinresult,  (Globals)state[0]);
				break;
			case 0: 
				noresult= MatchCallParams( (Compound)state[0],  (Compound)state[1],  (Frame)arg,  (Environment)state[2],  (Globals)state[3]);
				break;
			}
			return noresult;
		}
	}
}
