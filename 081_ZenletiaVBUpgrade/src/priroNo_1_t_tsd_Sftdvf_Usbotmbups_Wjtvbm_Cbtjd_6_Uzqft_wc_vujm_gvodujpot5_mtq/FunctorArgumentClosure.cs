/*
 * Two closure classes that check a one-argument call against a functor pattern and answer with
 * Globals.TRUE, Globals.FALSE, the expression itself, an empty stream or an exception. apply picks
 * a matcher by closureid: ids 3 and 1 test the single argument against a functor symbol and its
 * parameter list, and ids 2 and 0 are fallbacks whose only test is that there is exactly one
 * argument. A matcher returns a Frame of bindings on success or KStream.theEmptyStream on
 * rejection, and the head of the match is adjoined to the closure environment before a rule body
 * runs. When exp is SymbolCatalog.EndMarker, a rule case instead flatmaps the match through a
 * GenericInternalFunction whose label picks a body in call. The two classes differ only in the
 * functor symbols they test and in how the second rule checks its parameters.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq {

			/// <summary>
			/// Closure whose second rule matches only a functor applied to exactly one parameter
			/// that is Compound.nil; its first rule accepts any parameter list and binds it as a
			/// segment.
			/// </summary>
			[Serializable()]
		public class
			FunctorArgumentClosure : ClosureAtom
			{
				#region Fields
				/// <summary>
				/// Selects the branch of apply: 3 first rule, 2 first fallback, 1 second rule, 0
				/// second fallback. Any other value runs no matcher, so __qresult stays null.
				/// </summary>
				public int closureid = 0;
				#endregion
		
				#region Constructors
				/// <summary>
				/// globals is accepted but not stored; only the id and the environment given to the
				/// base constructor are kept.
				/// </summary>
				public FunctorArgumentClosure(int cid, Environment env,
				Globals globals) : base(env)
				{
					closureid = cid;
				}
				#endregion
			
				#region Methods
				/// <summary>
				/// Accepts only an argument list of exactly one element: for (x) it passes x and an
				/// empty PairFrame to the functor check, while for () or (x y) it returns the empty
				/// stream without looking at any element.
				/// </summary>
				public Flowable MatchFirstRuleArgs
			(Compound exp, Environment env, Globals globals)
				{ bool rejected;
				 Flowable result; Flowable candidate; Flowable checkedCandidate;
				Frame cframe    ;
				cframe    =
				PairFrame.nil ;				rejected = exp == Compound.nil || exp.cdr != Compound.nil;
				if (!rejected) {
				candidate = MatchFirstRuleFunctor(exp.car,cframe    , env, globals );
				}
				else {
				candidate = KStream.theEmptyStream ;
				}
				// Both checks keep the candidate unchanged, so the result is the functor match's
				// frame or the empty stream.
				if (candidate != KStream.theEmptyStream) {
				checkedCandidate = candidate ;
				}
				else {
				checkedCandidate = KStream.theEmptyStream ;
				}
				if (checkedCandidate != KStream.theEmptyStream) {
				result = checkedCandidate ;
				}
				else {
				result = KStream.theEmptyStream ;
				}
				return result  ;
				}
				/// <summary>
				/// Returns the empty stream unless WfeHelper.wfeFunctorCheckExpression yields a
				/// non-null value for SymbolCatalog.m50014; exp is reassigned to that value, and
				/// its cdr, the parameter list after the head, goes on to parameter matching.
				/// </summary>
				public Flowable MatchFirstRuleFunctor
			(Sexp exp, Frame cframe    , Environment env, Globals globals)
				{
				 Flowable result; Flowable candidate; Flowable checkedCandidate;
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50014)) != null) {
				candidate = MatchFirstRuleParams(((Compound)exp).cdr     , cframe    , env, globals );
				}
				else {
				candidate = KStream.theEmptyStream ;
				}
				if (candidate != KStream.theEmptyStream) {
				checkedCandidate = candidate ;
				}
				else {
				checkedCandidate = KStream.theEmptyStream ;
				}
				if (checkedCandidate != KStream.theEmptyStream) {
				result = checkedCandidate ;
				}
				else {
				result = KStream.theEmptyStream ;
				}
				return result  ;
				}
				public Flowable MatchFirstRuleParams
			(Compound exp, Frame cframe    , Environment env, Globals globals)
				{ Flowable result;
				result =
				BindFirstRule(exp, exp, cframe    , env, globals ) ;
				return result  ;
				}
				/// <summary>
				/// Any parameter list matches, even an empty one: the result is the frame from
				/// addBinding, with SymbolCatalog.SegmentKey bound to a SegmentAtom built from exp
				/// and Compound.nil.
				/// </summary>
				public Flowable BindFirstRule
			(Compound exp, Compound iseg    , Frame cframe    , Environment env, Globals globals)
				{ Flowable result;
				result =
				cframe     = cframe    .addBinding(new Binding(SymbolCatalog.SegmentKey,new SegmentAtom(exp, Compound.nil ))) ;
				return result  ;
				}
				/// <summary>
				/// Runs after the first rule matches; it ignores the environment and always returns
				/// Globals.TRUE.
				/// </summary>
				public Flowable FirstRuleBody
			(Environment env, Globals globals)
				{ Flowable result;
				result =
				Globals.TRUE ;
				return result  ;
				}
				/// <summary>
				/// Fallback for the first rule: once exactly one argument is present, the empty
				/// PairFrame itself is the match result, and apply then runs FirstFallbackBody with
				/// the head of that frame adjoined.
				/// </summary>
				public Flowable MatchFirstFallbackArgs
			(Compound exp, Environment env, Globals globals)
				{ bool rejected;
				 Flowable result; Flowable candidate; Flowable checkedCandidate;
				Frame cframe    ;
				cframe    =
				PairFrame.nil ;				rejected = exp == Compound.nil || exp.cdr != Compound.nil;
				if (!rejected) {
				candidate = cframe    ;
				}
				else {
				candidate = KStream.theEmptyStream ;
				}
				if (candidate != KStream.theEmptyStream) {
				checkedCandidate = candidate ;
				}
				else {
				checkedCandidate = KStream.theEmptyStream ;
				}
				if (checkedCandidate != KStream.theEmptyStream) {
				result = checkedCandidate ;
				}
				else {
				result = KStream.theEmptyStream ;
				}
				return result  ;
				}
				/// <summary>
				/// Always returns Globals.FALSE, whatever the argument was.
				/// </summary>
				public Flowable FirstFallbackBody
			(Environment env, Globals globals)
				{ Flowable result;
				result =
				Globals.FALSE ;
				return result  ;
				}
				/// <summary>
				/// Same one-argument test as the first rule, then hands the single element to the
				/// second rule's functor check.
				/// </summary>
				public Flowable MatchSecondRuleArgs
			(Compound exp, Environment env, Globals globals)
				{ bool rejected;
				 Flowable result; Flowable candidate; Flowable checkedCandidate;
				Frame cframe    ;
				cframe    =
				PairFrame.nil ;				rejected = exp == Compound.nil || exp.cdr != Compound.nil;
				if (!rejected) {
				candidate = MatchSecondRuleFunctor(exp.car,cframe    , env, globals );
				}
				else {
				candidate = KStream.theEmptyStream ;
				}
				if (candidate != KStream.theEmptyStream) {
				checkedCandidate = candidate ;
				}
				else {
				checkedCandidate = KStream.theEmptyStream ;
				}
				if (checkedCandidate != KStream.theEmptyStream) {
				result = checkedCandidate ;
				}
				else {
				result = KStream.theEmptyStream ;
				}
				return result  ;
				}
				/// <summary>
				/// Tests against SymbolCatalog.z149855 instead of m50014; only a non-null result
				/// has its parameters examined.
				/// </summary>
				public Flowable MatchSecondRuleFunctor
			(Sexp exp, Frame cframe    , Environment env, Globals globals)
				{
				 Flowable result; Flowable candidate; Flowable checkedCandidate;
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149855)) != null) {
				candidate = MatchSecondRuleParams(((Compound)exp).cdr     , cframe    , env, globals );
				}
				else {
				candidate = KStream.theEmptyStream ;
				}
				if (candidate != KStream.theEmptyStream) {
				checkedCandidate = candidate ;
				}
				else {
				checkedCandidate = KStream.theEmptyStream ;
				}
				if (checkedCandidate != KStream.theEmptyStream) {
				result = checkedCandidate ;
				}
				else {
				result = KStream.theEmptyStream ;
				}
				return result  ;
				}
				/// <summary>
				/// Requires exactly one parameter, and that parameter must be Compound.nil; the
				/// frame comes back with no added binding.
				/// </summary>
				public Flowable MatchSecondRuleParams
			(Compound exp, Frame cframe    , Environment env, Globals globals)
				{ bool rejected;
				 Flowable result; Flowable candidate; Flowable checkedCandidate;
				// Example: parameters (()) pass and return the frame unchanged; () fails the first
				// test, (() b) the second and (a) the third, each giving the empty stream.
				rejected = exp == Compound.nil || exp.cdr != Compound.nil || exp.car != Compound.nil;
				if (!rejected) {
				candidate = cframe    ;
				}
				else {
				candidate = KStream.theEmptyStream ;
				}
				if (candidate != KStream.theEmptyStream) {
				checkedCandidate = candidate ;
				}
				else {
				checkedCandidate = KStream.theEmptyStream ;
				}
				if (checkedCandidate != KStream.theEmptyStream) {
				result = checkedCandidate ;
				}
				else {
				result = KStream.theEmptyStream ;
				}
				return result  ;
				}
				/// <summary>
				/// Returns Globals.TRUE once the second rule has matched.
				/// </summary>
				public Flowable SecondRuleBody
			(Environment env, Globals globals)
				{ Flowable result;
				result =
				Globals.TRUE ;
				return result  ;
				}
				/// <summary>
				/// Mirrors MatchFirstFallbackArgs and serves closure id 0.
				/// </summary>
				public Flowable MatchSecondFallbackArgs
			(Compound exp, Environment env, Globals globals)
				{ bool rejected;
				 Flowable result; Flowable candidate; Flowable checkedCandidate;
				Frame cframe    ;
				cframe    =
				PairFrame.nil ;				rejected = exp == Compound.nil || exp.cdr != Compound.nil;
				if (!rejected) {
				candidate = cframe    ;
				}
				else {
				candidate = KStream.theEmptyStream ;
				}
				if (candidate != KStream.theEmptyStream) {
				checkedCandidate = candidate ;
				}
				else {
				checkedCandidate = KStream.theEmptyStream ;
				}
				if (checkedCandidate != KStream.theEmptyStream) {
				result = checkedCandidate ;
				}
				else {
				result = KStream.theEmptyStream ;
				}
				return result  ;
				}
				public Flowable SecondFallbackBody
			(Environment env, Globals globals)
				{ Flowable result;
				result =
				Globals.FALSE ;
				return result  ;
				}
				/// <summary>
				/// Callback used by the flatmap in apply: label 1 runs FirstRuleBody and label 0
				/// SecondRuleBody, each in the environment adjoined with the frame at the head of
				/// arg. state[0] carries the Globals captured when the GenericInternalFunction was
				/// built; any other label returns null.
				/// </summary>
				public override Flowable call(int label, object[] state, Sexp arg)
				{
					Flowable result = null;
					switch ( label )
						{
						case 1:
						// The adjoined environment is written to the static
						// InternalFunction.addjoinresult before it is passed on, so every call
						// through either label overwrites that field.
						InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = FirstRuleBody(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
				case 0:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = SecondRuleBody(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
				}
				return result;
				}
				#endregion
				#region Copy&Pasted methods
				/// <summary>
				/// Runs the matcher chosen by closureid against args, then settles the result from
				/// the match and from exp.
				/// </summary>
				public override Flowable apply(Compound args, 
				Flowable exp, Globals globals)
				{
				Flowable result = null;
				Flowable __qresult = null;
				bool __test;
				switch (closureid)
				{
				// On a match, an ordinary exp runs the body once on the head frame; when exp is
				// SymbolCatalog.EndMarker, the whole match is flatmapped with label 1, so call
				// runs FirstRuleBody for each element.
				case 3: __qresult = MatchFirstRuleArgs(args, env, globals); __test = __qresult == KStream.theEmptyStream; if(!__test){__test = exp == SymbolCatalog.EndMarker; if(!__test){
				{result = FirstRuleBody(env.adjoin((Frame)__qresult.getHead()), globals);} break;}else{
				{result = __qresult.flatmap(new GenericInternalFunction(this,1,new object[] { globals }));} break;}} break;
				// The fallback does not look at exp: any non-empty match runs FirstFallbackBody on
				// the head frame.
				case 2: __qresult = MatchFirstFallbackArgs(args, env, globals); __test = __qresult == KStream.theEmptyStream; if(!__test){
				{result = FirstFallbackBody(env.adjoin((Frame)__qresult.getHead()), globals);} break;} break;
				// Same as id 3 but for the second rule; label 0 routes call to SecondRuleBody.
				case 1: __qresult = MatchSecondRuleArgs(args, env, globals); __test = __qresult == KStream.theEmptyStream; if(!__test){__test = exp == SymbolCatalog.EndMarker; if(!__test){
				{result = SecondRuleBody(env.adjoin((Frame)__qresult.getHead()), globals);} break;}else{
				{result = __qresult.flatmap(new GenericInternalFunction(this,0,new object[] { globals }));} break;}} break;
				case 0: __qresult = MatchSecondFallbackArgs(args, env, globals); __test = __qresult == KStream.theEmptyStream; if(!__test){
				{result = SecondFallbackBody(env.adjoin((Frame)__qresult.getHead()), globals);} break;} break;
				}
				// Only a failed match is handled below; on success result already holds the body's
				// value.
				__test = __qresult == KStream.theEmptyStream;
				// Trace: with no match, a SymbolAtom exp is returned as is, another exp that is
				// not EndMarker throws OutOfTheLanguageException, and EndMarker gives the empty
				// stream.
				if(__test){__test = !(exp == SymbolCatalog.EndMarker);
				if(__test){
				{
				__test = exp is SymbolAtom;
				if(__test){
				{
				result = exp;
				}
				}
				else
				{
				throw new OutOfTheLanguageException(exp);
				}
				}
				}
				else
				{
				{result = KStream.theEmptyStream;}
				}}
				return result;
				}
				/// <summary>
				/// The copy keeps closureid and takes the new environment; the null globals has no
				/// effect because the constructor ignores that parameter.
				/// </summary>
				public override ClosureAtom getcopy(Environment env)
				{
				return new FunctorArgumentClosure(closureid, env, null);
				}
				#endregion
			}
		;

			/// <summary>
			/// Same dispatch as FunctorArgumentClosure, but tested against m49768 and z149749, and
			/// its second rule binds the parameter list as a segment, as the first rule does,
			/// instead of requiring one empty parameter.
			/// </summary>
			[Serializable()]
		public class
			FunctorSegmentClosure : ClosureAtom
			{
				#region Fields
				/// <summary>
				/// Chooses the apply branch as in FunctorArgumentClosure: 3, 2, 1 and 0 select
				/// first rule, first fallback, second rule and second fallback.
				/// </summary>
				public int closureid = 0;
				#endregion
		
				#region Constructors
				public FunctorSegmentClosure(int cid, Environment env,
				Globals globals) : base(env)
				{
					closureid = cid;
				}
				#endregion
			
				#region Methods
				/// <summary>
				/// Exactly one argument is required; its only element goes to the m49768 functor
				/// check, and () or a longer list gives the empty stream.
				/// </summary>
				public Flowable MatchFirstRuleArgs
			(Compound exp, Environment env, Globals globals)
				{ bool rejected;
				 Flowable result; Flowable candidate; Flowable checkedCandidate;
				Frame cframe    ;
				cframe    =
				PairFrame.nil ;				rejected =
				exp == Compound.nil || exp.cdr != Compound.nil ;				if (!rejected)
				{
				candidate =
				 MatchFirstRuleFunctor(exp.car ,
				cframe     ,
				 env ,globals ) ;				}
				else
				{
				candidate = KStream.theEmptyStream ;				}
				if (candidate != KStream.theEmptyStream){checkedCandidate = candidate;}else {checkedCandidate = KStream.theEmptyStream ;				}
				if (checkedCandidate !=
					KStream.theEmptyStream)
				{
				result = checkedCandidate ;                                     
				}else{
				result =
					 KStream.theEmptyStream ;                                     
				}
				return result  ;
				}
				public Flowable MatchFirstRuleFunctor
			(Sexp exp, Frame cframe    , Environment env, Globals globals)
				{
				 Flowable result; Flowable candidate; Flowable checkedCandidate;
				// A null from the functor check means the argument is not this functor, and the
				// rule yields the empty stream.
				if (( exp = WfeHelper.wfeFunctorCheckExpression(exp , SymbolCatalog.m49768)) != null)
				{
				candidate =
				 MatchFirstRuleParams(((Compound)exp).cdr     ,
				cframe     ,
				 env ,globals ) ;				}
				else
				{
				candidate = KStream.theEmptyStream ;				}
				if (candidate != KStream.theEmptyStream){checkedCandidate = candidate;}else {checkedCandidate = KStream.theEmptyStream ;				}
				if (checkedCandidate !=
					KStream.theEmptyStream)
				{
				result = checkedCandidate ;                                     
				}else{
				result =
					 KStream.theEmptyStream ;                                     
				}
				return result  ;
				}
				public Flowable MatchFirstRuleParams
			(Compound exp, Frame cframe    , Environment env, Globals globals)
				{ Flowable result;
				result =
				 BindFirstRule(exp ,
				exp ,
				cframe     ,
				 env ,globals ) ;				return result  ;
				}
				/// <summary>
				/// The frame gets one SegmentKey binding to a SegmentAtom built from the parameter
				/// list and Compound.nil; no parameter list is rejected.
				/// </summary>
				public Flowable BindFirstRule
			(Compound exp, Compound iseg    , Frame cframe    , Environment env, Globals globals)
				{ Flowable result;
				result =
				 cframe     =  cframe    .addBinding(new Binding(SymbolCatalog.SegmentKey,new SegmentAtom(exp, Compound.nil ))) ;				return result  ;
				}
				public Flowable FirstRuleBody
			(Environment env, Globals globals)
				{ Flowable result;
				result =
				 Globals.TRUE ;				return result  ;
				}
				/// <summary>
				/// Single-argument test only; on success the empty PairFrame is the match, and
				/// apply answers Globals.FALSE.
				/// </summary>
				public Flowable MatchFirstFallbackArgs
			(Compound exp, Environment env, Globals globals)
				{ bool rejected;
				 Flowable result; Flowable candidate; Flowable checkedCandidate;
				Frame cframe    ;
				cframe    =
				PairFrame.nil ;				rejected =
				exp == Compound.nil || exp.cdr != Compound.nil ;				if (!rejected)
				{
				candidate =
				 cframe     ;				}
				else
				{
				candidate = KStream.theEmptyStream ;				}
				if (candidate != KStream.theEmptyStream){checkedCandidate = candidate;}else {checkedCandidate = KStream.theEmptyStream ;				}
				if (checkedCandidate !=
					KStream.theEmptyStream)
				{
				result = checkedCandidate ;                                     
				}else{
				result =
					 KStream.theEmptyStream ;                                     
				}
				return result  ;
				}
				public Flowable FirstFallbackBody
			(Environment env, Globals globals)
				{ Flowable result;
				result =
				 Globals.FALSE ;				return result  ;
				}
				public Flowable MatchSecondRuleArgs
			(Compound exp, Environment env, Globals globals)
				{ bool rejected;
				 Flowable result; Flowable candidate; Flowable checkedCandidate;
				Frame cframe    ;
				cframe    =
				PairFrame.nil ;				rejected =
				exp == Compound.nil || exp.cdr != Compound.nil ;				if (!rejected)
				{
				candidate =
				 MatchSecondRuleFunctor(exp.car ,
				cframe     ,
				 env ,globals ) ;				}
				else
				{
				candidate = KStream.theEmptyStream ;				}
				if (candidate != KStream.theEmptyStream){checkedCandidate = candidate;}else {checkedCandidate = KStream.theEmptyStream ;				}
				if (checkedCandidate !=
					KStream.theEmptyStream)
				{
				result = checkedCandidate ;                                     
				}else{
				result =
					 KStream.theEmptyStream ;                                     
				}
				return result  ;
				}
				public Flowable MatchSecondRuleFunctor
			(Sexp exp, Frame cframe    , Environment env, Globals globals)
				{
				 Flowable result; Flowable candidate; Flowable checkedCandidate;
				// The second rule tests z149749; any non-null result goes on, whatever its
				// parameters are.
				if (( exp = WfeHelper.wfeFunctorCheckExpression(exp , SymbolCatalog.z149749)) != null)
				{
				candidate =
				 MatchSecondRuleParams(((Compound)exp).cdr     ,
				cframe     ,
				 env ,globals ) ;				}
				else
				{
				candidate = KStream.theEmptyStream ;				}
				if (candidate != KStream.theEmptyStream){checkedCandidate = candidate;}else {checkedCandidate = KStream.theEmptyStream ;				}
				if (checkedCandidate !=
					KStream.theEmptyStream)
				{
				result = checkedCandidate ;                                     
				}else{
				result =
					 KStream.theEmptyStream ;                                     
				}
				return result  ;
				}
				public Flowable MatchSecondRuleParams
			(Compound exp, Frame cframe    , Environment env, Globals globals)
				{ Flowable result;
				result =
				 BindSecondRule(exp ,
				exp ,
				cframe     ,
				 env ,globals ) ;				return result  ;
				}
				/// <summary>
				/// Unlike the second rule of FunctorArgumentClosure, any parameter list matches
				/// here, even an empty one, and yields a frame with one SegmentKey binding.
				/// </summary>
				public Flowable BindSecondRule
			(Compound exp, Compound iseg    , Frame cframe    , Environment env, Globals globals)
				{ Flowable result;
				result =
				 cframe     =  cframe    .addBinding(new Binding(SymbolCatalog.SegmentKey,new SegmentAtom(exp, Compound.nil ))) ;				return result  ;
				}
				public Flowable SecondRuleBody
			(Environment env, Globals globals)
				{ Flowable result;
				result =
				 Globals.TRUE ;				return result  ;
				}
				/// <summary>
				/// Mirrors MatchFirstFallbackArgs for closure id 0.
				/// </summary>
				public Flowable MatchSecondFallbackArgs
			(Compound exp, Environment env, Globals globals)
				{ bool rejected;
				 Flowable result; Flowable candidate; Flowable checkedCandidate;
				Frame cframe    ;
				cframe    =
				PairFrame.nil ;				rejected =
				exp == Compound.nil || exp.cdr != Compound.nil ;				if (!rejected)
				{
				candidate =
				 cframe     ;				}
				else
				{
				candidate = KStream.theEmptyStream ;				}
				if (candidate != KStream.theEmptyStream){checkedCandidate = candidate;}else {checkedCandidate = KStream.theEmptyStream ;				}
				if (checkedCandidate !=
					KStream.theEmptyStream)
				{
				result = checkedCandidate ;                                     
				}else{
				result =
					 KStream.theEmptyStream ;                                     
				}
				return result  ;
				}
				public Flowable SecondFallbackBody
			(Environment env, Globals globals)
				{ Flowable result;
				result =
				 Globals.FALSE ;				return result  ;
				}
				/// <summary>
				/// Same flatmap callback as in FunctorArgumentClosure: labels 1 and 0 match the
				/// labels that apply's cases 3 and 1 pass to their GenericInternalFunction.
				/// </summary>
				public override Flowable call(int label, object[] state, Sexp arg)
				{
					Flowable result = null;
					switch ( label )
						{
						case 1:
						InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = FirstRuleBody(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
				case 0:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = SecondRuleBody(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
				}
				return result;
				}
				#endregion
				#region Copy&Pasted methods
				/// <summary>
				/// Dispatch and no-match handling are identical to FunctorArgumentClosure.apply;
				/// only the matchers differ.
				/// </summary>
				public override Flowable apply(Compound args, 
				Flowable exp, Globals globals)
				{
				Flowable result = null;
				Flowable __qresult = null;
				bool __test;
				switch (closureid)
				{
				case 3: __qresult = MatchFirstRuleArgs(args, env, globals); __test = __qresult == KStream.theEmptyStream; if(!__test){__test = exp == SymbolCatalog.EndMarker; if(!__test){
				{result = FirstRuleBody(env.adjoin((Frame)__qresult.getHead()), globals);} break;}else{
				{result = __qresult.flatmap(new GenericInternalFunction(this,1,new object[] { globals }));} break;}} break;
				case 2: __qresult = MatchFirstFallbackArgs(args, env, globals); __test = __qresult == KStream.theEmptyStream; if(!__test){
				{result = FirstFallbackBody(env.adjoin((Frame)__qresult.getHead()), globals);} break;} break;
				case 1: __qresult = MatchSecondRuleArgs(args, env, globals); __test = __qresult == KStream.theEmptyStream; if(!__test){__test = exp == SymbolCatalog.EndMarker; if(!__test){
				{result = SecondRuleBody(env.adjoin((Frame)__qresult.getHead()), globals);} break;}else{
				{result = __qresult.flatmap(new GenericInternalFunction(this,0,new object[] { globals }));} break;}} break;
				case 0: __qresult = MatchSecondFallbackArgs(args, env, globals); __test = __qresult == KStream.theEmptyStream; if(!__test){
				{result = SecondFallbackBody(env.adjoin((Frame)__qresult.getHead()), globals);} break;} break;
				}
				// With no match, a SymbolAtom exp is returned, another exp that is not EndMarker
				// throws, and EndMarker gives the empty stream.
				__test = __qresult == KStream.theEmptyStream;
				if(__test){__test = !(exp == SymbolCatalog.EndMarker);
				if(__test){
				{
				__test = exp is SymbolAtom;
				if(__test){
				{
				result = exp;
				}
				}
				else
				{
				throw new OutOfTheLanguageException(exp);
				}
				}
				}
				else
				{
				{result = KStream.theEmptyStream;}
				}}
				return result;
				}
				/// <summary>
				/// Builds a closure with the same id over the given environment.
				/// </summary>
				public override ClosureAtom getcopy(Environment env)
				{
				return new FunctorSegmentClosure(closureid, env, null);
				}
				#endregion
			}
		;
}
