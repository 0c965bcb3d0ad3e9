/*
 * Implements four rule entry points in one closure type. apply uses closureid to pick one; each
 * entry first checks for exactly two arguments, binds them to SymbolCatalog.m49676 and
 * SymbolCatalog.m51252, adjoins that frame to the captured environment and runs a rule body. Each
 * rule body takes the head of m51252 and tries a fixed sequence of pattern matchers on it. The
 * first matcher that yields a frame rather than KStream.theEmptyStream has that frame adjoined and
 * picks the action; when no matcher succeeds, an OutOfTheLanguageException is thrown. Matchers
 * pass a growing Frame down chains of small methods, and some chains continue through flatmap with
 * a GenericInternalFunction whose label is routed back into call. Actions look up functions by
 * symbol and apply them to lists built with crossCons, sometimes defining or setting variables
 * first and calling forceAllSolutions on those intermediate results.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq {
	
	/// <summary>
	/// A ClosureAtom whose only own field, closureid, selects one of four rule entries in apply;
	/// getcopy rebuilds it over another environment with the same id. The Serializable attribute
	/// lets instances be serialized together with closureid.
	/// </summary>
	[Serializable]
	public class PatternRulesClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Builds the argument frame for closureid 3. It succeeds only when args has exactly two
		/// elements, binding the first to SymbolCatalog.m49676 and the second to
		/// SymbolCatalog.m51252. For args (a b) the frame holds m49676=a and m51252=b; for (), (a)
		/// or (a b c) it returns KStream.theEmptyStream, which apply treats as an arity failure.
		/// env and globals are not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeHeadTailFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			// Starts from the empty PairFrame; each addBinding result is assigned back to frame,
			// so the second binding is added to the frame that already holds the first.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2){
				// The cast to Flowable is a precondition on each argument; an element of another
				// type would throw here instead of producing an empty-stream failure.
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49676,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				// Steps past the first argument so that exp.car is the second one for the next
				// binding.
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51252,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				return frame;
			}
			else{
			// Any length other than two yields the shared empty stream, which apply detects with a
			// reference comparison.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
		/// <summary>
		/// Rule entry for closureid 3, reached after apply has adjoined the two-argument frame. It
		/// only forwards to RunRuleOneBody, so env must already bind m49676 and m51252.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunRuleOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			return RunRuleOneBody(env,globals);}
		/// <summary>
		/// Chooses an action from the shape of the second argument. MatchRuleTwoExpr accepts an
		/// m50608 expression with no arguments, MatchRuleTwoHead one with at least one argument,
		/// and MatchFunctorTailA any m50608 expression. Because the last accepts every count, it
		/// sits at the end of the sequence; each matcher starts from the empty PairFrame held in
		/// cframe.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunRuleOneBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			// getHead takes the first element of whatever is bound to m51252; that element is the
			// expression every matcher below inspects.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exprp = env.lookupVariable(SymbolCatalog.m51252).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The assignment inside the test keeps the matcher's result; comparing it by reference
			// with KStream.theEmptyStream is how every matcher in this class reports that it did
			// not match.
			if (!((result = this.MatchRuleTwoExpr(exprp,cframe,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				// Adjoining the matched frame makes its bindings visible to the lookups in the
				// action. Here the frame is the empty PairFrame, because ExpectEmptyTail returns
				// cframe without adding anything.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()));
				// z152261 is applied to two values: z149927 applied to (m49928 applied to
				// (m49676), m49916 applied to a one-element list holding Keywords.m52262), and
				// m49928 applied to (z152087). The ?? builds that one-element list on first use,
				// stores it in Keywords.z152263 and reuses it in every later call.
				return (env.lookupVariable(SymbolCatalog.z152261).apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply(Keywords.z152263 ?? (Keywords.z152263 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.m52262,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.z152087).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals));
			} else if (!((result = this.MatchRuleTwoHead(exprp,cframe,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				// MatchRuleTwoTail has bound z152475 to the first argument and SegmentKey to the
				// remaining ones; adjoining makes both readable in RunRuleTwo.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()));
				// RunRuleTwo updates variables in this adjoined env before dispatching again on
				// the same expression.
				return this.RunRuleTwo(env,globals);
			} else if (!((result = this.MatchFunctorTailA(exprp,cframe,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				// MatchFunctorTailA bound m51810 to a segment of all arguments; RunGoalOne reads
				// it back through m49928.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()));
				return this.RunGoalOne(env,globals);
			}else{
				// No pattern accepted the expression, so the rule raises OutOfTheLanguageException
				// with Keywords.m49734 instead of returning a stream.
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(Keywords.m49734);}}
		/// <summary>
		/// Applies m52480 to the cached list holding Keywords.z152773 and then m51448 to (z152483),
		/// calling forceAllSolutions on each result and discarding it. It then returns z152261
		/// applied to the same z149927 value as RunRuleOneBody's first branch, followed by m49928
		/// applied to (m51810) joined with crossAppend rather than crossCons. RunRuleTwoFallback
		/// repeats exactly these steps.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunGoalOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			// Keywords.m52774 holds the one-element list built from Keywords.z152773; it is
			// created on the first call and reused after that.
			env.lookupVariable(SymbolCatalog.m52480).apply(Keywords.m52774 ?? (Keywords.m52774 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.z152773,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).forceAllSolutions();
			// The second effect step runs after the first; its argument is the value bound to
			// z152483 in the current environment.
			env.lookupVariable(SymbolCatalog.m51448).apply(env.lookupVariable(SymbolCatalog.z152483).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();
			// m51810 must already be bound in env; it comes from BindSegmentFrame through the
			// frame adjoined in RunRuleOneBody.
			return (env.lookupVariable(SymbolCatalog.z152261).apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply(Keywords.z152263 ?? (Keywords.z152263 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.m52262,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m51810).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals));}
		/// <summary>
		/// Accepts any expression that wfeFunctorCheckExpression recognises under functor m50608,
		/// whatever its argument count, and binds its argument list as one segment. A null from the
		/// check means no match and yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTailA(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			// The non-null result replaces exp and is cast to Compound, so its cdr is the argument
			// list; for an m50608 expression with arguments a and b, BindSegmentTail receives (a
			// b).
			if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.m50608)) == null)) {
				return this.BindSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		/// <summary>
		/// Passes the list twice because BindSegmentFrame takes both a start and an iseg parameter;
		/// only the first shapes the segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			return this.BindSegmentFrame(exp,exp,cframe,env,globals);}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			// Binds m51810 to a SegmentAtom running from exp to Compound.nil, which covers the
			// whole remaining list: (a b) gives a two-element segment and an empty list gives an
			// empty one. This step never returns the empty stream.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51810,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));}
		/// <summary>
		/// Prepares variables and then dispatches again. It defines m49948 as the value of z152475,
		/// the first argument, and then applies z152223 to (z152475). If that result's head is
		/// Globals.FALSE, Globals.TRUE stands in as the value that is forced; otherwise m49948 is
		/// set to z152221 applied to (z152475). The definition must come first so that m49948
		/// exists when setVariable runs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunRuleTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.m49948,env.lookupVariable(SymbolCatalog.z152475))).forceAllSolutions();
			(env.lookupVariable(SymbolCatalog.z152223).apply(env.lookupVariable(SymbolCatalog.z152475).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:env.setVariable(SymbolCatalog.m49948,env.lookupVariable(SymbolCatalog.z152221).apply(env.lookupVariable(SymbolCatalog.z152475).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals))).forceAllSolutions();
			// RunRuleTwoBody reads m51252 from the same env, so it inspects the same expression
			// RunRuleOneBody matched.
			return this.RunRuleTwoBody(env,globals);}
		/// <summary>
		/// Chooses by argument count of the m50608 expression. Counts of exactly five, four, three,
		/// two and one are tried in that order, then MatchRuleTwoSegment accepts any count. Every
		/// fixed-arity binder uses the same names by position: first m52286, second m52276, third
		/// z152255, fourth z152513, fifth m52530. A three-argument expression therefore binds only
		/// m52286, m52276 and z152255.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunRuleTwoBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exprp = env.lookupVariable(SymbolCatalog.m51252).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Five arguments: after adjoining, the action depends on ApplySymbol applied to
			// (z152513, m52530), the fourth and fifth arguments.
			if (!((result = this.MatchRuleTwoFiveArgs(exprp,cframe,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()));
				// A Globals.FALSE head runs RunFiveArgGoal; any other head applies z152531 to
				// (m49676, m51252), the closure's two original arguments.
				return (env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.z152513).crossCons(env.lookupVariable(SymbolCatalog.m52530).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?this.RunFiveArgGoal(env,globals):env.lookupVariable(SymbolCatalog.z152531).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(env.lookupVariable(SymbolCatalog.m51252).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals));
			} else if (!((result = this.MatchRuleTwoFourArgs(exprp,cframe,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()));
				// Four arguments: the result is z152589 applied to (m49676, m51252); the four
				// bound names are visible in env but are not passed explicitly.
				return env.lookupVariable(SymbolCatalog.z152589).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(env.lookupVariable(SymbolCatalog.m51252).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			} else if (!((result = this.MatchRuleTwoThreeArgs(exprp,cframe,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()));
				// Three arguments: the same call shape as the four-argument case, through z152645
				// instead.
				return env.lookupVariable(SymbolCatalog.z152645).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(env.lookupVariable(SymbolCatalog.m51252).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			} else if (!((result = this.MatchRuleTwoTwoArgs(exprp,cframe,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()));
				// Two arguments: again m49676 and m51252 are passed, here to the function bound to
				// m52700.
				return env.lookupVariable(SymbolCatalog.m52700).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(env.lookupVariable(SymbolCatalog.m51252).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			} else if (!((result = this.MatchRuleTwoOneArg(exprp,cframe,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()));
				// One argument: the function bound to z152727 receives the same two original
				// arguments.
				return env.lookupVariable(SymbolCatalog.z152727).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(env.lookupVariable(SymbolCatalog.m51252).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			} else if (!((result = this.MatchRuleTwoSegment(exprp,cframe,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()));
				// Any other count with functor m50608, including zero or more than five, reaches
				// this branch with m51810 bound to all arguments as a segment.
				return this.RunRuleTwoFallback(env,globals);
			}else{
				// Only expressions without functor m50608 get here, because the segment pattern
				// above accepts every argument count.
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(Keywords.m49734);}}
		/// <summary>
		/// Runs the same steps as RunGoalOne: two applications forced for effect, then the z152261
		/// result whose last part uses crossAppend. m51810 here comes from BindRuleTwoTailFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunRuleTwoFallback(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			env.lookupVariable(SymbolCatalog.m52480).apply(Keywords.m52774 ?? (Keywords.m52774 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.z152773,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).forceAllSolutions();
			env.lookupVariable(SymbolCatalog.m51448).apply(env.lookupVariable(SymbolCatalog.z152483).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();
			return (env.lookupVariable(SymbolCatalog.z152261).apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply(Keywords.z152263 ?? (Keywords.z152263 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.m52262,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m51810).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals));}
		/// <summary>
		/// Catch-all pattern for RunRuleTwoBody: any m50608 expression matches, and BindRuleTwoTail
		/// turns its whole argument list into the m51810 segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleTwoSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.m50608)) == null)) {
				return this.BindRuleTwoTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		/// <summary>
		/// Forwards the list as both exp and iseg; BindRuleTwoTailFrame uses only exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleTwoTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			return this.BindRuleTwoTailFrame(exp,exp,cframe,env,globals);}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleTwoTailFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			// Always succeeds. For arguments (a b c) the m51810 segment covers all three, and for
			// no arguments it is empty.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51810,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));}
		/// <summary>
		/// Matches an m50608 expression with exactly one argument by handing the argument list to
		/// BindOneArg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleTwoOneArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.m50608)) == null)) {
				return this.BindOneArg(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOneArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			// The list must be non-empty and its cdr must be nil, which means length exactly one:
			// (a) binds m52286=a, while () and (a b) both return the empty stream.
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m52286,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				return cframe;}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		/// <summary>
		/// Matches an m50608 expression with exactly two arguments by handing the argument list to
		/// BindTwoArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleTwoTwoArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.m50608)) == null)) {
				return this.BindTwoArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			// Length is checked before any car access, so lists of other lengths never reach the
			// casts; (a b) binds m52286=a and m52276=b.
			if (exp.Length() == 2){
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m52286,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m52276,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
		/// <summary>
		/// Matches an m50608 expression with exactly three arguments by handing the argument list
		/// to BindThreeArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleTwoThreeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.m50608)) == null)) {
				return this.BindThreeArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			// (a b c) binds m52286=a, m52276=b and z152255=c; lengths two and four both fail here
			// and are caught by other patterns.
			if (exp.Length() == 3){
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m52286,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m52276,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z152255,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
		/// <summary>
		/// Matches an m50608 expression with exactly four arguments by handing the argument list to
		/// BindFourArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleTwoFourArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.m50608)) == null)) {
				return this.BindFourArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			// (a b c d) binds m52286, m52276, z152255 and z152513 in that order, the same names
			// the five-argument binder uses for its first four positions.
			if (exp.Length() == 4){
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m52286,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m52276,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z152255,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z152513,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
		/// <summary>
		/// Computes m52756 and returns z152589 applied to (m49676, m52756). It first defines m52756
		/// as Compound.nil so the name exists before either branch calls setVariable on it. It then
		/// applies ApplySymbol to (z152513, m52076 applied to no arguments); a Globals.FALSE head
		/// selects RunFiveArgFalseBranch and any other head RunFiveArgTrueBranch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFiveArgGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.m52756,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			(env.lookupVariable(SymbolCatalog.ApplySymbol).apply(env.lookupVariable(SymbolCatalog.z152513).crossCons(env.lookupVariable(SymbolCatalog.m52076).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?this.RunFiveArgFalseBranch(env,globals):this.RunFiveArgTrueBranch(env,globals)).forceAllSolutions();
			// The branch result is forced and discarded; only the updated m52756 reaches the
			// return value, next to the closure's first argument m49676.
			return env.lookupVariable(SymbolCatalog.z152589).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(env.lookupVariable(SymbolCatalog.m52756).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);}
		/// <summary>
		/// Sets m52756 to m50608 applied to the first, second, third and fifth arguments (m52286,
		/// m52276, z152255, m52530), leaving out the fourth, then returns m52760 applied to no
		/// arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFiveArgTrueBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			// setVariable updates the m52756 that RunFiveArgGoal defined, so RunFiveArgGoal reads
			// the new value after this branch returns.
			env.setVariable(SymbolCatalog.m52756,env.lookupVariable(SymbolCatalog.m50608).apply(env.lookupVariable(SymbolCatalog.m52286).crossCons(env.lookupVariable(SymbolCatalog.m52276).crossCons(env.lookupVariable(SymbolCatalog.z152255).crossCons(env.lookupVariable(SymbolCatalog.m52530).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals)).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.m52760).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);}
		/// <summary>
		/// Applies z152523 to (m52530), the fifth argument, for effect; then sets m52756 to m50608
		/// applied to the first four arguments, leaving out the fifth, and returns m52758 applied
		/// to no arguments. The two branches differ in which of the fourth and fifth arguments is
		/// kept and in the function applied last.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFiveArgFalseBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			// This effect step runs before m52756 is rebuilt, and its result is forced and
			// dropped.
			env.lookupVariable(SymbolCatalog.z152523).apply(env.lookupVariable(SymbolCatalog.m52530).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();
			env.setVariable(SymbolCatalog.m52756,env.lookupVariable(SymbolCatalog.m50608).apply(env.lookupVariable(SymbolCatalog.m52286).crossCons(env.lookupVariable(SymbolCatalog.m52276).crossCons(env.lookupVariable(SymbolCatalog.z152255).crossCons(env.lookupVariable(SymbolCatalog.z152513).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals)).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.m52758).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);}
		/// <summary>
		/// Matches an m50608 expression with exactly five arguments by handing the argument list to
		/// BindFiveArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleTwoFiveArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.m50608)) == null)) {
				return this.BindFiveArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFiveArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			// (a b c d e) binds m52286, m52276, z152255, z152513 and m52530 in order; those names
			// are read by RunRuleTwoBody and by both RunFiveArg branches.
			if (exp.Length() == 5){
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m52286,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m52276,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z152255,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z152513,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m52530,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
		/// <summary>
		/// Matches an m50608 expression with at least one argument: MatchRuleTwoTail binds the
		/// first to z152475 and the rest to SegmentKey.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleTwoHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.m50608)) == null)) {
				return this.MatchRuleTwoTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleTwoTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			// An empty argument list fails here; that is what sets this pattern apart from
			// MatchRuleTwoExpr, which needs exactly that empty list.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z152475,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;}
			else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			// exp now points past the first argument, so (a b c) gives a SegmentKey segment of (b
			// c) and (a) gives an empty segment.
			return this.BindRuleTwoSegment(exp,exp,cframe,env,globals);}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleTwoSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			// Unlike the other segment binders in this class, this one uses
			// SymbolCatalog.SegmentKey rather than m51810 as the name.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SegmentKey,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));}
		/// <summary>
		/// Matches only an m50608 expression with no arguments; on success the incoming frame is
		/// returned unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleTwoExpr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.m50608)) == null)) {
				return this.ExpectEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			// Compound.nil is the only accepted tail; any argument makes the pattern fail.
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		/// <summary>
		/// Builds the argument frame for closureid 2 with the same shape as MakeHeadTailFrame:
		/// exactly two arguments bound to m49676 and m51252, otherwise the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeQueryFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2){
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49676,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51252,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				return frame;
			}
			else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
		/// <summary>
		/// Rule entry for closureid 2; it forwards to RunQueryBody with the two-argument frame
		/// already adjoined.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQueryRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			return this.RunQueryBody(env,globals);}
		/// <summary>
		/// Separates two shapes of the m51252 expression, both with functor m50608 and exactly one
		/// argument. First comes the case where that argument is itself an m52076 expression with
		/// no arguments; then any single argument, bound to m52286. The specific case must come
		/// first because MatchQueryHead would also accept it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQueryBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exprp = env.lookupVariable(SymbolCatalog.m51252).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((result = this.MatchQueryFunctor(exprp,cframe,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()));
				// For the m52076 case, z152261 receives the z149927 value built with the cached
				// Keywords.m52262 list and m49928 applied to (z152087): the same result
				// RunRuleOneBody gives for an argument-less expression.
				return (env.lookupVariable(SymbolCatalog.z152261).apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply(Keywords.z152263 ?? (Keywords.z152263 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.m52262,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.z152087).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals));
			} else if (!((result = this.MatchQueryHead(exprp,cframe,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()));
				// General single-argument case. z152261 receives three values: the z149927 value
				// built with the Keywords.m52296 list (cached in Keywords.z152297), m52298 applied
				// to (z152299 applied to (z149937 applied to (m49938 applied to nothing, m52286),
				// Keywords.z152139)), and m49928 applied to (z152087).
				return (env.lookupVariable(SymbolCatalog.z152261).apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply(Keywords.z152297 ?? (Keywords.z152297 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.m52296,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m52298).apply(env.lookupVariable(SymbolCatalog.z152299).apply(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.m49938).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.m52286).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Keywords.z152139.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.z152087).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals));
			}else{
				// Expressions without functor m50608, or with a number of arguments other than
				// one, end here.
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(Keywords.m49734);}}
		/// <summary>
		/// Matches an m50608 expression with exactly one argument of any form and binds that
		/// argument to m52286.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.m50608)) == null)) {
				return this.BindQueryFirstArg(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQueryFirstArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			// The check that the list is non-empty with a nil cdr accepts only length one.
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m52286,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				return cframe;}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		/// <summary>
		/// Matches an m50608 expression whose single argument is an m52076 expression with no
		/// arguments; no names are bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.m50608)) == null)) {
				return this.MatchQuerySingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		/// <summary>
		/// Requires exactly one argument and then tests that argument itself rather than the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQuerySingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				// exp.car is passed as a Sexp, so MatchQueryCall can run the functor check on the
				// inner expression.
				return this.MatchQueryCall(exp.car,cframe,env,globals);}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			// The inner check uses functor m52076, not m50608.
			if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.m52076)) == null)) {
				return this.ExpectEmptyQuery(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectEmptyQuery(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			// The inner m52076 expression must have no arguments; the frame passes through
			// unchanged.
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		/// <summary>
		/// Builds the argument frame for closureid 1 in the same way as the other entries: exactly
		/// two arguments bound to m49676 and m51252, otherwise the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeArgFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2){
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49676,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51252,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				return frame;
			}
			else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
		/// <summary>
		/// Rule entry for closureid 1. It defines z152647 as Keywords.SuccessFrame in the adjoined
		/// environment before matching; the result builders in RunNegationDefine and
		/// RunNegationCheck read z152647 through m49928.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunNegationRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.z152647,Keywords.SuccessFrame)).forceAllSolutions();
			return this.RunNegationBody(env,globals);}
		/// <summary>
		/// Two patterns on the m51252 expression, both needing functor m50608 and at least one
		/// argument. MatchNegationHead needs the first argument to be an m52076 expression without
		/// arguments and leads to RunNegationAlt. MatchNegationTail accepts any first argument,
		/// binds it to m52286 and leads to DefineNegationResult. Both bind the remaining arguments
		/// to m51810 as a segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunNegationBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exprp = env.lookupVariable(SymbolCatalog.m51252).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((result = this.MatchNegationHead(exprp,cframe,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				// The frame comes from the flatmap chain in MatchChoiceTail, whose label-4
				// continuation added the m51810 segment.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()));
				return this.RunNegationAlt(env,globals);
			} else if (!((result = this.MatchNegationTail(exprp,cframe,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()));
				// Here m52286 is bound as well, and the result built later uses it.
				return this.DefineNegationResult(env,globals);
			}else{
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(Keywords.m49734);}}
		/// <summary>
		/// Defines z152251 as m52068 applied to three values: the m51810 segment, z149699 applied
		/// to the one-element list holding Keywords.SuccessFrame (cached in Keywords.z151491), and
		/// z149699 applied to no arguments. RunNegationDefine then requires that value's head to be
		/// a one-element segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineNegationResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.z152251,env.lookupVariable(SymbolCatalog.m52068).apply(env.lookupVariable(SymbolCatalog.m51810).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply(Keywords.z151491 ?? (Keywords.z151491 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.SuccessFrame,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals))).forceAllSolutions();
			return this.RunNegationDefine(env,globals);}
		/// <summary>
		/// Matches the head of z152251 with MatchSegmentNegation, passing the empty PairFrame
		/// directly. A head that is not a SegmentAtom with exactly one element raises
		/// OutOfTheLanguageException; the single element becomes m52276.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunNegationDefine(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exprp = env.lookupVariable(SymbolCatalog.z152251).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((result = this.MatchSegmentNegation(exprp,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()));
				// z152261 receives five values in order: the z149927 value built with
				// Keywords.m52296, the m52298 value built from m52286 and Keywords.z152139,
				// z149937 applied to (z150237 applied to nothing, m52276), m49928 applied to
				// (z152087), and m49928 applied to (z152647). Across this class, results that
				// include the m52298 value pair it with Keywords.m52296, and the others use
				// Keywords.m52262.
				return (env.lookupVariable(SymbolCatalog.z152261).apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply(Keywords.z152297 ?? (Keywords.z152297 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.m52296,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m52298).apply(env.lookupVariable(SymbolCatalog.z152299).apply(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.m49938).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.m52286).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Keywords.z152139.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.z150237).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.m52276).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.z152087).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.z152647).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals));
			}else{
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(Keywords.m49734);}}
		/// <summary>
		/// Accepts only a SegmentAtom; it unwraps the segment's list with segmentValue and lets
		/// BindNegationSegment check its length.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentNegation(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			if (expr is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
				var result_20 = this.BindNegationSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)expr).segmentValue(),cframe,env,globals);
				// A failed inner binding is passed on as the empty stream, so the caller throws
				// instead of adjoining a partial frame.
				if (result_20 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
				// On success the returned Flowable is the extended frame, cast back to Frame
				// before it is returned.
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result_20);}
			else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			return cframe;}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNegationSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			// Exactly one element is required; it is bound to m52276, so a segment of (x) gives
			// m52276=x.
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m52276,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				return cframe;}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		/// <summary>
		/// Matches an m50608 expression with at least one argument, with no constraint on the first
		/// one; MatchBodyHead does the binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegationTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.m50608)) == null)) {
				return this.MatchBodyHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			// An empty argument list fails here and is handled by the throw in RunNegationBody.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m52286,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;}
			else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			// exp now starts after the first argument, so (a b c) yields m52286=a and an m51810
			// segment of (b c).
			return this.BindBodySegment(exp,exp,cframe,env,globals);}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBodySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			// Always succeeds and binds m51810, which DefineNegationResult passes to m52068.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51810,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));}
		/// <summary>
		/// Makes the same definition of z152251 as DefineNegationResult, but continues with
		/// RunNegationCheck, whose result does not refer to m52286 because this path never binds
		/// it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunNegationAlt(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.z152251,env.lookupVariable(SymbolCatalog.m52068).apply(env.lookupVariable(SymbolCatalog.m51810).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply(Keywords.z151491 ?? (Keywords.z151491 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.SuccessFrame,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals))).forceAllSolutions();
			return this.RunNegationCheck(env,globals);}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunNegationCheck(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			// The value of z152251 was defined just before, so its head is what m52068 produced.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exprp = env.lookupVariable(SymbolCatalog.z152251).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// As in RunNegationDefine, the head must be a one-element SegmentAtom whose element
			// becomes m52276; anything else throws.
			if (!((result = this.MatchNegationExpr(exprp,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()));
				// z152261 receives four values: the z149927 value built with Keywords.m52262,
				// z149937 applied to (z150237 applied to nothing, m52276), m49928 applied to
				// (z152087), and m49928 applied to (z152647).
				return (env.lookupVariable(SymbolCatalog.z152261).apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply(Keywords.z152263 ?? (Keywords.z152263 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.m52262,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.z150237).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.m52276).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.z152087).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.z152647).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals));
			}else{
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(Keywords.m49734);}}
		/// <summary>
		/// Same check as MatchSegmentNegation: the expression must be a SegmentAtom, and its list
		/// goes to BindNegationTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegationExpr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			if (expr is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
				var result_22 = this.BindNegationTail(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)expr).segmentValue(),cframe,env,globals);
				// Failure of the inner length check is passed on unchanged.
				if (result_22 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result_22);}
			else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			return cframe;}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNegationTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			// Length exactly one; the element is bound to m52276.
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m52276,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				return cframe;}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		/// <summary>
		/// Matches an m50608 expression whose first argument is an m52076 expression with no
		/// arguments; the remaining arguments are bound later through the flatmap continuation.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegationHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.m50608)) == null)) {
				return this.MatchChoiceTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChoiceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			// Requires at least one argument; the first is tested by MatchChoiceHead, and each
			// frame it yields flows through flatmap into the label-4 continuation.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				// The state array captures exp.cdr, env and globals now; call later uses that
				// saved tail, so for arguments (h a b) label 4 binds m51810 to the segment (a b).
				return this.MatchChoiceHead(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,4,new object[]{exp.cdr,env,globals}));}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		/// <summary>
		/// Continuation target for label 4: binds the saved tail as the m51810 segment on the frame
		/// that MatchChoiceHead produced.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChoiceList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			return this.BindChoiceSegment(exp,exp,cframe,env,globals);}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindChoiceSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			// Always succeeds, even for an empty tail, so the only failure point in this chain is
			// the head test.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51810,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));}
		/// <summary>
		/// Tests one argument for functor m52076 with no arguments of its own.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChoiceHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.m52076)) == null)) {
				return this.ExpectEmptyChoice(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectEmptyChoice(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			// Any argument inside the m52076 expression rejects it; the frame passes through
			// unchanged otherwise.
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		/// <summary>
		/// Builds the argument frame for closureid 0: exactly two arguments bound to m49676 and
		/// m51252, otherwise the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeChoiceFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2){
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49676,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51252,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				return frame;
			}
			else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
		/// <summary>
		/// Rule entry for closureid 0. It defines z152647 as Keywords.SuccessFrame before
		/// dispatching, and the choice results read that name back through m49928.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunChoiceRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.z152647,Keywords.SuccessFrame)).forceAllSolutions();
			return this.RunChoiceBody(env,globals);}
		/// <summary>
		/// Four patterns on the m51252 expression, all with functor m50608 and from most to least
		/// specific. First (m52076)(m52076) followed by rest; then (m52076) followed by rest; then
		/// any first argument followed by (m52076) and rest; then any first argument followed by
		/// rest. In each, the rest is bound to m51810, and where the first argument is free it is
		/// bound to m52286. The first two must precede the last, which would also accept them.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunChoiceBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exprp = env.lookupVariable(SymbolCatalog.m51252).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((result = this.MatchChoiceBranchOne(exprp,cframe,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()));
				// Both leading arguments were argument-less m52076 expressions; RunChoiceNine
				// works from the m51810 segment alone.
				return this.RunChoiceNine(env,globals);
			} else if (!((result = this.MatchChoiceBranchTwo(exprp,cframe,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()));
				// Only the first argument was an m52076 expression; RunChoiceSeven also uses the
				// segment alone.
				return this.RunChoiceSeven(env,globals);
			} else if (!((result = this.MatchChoiceBranchThree(exprp,cframe,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()));
				// m52286 holds the free first argument and the second was an m52076 expression.
				return this.RunChoiceFive(env,globals);
			} else if (!((result = this.MatchChoiceBranchFour(exprp,cframe,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()));
				// m52286 holds the free first argument; no argument was checked for m52076.
				return this.RunChoiceFour(env,globals);
			}else{
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(Keywords.m49734);}}
		/// <summary>
		/// Defines z152251 as m52068 applied to the m51810 segment, z149699 applied to the
		/// two-element list of Keywords.SuccessFrame (cached in Keywords.m52326), and z149699
		/// applied to no arguments. Its body then requires a two-element segment, matching the
		/// two-element list given here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunChoiceFour(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.z152251,env.lookupVariable(SymbolCatalog.m52068).apply(env.lookupVariable(SymbolCatalog.m51810).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply(Keywords.m52326 ?? (Keywords.m52326 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.SuccessFrame,new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.SuccessFrame,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals))).forceAllSolutions();
			return this.RunChoiceFourBody(env,globals);}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunChoiceFourBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			// Matching passes the empty PairFrame directly; the head of z152251 must be a
			// two-element SegmentAtom.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exprp = env.lookupVariable(SymbolCatalog.z152251).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((result = this.MatchChoiceFourSegment(exprp,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()));
				// z152261 receives five values: the z149927 value built with Keywords.m52296, the
				// m52298 value built from m52286 and Keywords.z152139, z149937 applied to (z150237
				// applied to nothing, m52276), the same for z152255, and m49928 applied to
				// (z152647).
				return (env.lookupVariable(SymbolCatalog.z152261).apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply(Keywords.z152297 ?? (Keywords.z152297 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.m52296,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m52298).apply(env.lookupVariable(SymbolCatalog.z152299).apply(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.m49938).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.m52286).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Keywords.z152139.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.z150237).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.m52276).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.z150237).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.z152255).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.z152647).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals));
			}else{
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(Keywords.m49734);}}
		/// <summary>
		/// Like MatchSegmentNegation but delegates to a binder that needs exactly two elements,
		/// bound to m52276 and z152255.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChoiceFourSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			if (expr is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
				var result_24 = this.BindChoiceFourSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)expr).segmentValue(),cframe,env,globals);
				if (result_24 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result_24);}
			else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			return cframe;}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindChoiceFourSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			// A segment of (x y) binds m52276=x and z152255=y; any other length fails and makes
			// RunChoiceFourBody throw.
			if (exp.Length() == 2){
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m52276,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z152255,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
		/// <summary>
		/// Least specific choice pattern: an m50608 expression with at least one argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChoiceBranchFour(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.m50608)) == null)) {
				return this.MatchChoiceFourTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChoiceFourTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			// The first argument, whatever it is, becomes m52286; an empty list fails.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m52286,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;}
			else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			// The remaining arguments, possibly none, become the m51810 segment.
			return this.BindChoiceFourTail(exp,exp,cframe,env,globals);}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindChoiceFourTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51810,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));}
		/// <summary>
		/// Defines z152251 with the one-element list of Keywords.SuccessFrame, so its body expects
		/// a one-element segment, whose element becomes z152255.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunChoiceFive(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.z152251,env.lookupVariable(SymbolCatalog.m52068).apply(env.lookupVariable(SymbolCatalog.m51810).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply(Keywords.z151491 ?? (Keywords.z151491 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.SuccessFrame,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals))).forceAllSolutions();
			return this.RunChoiceFiveBody(env,globals);}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunChoiceFiveBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exprp = env.lookupVariable(SymbolCatalog.z152251).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The head of z152251 must be a SegmentAtom holding exactly one element.
			if (!((result = this.MatchChoiceFiveExpr(exprp,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()));
				// z152261 receives three values: the z149927 value built with Keywords.m52296, the
				// m52298 value built from m52286 and Keywords.z152139, and z149937 applied to
				// (z150237 applied to nothing, z152255).
				return (env.lookupVariable(SymbolCatalog.z152261).apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply(Keywords.z152297 ?? (Keywords.z152297 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.m52296,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m52298).apply(env.lookupVariable(SymbolCatalog.z152299).apply(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.m49938).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.m52286).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Keywords.z152139.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.z150237).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.z152255).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals));
			}else{
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(Keywords.m49734);}}
		/// <summary>
		/// Accepts a SegmentAtom and checks its list with BindChoiceFiveSegment; anything else
		/// fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChoiceFiveExpr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			if (expr is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
				var result_26 = this.BindChoiceFiveSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)expr).segmentValue(),cframe,env,globals);
				if (result_26 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result_26);}
			else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			return cframe;}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindChoiceFiveSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			// Length exactly one; the element is bound to z152255, not m52276 as in the negation
			// binders.
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z152255,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				return cframe;}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		/// <summary>
		/// Matches an m50608 expression whose second argument is an argument-less m52076
		/// expression, with any first argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChoiceBranchThree(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.m50608)) == null)) {
				return this.MatchChoiceSixTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChoiceSixTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			// The first argument becomes m52286 before the second is examined; an empty list
			// fails.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m52286,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;}
			else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			// A second argument is required; (a) alone fails here even though the first step
			// succeeded.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				// The second argument is tested with MatchChoiceSixHead, and the arguments after
				// it are saved for the label-3 continuation, which binds them to m51810.
				return this.MatchChoiceSixHead(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,new object[]{exp.cdr,env,globals}));}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		/// <summary>
		/// Continuation target for label 3: binds the saved tail as the m51810 segment on the frame
		/// that already holds m52286.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeChoiceSixFrameTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			return this.MakeChoiceSixFrame(exp,exp,cframe,env,globals);}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeChoiceSixFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51810,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));}
		/// <summary>
		/// Tests one argument for functor m52076 with no arguments of its own.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChoiceSixHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.m52076)) == null)) {
				return this.ExpectEmptyChoiceSix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectEmptyChoiceSix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		/// <summary>
		/// Defines z152251 with the two-element list of Keywords.SuccessFrame, so its body expects
		/// a two-element segment bound to m52276 and z152255.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunChoiceSeven(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.z152251,env.lookupVariable(SymbolCatalog.m52068).apply(env.lookupVariable(SymbolCatalog.m51810).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply(Keywords.m52326 ?? (Keywords.m52326 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.SuccessFrame,new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.SuccessFrame,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals))).forceAllSolutions();
			return this.RunChoiceSevenBody(env,globals);}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunChoiceSevenBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exprp = env.lookupVariable(SymbolCatalog.z152251).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The head of z152251 must be a two-element SegmentAtom; otherwise the rule throws.
			if (!((result = this.MatchChoiceSevenExpr(exprp,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()));
				// z152261 receives four values: the z149927 value built with Keywords.m52262,
				// z149937 applied to (z150237 applied to nothing, m52276), the same for z152255,
				// and m49928 applied to (z152647).
				return (env.lookupVariable(SymbolCatalog.z152261).apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply(Keywords.z152263 ?? (Keywords.z152263 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.m52262,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.z150237).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.m52276).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.z150237).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.z152255).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.z152647).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals));
			}else{
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(Keywords.m49734);}}
		/// <summary>
		/// Accepts a SegmentAtom and passes its list to BindChoiceSevenSegment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChoiceSevenExpr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			if (expr is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
				var result_28 = this.BindChoiceSevenSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)expr).segmentValue(),cframe,env,globals);
				if (result_28 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result_28);}
			else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			return cframe;}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindChoiceSevenSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			// A segment of (x y) binds m52276=x and z152255=y; other lengths fail.
			if (exp.Length() == 2){
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m52276,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z152255,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
		/// <summary>
		/// Matches an m50608 expression whose first argument is an argument-less m52076 expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChoiceBranchTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.m50608)) == null)) {
				return this.MatchChoiceEightTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChoiceEightTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			// Requires at least one argument; after the head test, the label-2 continuation binds
			// the arguments that follow it.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return this.MatchChoiceEightHead(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,new object[]{exp.cdr,env,globals}));}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		/// <summary>
		/// Continuation target for label 2: binds the saved tail as the m51810 segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeChoiceEightFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			return this.MakeChoiceEightFrameBody(exp,exp,cframe,env,globals);}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeChoiceEightFrameBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51810,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));}
		/// <summary>
		/// Tests one argument for functor m52076 with no arguments of its own.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChoiceEightHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.m52076)) == null)) {
				return this.ExpectEmptyChoiceEight(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectEmptyChoiceEight(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		/// <summary>
		/// Defines z152251 with the one-element list of Keywords.SuccessFrame, so its body expects
		/// a one-element segment bound to z152255.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunChoiceNine(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.z152251,env.lookupVariable(SymbolCatalog.m52068).apply(env.lookupVariable(SymbolCatalog.m51810).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply(Keywords.z151491 ?? (Keywords.z151491 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.SuccessFrame,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.z149699).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals))).forceAllSolutions();
			return this.RunChoiceNineBody(env,globals);}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunChoiceNineBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exprp = env.lookupVariable(SymbolCatalog.z152251).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The head of z152251 must be a one-element SegmentAtom.
			if (!((result = this.MatchChoiceNineExpr(exprp,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()));
				// z152261 receives two values: the z149927 value built with Keywords.m52262 and
				// z149937 applied to (z150237 applied to nothing, z152255).
				return (env.lookupVariable(SymbolCatalog.z152261).apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply(Keywords.z152263 ?? (Keywords.z152263 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.m52262,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.z149937).apply(env.lookupVariable(SymbolCatalog.z150237).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.z152255).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals));
			}else{
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(Keywords.m49734);}}
		/// <summary>
		/// Accepts a SegmentAtom and passes its list to BindChoiceNineSegment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChoiceNineExpr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			if (expr is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
				var result_30 = this.BindChoiceNineSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)expr).segmentValue(),cframe,env,globals);
				if (result_30 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result_30);}
			else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			return cframe;}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindChoiceNineSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			// Length exactly one; the element becomes z152255.
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z152255,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				return cframe;}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		/// <summary>
		/// Most specific choice pattern: an m50608 expression whose first two arguments are both
		/// argument-less m52076 expressions.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChoiceBranchOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.m50608)) == null)) {
				return this.MatchChoiceTenTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChoiceTenTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			// The first argument is tested, and the label-1 continuation later tests the second
			// one through MatchChoiceTenHead.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return this.MatchChoiceTenFunctor(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new object[]{exp.cdr,env,globals}));}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		/// <summary>
		/// Continuation target for label 1: requires a further argument, tests it with
		/// MatchChoiceTenExpr and hands the rest to label 0. For arguments (p q r), p was checked
		/// already, q is checked here and (r) becomes the segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChoiceTenHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return this.MatchChoiceTenExpr(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		/// <summary>
		/// Continuation target for label 0: binds the remaining arguments as the m51810 segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeChoiceTenFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			return this.MakeChoiceTenFrameBody(exp,exp,cframe,env,globals);}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeChoiceTenFrameBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51810,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));}
		/// <summary>
		/// Checks the second argument for functor m52076 with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChoiceTenExpr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.m52076)) == null)) {
				return this.ExpectEmptyChoiceTen(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectEmptyChoiceTen(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		/// <summary>
		/// Checks the first argument for functor m52076 with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChoiceTenFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.m52076)) == null)) {
				return this.ExpectEmptyChoiceTenTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectEmptyChoiceTenTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){//
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		/// <summary>
		/// Continuation entry for the flatmap chains in this class. The labels 0 to 4 match those
		/// given to the GenericInternalFunction instances built in MatchChoiceTenHead,
		/// MatchChoiceTenTail, MatchChoiceEightTail, MatchChoiceSixTail and MatchChoiceTail. state
		/// is read in the order those arrays were filled: remaining argument list, env, globals.
		/// arg is the frame produced by the preceding matcher and becomes cframe for the next step.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultado = null;
			switch (label) {
				case 4:
					// arg is typed Sexp, so it is cast through object to Frame; the saved tail in
					// state[0] becomes the list the next step binds.
					resultado = this.MatchChoiceList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
				case 3:
					resultado = this.MakeChoiceSixFrameTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
				case 2:
					resultado = this.MakeChoiceEightFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
				case 1:
					resultado = this.MatchChoiceTenHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
				case 0:
					resultado = this.MakeChoiceTenFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
			}
			return resultado;
		}
		/// <summary>
		/// Selects the rule in apply: 3 runs RunRuleOne, 2 RunQueryRule, 1 RunNegationRule and 0
		/// RunChoiceRule. It is set by the constructor and carried over by getcopy.
		/// </summary>
		public int closureid = (int)0;
		/// <summary>
		/// Only env goes to the base ClosureAtom, and apply reads it back as this.env; the globals
		/// argument is not stored.
		/// </summary>
		public PatternRulesClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env) {//
			closureid = cid;}
		/// <summary>
		/// Builds the two-argument frame for the rule selected by closureid, adjoins it to this.env
		/// and runs that rule. When the argument count is not two, the frame builder returns the
		/// empty stream and exp decides the outcome. SymbolCatalog.EndMarker yields the empty
		/// stream, a SymbolAtom is returned as is, and anything else raises
		/// OutOfTheLanguageException carrying exp.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultado = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fResult = null;
			switch (closureid) {
				case 3:
				{
														// Each case adjoins to this.env, the environment
														// captured at construction, so the rule sees the
														// closure's own scope plus the two argument
														// bindings.
														fResult = this.MakeHeadTailFrame(args,this.env,globals);
					if (fResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						resultado = this.RunRuleOne(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fResult.getHead())), globals);
					}break;
				}
				case 2:
				{
														fResult = this.MakeQueryFrame(args,this.env,globals);
					if (fResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						resultado = this.RunQueryRule(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fResult.getHead())), globals);
					}break;
				}
				case 1:
				{
														fResult = this.MakeArgFrame(args,this.env,globals);
					if (fResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						resultado = this.RunNegationRule(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fResult.getHead())), globals);
					}break;
				}
				case 0:
				{
														fResult = this.MakeChoiceFrame(args,this.env,globals);
					if (fResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						resultado = this.RunChoiceRule(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fResult.getHead())), globals);
					}break;
				}
			}if (fResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
			{
				// Only reached after an arity failure; EndMarker is compared with ==.
				if (exp == SymbolCatalog.EndMarker) {
					resultado = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
					// A symbol passed as exp is returned unchanged as the result.
					resultado = exp;
				}
				else {
					// Any other exp value is wrapped in OutOfTheLanguageException, so a wrong
					// argument count never returns silently unless exp is EndMarker or a symbol.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return resultado;
		}
		/// <summary>
		/// Rebuilds the closure with the same closureid over another environment; globals is passed
		/// as null, which the constructor does not use.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new PatternRulesClosure(closureid, env, null);
		}
	}
}
