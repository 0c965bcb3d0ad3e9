/*
 * Implements a pattern-matching closure. Its numeric id picks one of four clauses, and each clause
 * checks the shape of the argument list. On a match, the clause adjoins the matched frame to the
 * closure's environment and applies a type-building procedure looked up there. Failed matches are
 * signalled by the shared empty stream, which is always tested by reference. Clause 1 also filters
 * on the GenerateCsharp binding, and GenericInternalFunction calls back into call with a label and
 * saved state to process multi-valued streams.
 */
using System;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq {
				/// <summary>
				/// Marked Serializable so instances, including closureid, can be serialized.
				/// </summary>
				[Serializable()]
		public class QueryClosure3 : ClosureAtom {
		/// <summary>
		/// Matches a list of exactly one element equal to TRUE: (TRUE) yields the empty frame
		/// PairFrame.nil, while (), (FALSE) or (TRUE x) yield the empty stream. No variables are
		/// bound.
		/// </summary>
		public Flowable EvalTrueArgs(Compound exp, Environment env, Globals globals) {
		Frame cframe= PairFrame.nil;
		if ((!((((object) exp) == ((object) Compound.nil)) || (!((((object) exp.cdr) == ((object) Compound.nil)) && (exp.car.equalp((Sexp) Globals.TRUE)))))))
  return cframe;
else
  return KStream.theEmptyStream;
		}
		public Flowable ApplyTrueBranch(Environment env, Globals globals) {
		// Applies UserTypeType to the one-element list (NullableCharVbType), built on first use
		// and cached in CachedCompound15 for later calls.
		return ((env.lookupVariable(KeywordSymbols.UserTypeType)).apply(((SexpressionConstants.CachedCompound15 != null)? SexpressionConstants.CachedCompound15 : (SexpressionConstants.CachedCompound15= new Compound(SexpressionConstants.NullableCharVbType, Compound.nil))), null, globals));
		}
		/// <summary>
		/// Same shape test as EvalTrueArgs, but the single element must equal FALSE.
		/// </summary>
		public Flowable EvalFalseArgs(Compound exp, Environment env, Globals globals) {
		Frame cframe= PairFrame.nil;
		if ((!((((object) exp) == ((object) Compound.nil)) || (!((((object) exp.cdr) == ((object) Compound.nil)) && (exp.car.equalp((Sexp) Globals.FALSE)))))))
  return cframe;
else
  return KStream.theEmptyStream;
		}
		public Flowable ApplyFalseBranch(Environment env, Globals globals) {
		return ((env.lookupVariable(KeywordSymbols.CharType)).apply(Compound.nil, null, globals));
		}
		/// <summary>
		/// Accepts any one-element list, tests its element with MatchFrame, then filters the result
		/// through ProcessMatch. Lists of zero or several elements give the empty stream.
		/// </summary>
		public Flowable EvalFirstArg(Compound exp, Environment env, Globals globals) {
		Frame cframe= PairFrame.nil;
		if ((!((((object) exp) == ((object) Compound.nil)) || (((object) exp.cdr) != ((object) Compound.nil)))))
  return ProcessMatch(MatchFrame(exp.car, cframe, env, globals), env, globals);
else
  return KStream.theEmptyStream;
		}
		/// <summary>
		/// Reads GenerateCsharp in the environment extended by the match frame and keeps the match
		/// only where that value isn't FALSE. A single TRUE returns matchresult, and a single FALSE
		/// returns the empty stream.
		/// </summary>
		public Flowable ProcessMatch(Flowable matchresult, Environment env, Globals globals) {
		Flowable result;
if ((((object) matchresult) == ((object) KStream.theEmptyStream)))
  return KStream.theEmptyStream;
result= null;
result= LookupBindings(env.adjoin((Frame) matchresult), globals);
if ((((object) result) == ((object) KStream.theEmptyStream)))
  result= KStream.theEmptyStream;
else if (result.isSingletonStream()) {
  // A singleton stream is compared directly against the FALSE atom by reference.
  if ((((object) result) != ((object) Globals.FALSE)))
    result= matchresult;
else
    result= KStream.theEmptyStream;
}
else
  result= result.flatmap(new GenericInternalFunction(this, 0, new object[] {matchresult}));
return result;
		}
		public Flowable LookupBindings(Environment env, Globals globals) {
		return env.lookupVariable(KeywordSymbols.GenerateCsharp);
		}
		/// <summary>
		/// Returns the incoming frame unchanged only when exp equals TRUE, adding no binding.
		/// </summary>
		public Flowable MatchFrame(Sexp exp, Frame cframe, Environment env, Globals globals) { if ((!((exp.equalp((Sexp) Globals.TRUE)))))
  return KStream.theEmptyStream;
return cframe;

		}
		/// <summary>
		/// Applies UserTypeType to the list (NullableBooleanType), cached in CachedCompound16.
		/// </summary>
		public Flowable ApplyJoinBranch(Environment env, Globals globals) {
		return ((env.lookupVariable(KeywordSymbols.UserTypeType)).apply(((SexpressionConstants.CachedCompound16 != null)? SexpressionConstants.CachedCompound16 : (SexpressionConstants.CachedCompound16= new Compound(SexpressionConstants.NullableBooleanType, Compound.nil))), null, globals));
		}
		public Flowable EvalSingleTrueArg(Compound exp, Environment env, Globals globals) {
		Frame cframe= PairFrame.nil;
		if ((!((((object) exp) == ((object) Compound.nil)) || (!((((object) exp.cdr) == ((object) Compound.nil)) && (exp.car.equalp((Sexp) Globals.TRUE)))))))
  return cframe;
else
  return KStream.theEmptyStream;
		}
		public Flowable ApplyNilBranch(Environment env, Globals globals) {
		// Applies UserTypeType to the list (NullableBooleanVbType), cached in CachedCompound17.
		return ((env.lookupVariable(KeywordSymbols.UserTypeType)).apply(((SexpressionConstants.CachedCompound17 != null)? SexpressionConstants.CachedCompound17 : (SexpressionConstants.CachedCompound17= new Compound(SexpressionConstants.NullableBooleanVbType, Compound.nil))), null, globals));
		}
	
	/// <summary>
	/// Chooses the clause apply tries (3, 2, 1 or 0), and getcopy carries it over.
	/// </summary>
	public int closureid= 0;
	public QueryClosure3(int cid, Environment env, Globals globals) : base(env) {
				closureid= cid;
}	
	
	/// <summary>
	/// Continuation for GenericInternalFunction instances made in this class; labels other than 0
	/// and 1 return null.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg) {
		Flowable result= null;
		switch(label) {
			case 1:
				// The extended environment is also stored in the static
				// InternalFunction.addjoinresult, shared across instances.
				InternalFunction.addjoinresult= env.adjoin((Frame) arg.getHead());
				result= ApplyJoinBranch(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			case 0:
				// Passes the saved match frame through when the GenerateCsharp value isn't FALSE.
				if ((((object) arg) != ((object) Globals.FALSE)))
  result= (Flowable) state[0];
else
  return KStream.theEmptyStream;
				break;
			}
		return result;
	
		}
	

		
		/// <summary>
		/// When the clause fails, a CallXOperator exp gives the empty stream, a symbol exp is
		/// returned as is, and any other exp throws. An id outside 0–3 leaves match null, so null
		/// is returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Flowable result= null;
		Flowable match= null;
		switch(closureid) {
				case 3:
		match= EvalTrueArgs(args, env, globals);
		if ((((object) match) != ((object) KStream.theEmptyStream)))
  result= ApplyTrueBranch(env.adjoin((Frame) match.getHead()), globals);
		break;
		case 2:
		match= EvalFalseArgs(args, env, globals);
		if ((((object) match) != ((object) KStream.theEmptyStream)))
  result= ApplyFalseBranch(env.adjoin((Frame) match.getHead()), globals);
		break;
		case 1:
		match= EvalFirstArg(args, env, globals);
		if ((((object) match) != ((object) KStream.theEmptyStream))){
  // Without CallXOperator only the first frame is used; with it, every frame is mapped through
  // call label 1.
  if ((((object) exp) != ((object) KeywordSymbols.CallXOperator)))
  result= ApplyJoinBranch(env.adjoin((Frame) match.getHead()), globals);
else
  result= match.flatmap(new GenericInternalFunction(this, 1, new object[] {globals}));}
		break;
		case 0:
		match= EvalSingleTrueArg(args, env, globals);
		if ((((object) match) != ((object) KStream.theEmptyStream)))
  result= ApplyNilBranch(env.adjoin((Frame) match.getHead()), globals);
		break;
		}
		if ((((object) match) == ((object) KStream.theEmptyStream))){
  if ((((object) exp) == ((object) KeywordSymbols.CallXOperator)))
  return KStream.theEmptyStream;
else
  if ((exp is SymbolAtom))
  return exp;
else
throw new OutOfTheLanguageException(exp);}
		return result;
}
			/// <summary>
			/// Returns a new instance of the same closure with the specified environment.
			/// </summary>
			/// <returns>A copy of itself</returns>
			public override ClosureAtom getcopy(Environment env) {
				// Null globals is passed because the constructor doesn't store it.
				return new QueryClosure3(this.closureid, env, null);
			}
		}
	}
