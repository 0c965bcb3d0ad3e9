/*
 * Implements a pattern-matching closure over Kablok s-expressions. Each step returns either a
 * Frame of bindings or KStream.theEmptyStream for no match, and multi-solution streams are
 * continued through GenericInternalFunction with numbered continuations. CreateBindings,
 * EvaluateSequence and EvaluateBody split an input list into named bindings, and the segment
 * walkers skip a leading run of KeywordSymbol elements before passing the rest to clause or
 * last-expression matchers. EvaluateQuery defines Exp1T, Exp2T, EnumTypeExp1 and EnumTypeExp2 in
 * env from Exp1 and Exp2, and EvaluateCondition reads those definitions. The clause path ends in a
 * negation test in which ApplyMatchResult keeps a frame only when TestSolutionExists finds no
 * match for the bound Param's type symbol.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Closures22 {
	[Serializable()]
	public partial class CondAtom:ClosureAtom {
		/// <summary>
		/// Succeeds only for a list of exactly two elements, binding the first to Exp1 and the
		/// second to Exp2 in a fresh frame. Any other length yields the empty stream, so (a b c)
		/// fails.
		/// </summary>
		public Flowable CreateBindings(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if ((exp).Length() == 2) {
				frame = frame.addBinding(new Binding(VbSymbolCatalog.Exp1,(Flowable)(exp).car));
				exp=(exp).cdr;
				frame = frame.addBinding(new Binding(VbSymbolCatalog.Exp2,(Flowable)(exp).car));
				exp=(exp).cdr;
				return frame;
				}
			else return KStream.theEmptyStream;
			}
		/// <summary>
		/// Each defineVariable result is forced before the next line runs because later definitions
		/// look up earlier ones. For example, EnumTypeExp1 is computed from Exp1T, which must
		/// already exist in env. Exp1 and Exp2 must already be bound in env.
		/// </summary>
		public Flowable EvaluateQuery(Environment env, Globals globals) {
			((Sexp)env.defineVariable(VbSymbolCatalog.Result, (Flowable)Globals.TRUE)).forceAllSolutions();
			((Sexp)env.defineVariable(VbSymbolCatalog.Exp1T, env.lookupVariable(VbSymbolCatalog.GetDefaultPropsToScalar).apply(env.lookupVariable(VbSymbolCatalog.Exp1).crossCons((Flowable)Compound.nil),null,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(VbSymbolCatalog.Exp2T, env.lookupVariable(VbSymbolCatalog.GetDefaultPropsToScalar).apply(env.lookupVariable(VbSymbolCatalog.Exp2).crossCons((Flowable)Compound.nil),null,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(VbSymbolCatalog.EnumTypeExp1, env.lookupVariable(VbSymbolCatalog.GetEnumTypeExp).apply(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons((Flowable)Compound.nil),null,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(VbSymbolCatalog.EnumTypeExp2, env.lookupVariable(VbSymbolCatalog.GetEnumTypeExp).apply(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons((Flowable)Compound.nil),null,globals))).forceAllSolutions();
			Flowable retval;
			// retval becomes TRUE only when IsNull applied to EnumTypeExp1 returns FALSE, that is,
			// when EnumTypeExp1 is not null.
			if (!((env.lookupVariable(VbSymbolCatalog.IsNull).apply(env.lookupVariable(VbSymbolCatalog.EnumTypeExp1).crossCons((Flowable)Compound.nil),null,globals)).getHead()==((Flowable)Globals.FALSE))) {
				retval=Globals.FALSE;}
			else
				retval=Globals.TRUE;
			Flowable result;
			if (!((retval).getHead()==((Flowable)Globals.FALSE))) {
				Flowable aux;
				// With a non-null EnumTypeExp1, GetExtendedEnumName of Exp2T against EnumTypeExp1
				// must also be non-null, otherwise aux is FALSE.
				if (!((env.lookupVariable(VbSymbolCatalog.IsNull).apply(env.lookupVariable(VbSymbolCatalog.GetExtendedEnumName).apply(env.lookupVariable(VbSymbolCatalog.Exp2T).crossCons(env.lookupVariable(VbSymbolCatalog.EnumTypeExp1).crossCons((Flowable)Compound.nil)),null,globals).crossCons((Flowable)Compound.nil),null,globals)).getHead()==((Flowable)Globals.FALSE))) {
					retval=Globals.FALSE;
					aux=retval;}
				else
					aux=Globals.TRUE;
				// IsEnumToClass is applied only when both checks pass. It receives the complete
				// name of EnumTypeExp1, obtained from the SymbolTable's GetCompleteName function.
				// In every other case result is FALSE.
				result=(((aux).getHead())==((Flowable)Globals.FALSE)?Globals.FALSE:env.lookupVariable(VbSymbolCatalog.IsEnumToClass).apply(((InternalFunction)MUtils.the_sexecuting(VbSymbolCatalog.GetCompleteName, env.lookupVariable(VbSymbolCatalog.SymbolTable))).apply(env.lookupVariable(VbSymbolCatalog.EnumTypeExp1).crossCons((Flowable)Compound.nil),null,globals).crossCons((Flowable)Compound.nil),null,globals));
				}
			else
				result=Globals.FALSE;
			// result is flat-mapped through this object's continuation 78, with env and globals
			// captured.
			return (Flowable)(((Flowable)result).flatmap(new GenericInternalFunction(this, 78, new Object[]{(Environment)(env), (Globals)(globals)})));
			}
		/// <summary>
		/// Mirrors the check in EvaluateQuery with the operands swapped, testing EnumTypeExp2 and
		/// Exp1T, so it depends on EvaluateQuery having defined those names in env. A symbolic arg
		/// raises an exception, and any arg other than the FALSE constant is returned unchanged
		/// without running the check.
		/// </summary>
		public Flowable EvaluateCondition(Sexp arg, Environment env, Globals globals) {
			if(arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException( "Condition not reducible to constant"); 
			// Compared by reference with Globals.FALSE, so the swapped check runs only for that
			// exact object.
			if (((arg) == (Globals.FALSE))) {Flowable aux2;
				if (((env.lookupVariable(VbSymbolCatalog.IsNull).apply(env.lookupVariable(VbSymbolCatalog.EnumTypeExp2).crossCons((Flowable)Compound.nil),null,globals)).getHead()==((Flowable)Globals.FALSE))) {
					Flowable aux4;
					if (!((env.lookupVariable(VbSymbolCatalog.IsNull).apply(env.lookupVariable(VbSymbolCatalog.GetExtendedEnumName).apply(env.lookupVariable(VbSymbolCatalog.Exp1T).crossCons(env.lookupVariable(VbSymbolCatalog.EnumTypeExp2).crossCons((Flowable)Compound.nil)),null,globals).crossCons((Flowable)Compound.nil),null,globals)).getHead()==((Flowable)Globals.FALSE))) {
						aux2=Globals.FALSE;
						aux4=aux2;}
					else
						aux4=Globals.TRUE;
					aux2=((aux4).getHead())==((Flowable)Globals.FALSE)?Globals.FALSE:env.lookupVariable(VbSymbolCatalog.IsEnumToClass).apply(((InternalFunction)MUtils.the_sexecuting(VbSymbolCatalog.GetCompleteName, env.lookupVariable(VbSymbolCatalog.SymbolTable))).apply(env.lookupVariable(VbSymbolCatalog.EnumTypeExp2).crossCons((Flowable)Compound.nil),null,globals).crossCons((Flowable)Compound.nil),null,globals);}
				else
					aux2=Globals.FALSE;
				// The swapped result goes through continuation 77 with env and globals.
				return (Flowable)(((Flowable)aux2).flatmap(new GenericInternalFunction(this, 77, new Object[]{(Environment)(env), (Globals)(globals)})));}
			else
				return arg;
			}
		/// <summary>
		/// Both branches return the same object, because the FALSE branch is taken only when arg is
		/// Globals.FALSE itself. The only effect is rejecting symbolic arguments.
		/// </summary>
		public Flowable ReduceConstant(Sexp arg, Environment env, Globals globals) {
			if(arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException( "Condition not reducible to constant"); 
			if (((arg) == (Globals.FALSE))) {
				return Globals.FALSE;}
			else
				return arg;
			}
		/// <summary>
		/// Binds CompOp to the first element and walks the remainder with EvaluateSegments, passing
		/// the remainder both as the current position and as the segment start. An empty list
		/// fails.
		/// </summary>
		public Flowable EvaluateSequence(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (!((exp) == (Compound.nil))) {
				frame = frame.addBinding(new Binding(VbSymbolCatalog.CompOp,(Flowable)(exp).car));
				exp=(exp).cdr;
				}
			else
				return KStream.theEmptyStream;
			return EvaluateSegments(exp,exp, frame, env, globals);
			}
		/// <summary>
		/// Consumes a leading run of KeywordSymbol elements, recording it as a SegmentAtom bound to
		/// Zeros1, then matches the rest with EvaluateRemaining. For (K K x), where K is the
		/// keyword symbol, two iterations pass both K's and (x) goes to EvaluateRemaining. If every
		/// element is K, the loop drains the list and EvaluateRemaining on nil returns the empty
		/// stream.
		/// </summary>
		public Flowable EvaluateSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable retval=null;
			// tframe keeps the frame without Zeros1 for keyword matching, while cframe, which
			// gains Zeros1, is what the remaining matchers receive.
			Frame tframe=cframe;
			SegmentAtom seg=new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(VbSymbolCatalog.Zeros1,(Flowable)seg));
			while(!((exp) == (Compound.nil))){
				if (!((retval=MatchElseKeyword((exp).car, tframe, env, globals)) == (KStream.theEmptyStream))) {
					exp=(exp).cdr;
					// A multi-solution keyword match cannot be followed in this loop. Instead, the
					// walk resumes per solution through continuation 75, with the advanced
					// position and the segment start.
					if (retval.isSingletonStream()) {
						tframe=((Frame)(object)(retval).getHead());
						}
					else
						return ((retval).flatmap(new GenericInternalFunction(this, 75, new Object[]{(Compound)(exp), (Compound)(iseg), (Environment)(env), (Globals)(globals)})));}
				else
					return EvaluateRemaining(exp, cframe, env, globals);seg.setEnd(exp);}
			return EvaluateRemaining(exp, cframe, env, globals);
			}
		/// <summary>
		/// Uses equalp for the comparison. On a match, the given frame is returned unchanged as the
		/// result.
		/// </summary>
		public Flowable MatchElseKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp).equalp((Sexp)CompoundCache.KeywordSymbol))) {
				return KStream.theEmptyStream;}
			else
				return cframe;
			}
		/// <summary>
		/// Only the first remaining element is matched here, by EvaluateFunctorClause, and the tail
		/// goes to continuation 74 for each resulting frame.
		/// </summary>
		public Flowable EvaluateRemaining(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp) == (Compound.nil))) {
				return (EvaluateFunctorClause(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction(this, 74, new Object[]{(Compound)(exp.cdr), (Environment)(env), (Globals)(globals)}));}
			else
				return KStream.theEmptyStream;
			}
		public Flowable EvaluateBody(Compound exp, Frame cframe, Environment env, Globals globals) {
			return EvaluateBodySegments(exp,exp, cframe, env, globals);
			}
		/// <summary>
		/// Performs the same keyword-skipping walk as EvaluateSegments, but binds the segment to
		/// Zeros2 and requires a single trailing expression for BindLastExpression.
		/// MatchDefineKeyword compares against the same KeywordSymbol as MatchElseKeyword.
		/// </summary>
		public Flowable EvaluateBodySegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable retval=null;
			Frame tframe=cframe;
			SegmentAtom seg=new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(VbSymbolCatalog.Zeros2,(Flowable)seg));
			while(!((exp) == (Compound.nil))){
				if (!((retval=MatchDefineKeyword((exp).car, tframe, env, globals)) == (KStream.theEmptyStream))) {
					exp=(exp).cdr;
					if (retval.isSingletonStream()) {
						tframe=((Frame)(object)(retval).getHead());
						}
					else
						return ((retval).flatmap(new GenericInternalFunction(this, 73, new Object[]{(Compound)(exp), (Compound)(iseg), (Environment)(env), (Globals)(globals)})));}
				else
					return BindLastExpression(exp, cframe, env, globals);seg.setEnd(exp);}
			return BindLastExpression(exp, cframe, env, globals);
			}
		public Flowable MatchDefineKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp).equalp((Sexp)CompoundCache.KeywordSymbol))) {
				return KStream.theEmptyStream;}
			else
				return cframe;
			}
		/// <summary>
		/// Succeeds only when exactly one element remains, binding it to NameOp. For example, (f)
		/// gives NameOp = f, while nil or (f g) yield the empty stream.
		/// </summary>
		public Flowable BindLastExpression(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp) == (Compound.nil) ||!(((exp.cdr)==(Compound.nil))))) {
				cframe = cframe.addBinding(new Binding(VbSymbolCatalog.NameOp,(Flowable)(exp).car));
				return cframe;}
			else
				return KStream.theEmptyStream;
			}
		public Flowable EvaluateFunctorClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// The value returned by wfeFunctorCheckExpression for Call replaces exp. When it is
			// non-null, it is cast to Compound and the elements after its head are walked by
			// EvaluateClauseList.
			if (!(((exp)=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)VbSymbolCatalog.Call))==null)) {
				return EvaluateClauseList(((Compound)(object)(exp)).cdr, cframe, env, globals);}
			else
				return KStream.theEmptyStream;
			}
		public Flowable EvaluateClauseList(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp) == (Compound.nil))) {
				// The head is matched through BindClauseExpression and ApplyClauseMatchResult, and
				// the tail goes to continuation 72 for each result. An empty list fails.
				return ApplyClauseMatchResult(BindClauseExpression((exp).car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 72, new Object[]{(Compound)(exp.cdr), (Environment)(env), (Globals)(globals)}));}
			else
				return KStream.theEmptyStream;
			}
		public Flowable EvaluateSingleClause(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Requires exactly one element, using the same test as BindLastExpression.
			if (!((exp) == (Compound.nil) ||!(((exp.cdr)==(Compound.nil))))) {
				return CheckClauseExpression((exp).car, cframe, env, globals);}
			else
				return KStream.theEmptyStream;
			}
		public Flowable CheckClauseExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Runs the same functor check as EvaluateFunctorClause, here against ParamList, and
			// its single argument must pass EvaluateNegatedClause.
			if (!(((exp)=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)VbSymbolCatalog.ParamList))==null)) {
				return EvaluateNegatedClause(((Compound)(object)(exp)).cdr, cframe, env, globals);}
			else
				return KStream.theEmptyStream;
			}
		public Flowable EvaluateNegatedClause(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!((exp) == (Compound.nil) ||!(((exp.cdr)==(Compound.nil))))) {
				// Binds Param to the lone argument and keeps the frame only if the negation test
				// in ApplyMatchResult passes.
				return ApplyMatchResult(AddSegmentBinding((exp).car, cframe, env, globals), env, globals);}
			else
				return KStream.theEmptyStream;
			}
		/// <summary>
		/// The match frame is adjoined to env so TestSolutionExists can read Param, and the frame
		/// is returned only when no solution exists. NegateSolutionExists returns Globals.TRUE or
		/// Globals.FALSE itself, so the reference comparison selects the branch. For example, a
		/// found type match gives FALSE and the frame is dropped.
		/// </summary>
		public Flowable ApplyMatchResult(Flowable matchresult, Environment env, Globals globals) {
			if (((matchresult) == (KStream.theEmptyStream))) {
				return KStream.theEmptyStream;}
			Flowable retval=null;
			retval=NegateSolutionExists(env.adjoin(((Frame)(object)matchresult)), globals);
			if (((retval) == (KStream.theEmptyStream))) {
				retval=KStream.theEmptyStream;
				}
			else if (retval.isSingletonStream()) {
				if (((retval) != (Globals.FALSE))) {
					retval=matchresult;
					}
				else
					retval=KStream.theEmptyStream;
				}
			else
				retval=(retval).flatmap(new GenericInternalFunction(this, 71, new Object[]{(Flowable)(matchresult)}));
			return retval;
			}
		/// <summary>
		/// Inverts the head of TestSolutionExists: FALSE there gives TRUE here, and anything else
		/// gives FALSE.
		/// </summary>
		public Flowable NegateSolutionExists(Environment env, Globals globals) {
			Flowable aux1;
			if ((TestSolutionExists(env, globals)).getHead()!=Globals.FALSE) {
				Flowable aux=Globals.FALSE;
				aux1=aux;}
			else
				aux1=Globals.TRUE;
			return aux1;
			}
		/// <summary>
		/// Binds Param to exp on top of cframe and never fails.
		/// </summary>
		public Flowable AddSegmentBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(VbSymbolCatalog.Param,(Flowable)exp));
			return cframe;
			}
		/// <summary>
		/// Takes the head of GetTypeSymbol applied to Param through the SymbolTable, then tries
		/// MatchTypeSymbol on it from an empty frame. Any non-empty result gives TRUE, and only the
		/// empty stream gives FALSE. Param must be bound in env, which ApplyMatchResult arranges by
		/// adjoining its frame.
		/// </summary>
		public Flowable TestSolutionExists(Environment env, Globals globals) {
			Sexp sexexp=((InternalFunction)MUtils.the_sexecuting(VbSymbolCatalog.GetTypeSymbol, env.lookupVariable(VbSymbolCatalog.SymbolTable))).apply(env.lookupVariable(VbSymbolCatalog.Param).crossCons((Flowable)Compound.nil),null,globals).getHead();
			Flowable syms=null;
			Frame results=PairFrame.nil;
			Flowable aux1;
			if (!((syms=MatchTypeSymbol(sexexp, results, env, globals))==(KStream.theEmptyStream))) {
				aux1=Globals.TRUE;}
			else {
				aux1=Globals.FALSE;}
			return aux1;
			}
	}
}
