/*
 * Rewrites an argument segment and its code so that a parameter typed with a PercentUserTypeAtom
 * compound gets a freshly numbered generic type, and provides helper closures over three-element
 * argument lists. RuleClosure3 is one closure class, and closureid picks its behaviour in apply.
 * Id 0 takes (argument names, argument segment, code), resets a counter and maps an id-1 closure
 * over the names. Each id-1 call scans the segment for the PercentVariableAtom entry whose
 * PercentVarAtom name equals its name, replaces that entry and rewrites the code. The id-1
 * closures capture the environment id 0 built, so the counter, ArgsAtom and CodeAtom they update
 * are what id 0 reads afterwards. Lazy matching steps are resumed through call by label.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq {
	#pragma warning disable 108
	/// <summary>
	/// Each instance acts as one of four closures chosen by closureid. The matcher helpers below
	/// hand a label and a state array to GenericPromise or GenericInternalFunction together with
	/// this instance, and call switches on that label to continue the matching later.
	/// </summary>
	[System.SerializableAttribute()]
	public class RuleClosure3:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Pattern for id 3: the list must have exactly three elements. The first two are bound to
		/// TypeAtom and NewTypeAtom, and the third is searched by the library's MatchSchArgs.
		/// BindingMatcher accepts a subexpression only where it equals the TypeAtom value, and each
		/// frame then goes through SchMatcherInternalFunction keyed by SchAtom, which
		/// ApplyToArguments reads. A list of any other length yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {	Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	// An empty list fails before anything is bound; the frame starts as PairFrame.nil and gains
	// one binding per consumed element.
	if( exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
			frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeAtom,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				
		}
		else	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	// Second element; a one-element list fails here.
	if( exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
			frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.NewTypeAtom,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				
		}
		else	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	// Passes only when exactly one element remains, meaning a non-empty list whose cdr is nil. For
	// (t n x) this holds at x; for (t n) or (t n x y) it fails and the empty stream below is
	// returned.
	if( !(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) {
		
					// A separate BindingMatcher is made for each of the two matcher roles, both
					// over this closure's environment.
					return
				new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new RuleClosure3.BindingMatcher(env), null),exp.car,frame,env,globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(Symbols.SchAtom,new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new RuleClosure3.BindingMatcher(env), null),exp.car,env));
	}
	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
		/// <summary>
		/// Body for id 3: calls the procedure bound to CaretAtom with the SchAtom value from the
		/// match and the NewTypeAtom value. Both are read from the environment extended with the
		/// match frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToArguments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	
		
			return
		env.lookupVariable(Symbols.CaretAtom).apply(env.lookupVariable(Symbols.SchAtom).crossCons(env.lookupVariable(Symbols.NewTypeAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
	}
		/// <summary>
		/// Pattern for id 2: accepts only lists of exactly three elements and binds them in order
		/// to TypeAtom, NewTypeAtom and CodeAtom. The frame itself stands as the single match; any
		/// other length gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTriple(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {	Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	// The length is checked once up front, so the three unchecked car/cdr steps below cannot run
	// past the end of the list.
	if( exp.Length()==3 ) {
			frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeAtom,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.NewTypeAtom,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CodeAtom,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
	return frame;
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
		/// <summary>
		/// Body for id 2: returns just the third argument, so the first two only have to be
		/// present.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupThird(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	
		
			return
		env.lookupVariable(Symbols.CodeAtom);
	}
		/// <summary>
		/// Pattern for id 0: it has the same three-element shape as BindTriple but binds
		/// ArgsNamesAtom, ArgsAtom and CodeAtom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {	Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	// As in BindTriple, the length check guards the three unchecked steps. A two-element list
	// returns the empty stream, and apply then falls back to its non-match handling.
	if( exp.Length()==3 ) {
			frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ArgsNamesAtom,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ArgsAtom,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CodeAtom,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
	return frame;
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
		/// <summary>
		/// Body for id 0. It resets GenericCountAtom, then maps a new id-1 closure over the
		/// argument names and forces every solution, so each per-name rewrite runs now for its
		/// effect on the shared variables. Only after that does it read ArgsAtom and CodeAtom, so
		/// the returned segment of (PercentArgsAtom applied to the arguments, code) reflects every
		/// rewrite.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The counter must exist before the id-1 closures run, because UpdateState sets it to
			// itself plus one. With two names that each find an entry, it ends at 2.
			env.defineVariable(Symbols.GenericCountAtom,NativeDeclarationAtoms.IntZeroAtom).forceAllSolutions();
		// The id-1 closure is built over env, the environment holding this call's bindings, so its
		// updates to ArgsAtom, CodeAtom and the counter are visible to the next line.
		env.lookupVariable(Symbols.MapSegmentAtom).apply(new RuleClosure3(1,env,globals).crossCons(env.lookupVariable(Symbols.ArgsNamesAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).forceAllSolutions();
		// ArgsAtom is spliced with crossAppend into the argument list of PercentArgsAtom, so each
		// of its elements becomes a separate argument.
		return
		env.lookupVariable(Symbols.SegmentAtom).apply(env.lookupVariable(Symbols.PercentArgsAtom).apply(env.lookupVariable(Symbols.ArgsAtom).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(Symbols.CodeAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
	}
		/// <summary>
		/// Pattern for id 1: accepts exactly one argument and binds it to ArgNameAtom. Zero
		/// arguments, or two or more, give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {	Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	// Exactly one element: the list is non-nil and its cdr is nil.
	if( !(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) {
			frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ArgNameAtom,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
		/// <summary>
		/// Body for id 1; delegates to EvaluateWithEnvironment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFrames(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	
		
		
			return
		EvaluateWithEnvironment(env,globals);
	}
		/// <summary>
		/// Searches the current ArgsAtom segment for an entry matching this closure's argument
		/// name, starting the MatchSegment chain with an empty frame. Only the head solution of the
		/// match stream is used, so one call rewrites at most one entry. When nothing matches, nil
		/// is returned and the shared variables stay untouched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {	Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp=env.lookupVariable(Symbols.ArgsAtom).getHead();	Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream=null;	Zenletia.Kablok.Runtime.evaluator.environments.Frame AFrmAddjoinFrm=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	// A successful match frame binds A1 and A2 to the segments before and after the matched entry,
	// ByvalAtom, ParamNameAtom and TypeAtom to the old type. UpdateState reads A1, A2 and TypeAtom
	// from it.
	if( (stream=MatchSegment( exp, AFrmAddjoinFrm,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
			env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) stream.getHead());
				return UpdateState(env,globals);
				
		}
		stream=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// No match: nil is the value of this map step.
		return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	}
		/// <summary>
		/// Applies one rewrite in an order that matters. The counter is raised first and the new
		/// type is built from the raised count. The argument segment is then rebuilt with that
		/// type, and only then is the code rewritten from the old type (TypeAtom) to the new one.
		/// For example, with the counter at 0 the first rewritten name gets the type made from
		/// count 1 and the second gets count 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable UpdateState(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// setVariable rather than defineVariable, so the increment goes to the counter binding
			// DefineRule created instead of a new binding in the match frame. forceAllSolutions
			// makes the update happen at this point.
			env.setVariable(Symbols.GenericCountAtom,env.lookupVariable(Symbols.PlusAtom).apply(env.lookupVariable(Symbols.GenericCountAtom).crossCons(NativeDeclarationAtoms.IntOneAtom.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)).forceAllSolutions();
		// GenericTypeAtom is defined in the innermost environment, so each rewrite has its own
		// value. That value is PercentUserTypeAtom applied to the name GetNewGenericTypeNameAtom
		// returns for the current count.
		env.defineVariable(Symbols.GenericTypeAtom,env.lookupVariable(Symbols.PercentUserTypeAtom).apply(env.lookupVariable(Symbols.GetNewGenericTypeNameAtom).apply(env.lookupVariable(Symbols.GenericCountAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).forceAllSolutions();
		// Rebuilds the argument segment as A1, then a new PercentVariableAtom entry of
		// (PercentByrefAtom applied to no arguments, PercentVarAtom of the argument name, the new
		// generic type), then A2. Entries before and after the matched one are kept, and the
		// matched one is replaced. The ByvalAtom prefix of the old entry is not used here.
		env.setVariable(Symbols.ArgsAtom,env.lookupVariable(Symbols.SegmentAtom).apply(env.lookupVariable(Symbols.A1Atom).crossAppend(env.lookupVariable(Symbols.PercentVariableAtom).apply(env.lookupVariable(Symbols.PercentByrefAtom).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(Symbols.PercentVarAtom).apply(env.lookupVariable(Symbols.ArgNameAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(Symbols.GenericTypeAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(env.lookupVariable(Symbols.A2Atom).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals)).forceAllSolutions();
		// The code is rewritten last, after GenericTypeAtom exists; the value setVariable yields
		// is returned.
		return
		env.setVariable(Symbols.CodeAtom,		env.lookupVariable(Symbols.CorrectNativeGenericTypesCodeAtom).apply(env.lookupVariable(Symbols.TypeAtom).crossCons(env.lookupVariable(Symbols.GenericTypeAtom).crossCons(env.lookupVariable(Symbols.CodeAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals));
	}
		/// <summary>
		/// Only a SegmentAtom value is scanned. Any other ArgsAtom value gives the empty stream,
		/// which makes EvaluateWithEnvironment return nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	if( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom ) {
				return MatchSegmentCompound((Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue()),cframe,env,globals);
				
				
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
		/// <summary>
		/// Starts the scan at the head of the segment's list, with a prefix that begins and ends
		/// there and is therefore empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return
		MatchSegmentTail( exp,exp,cframe,env,globals);
	}
		/// <summary>
		/// Tries each position of the list in turn as the place of the matching entry. cseg is the
		/// prefix from iseg up to the current position and is bound to A1 before the loop.
		/// AFrmAddjoinFrm keeps the frame without A1, so a resumed scan can bind a fresh prefix.
		/// For [a, b, c] with b matching: a fails and cseg grows to [a]; b yields A1=[a] and
		/// A2=[c]; the promise later scans [c] with prefix [a, b].
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {	Zenletia.Kablok.Runtime.evaluator.environments.Frame AFrmAddjoinFrm=cframe;	Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream=null;	Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom cseg=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);	cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.A1Atom,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cseg));	
	while( exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
			if( (stream=MatchHead( exp, cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
		{	Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameter0=stream;	RuleClosure3 closure0=this;	int cid0=5;	object[] state0=new object[5];state0[0]=exp;state0[1]=iseg;state0[2]=AFrmAddjoinFrm;state0[3]=env;state0[4]=globals;	
				// Interleaving with a label-5 promise keeps the remaining positions lazy; later
				// solutions are computed only if the consumer asks for more.
				return parameter0.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(closure0,cid0,state0));
				
				
		}
		// On a miss the position moves on, and the same cseg object is stretched to cover the
		// skipped entry. The A1 binding already in cframe sees this change when MatchHead runs at
		// the next position.
		exp=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				cseg.setEnd(exp);
		}
		// The list is exhausted here, so MatchHead sees nil and returns the empty stream.
		return	
		MatchHead( exp, cframe,env,globals);
	}
		/// <summary>
		/// Tests the entry at the current position with CheckFunctorAndMatch. Each frame it yields
		/// continues through label 4 with the list after that entry, which becomes A2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	if( exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
				{	Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameter0=CheckFunctorAndMatch(exp.car,cframe,env,globals);	RuleClosure3 closure0=this;	int cid0=4;	object[] state0=new object[3];state0[0]=exp.cdr;state0[1]=env;state0[2]=globals;	
				return
			parameter0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure0,cid0,state0));
					
		}
		
		
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
		/// <summary>
		/// Continuation for label 4: exp is the remainder after the matched entry.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return
			BindSegmentRemainder(exp,exp,cframe,env,globals);
	}
		/// <summary>
		/// Binds A2 to the segment from exp to the end of the list, so A1, the matched entry and A2
		/// together cover the original list. The frame is the single solution.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		
			
		
			return
		cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.A2Atom,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}
		/// <summary>
		/// The entry must be a compound whose functor is PercentVariableAtom. WfeHelper returns
		/// null otherwise and the entry fails; on success its arguments, the cdr, are scanned next.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorAndMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	if( (exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.PercentVariableAtom))!=null ) {
				return
			MatchCompoundRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
					
					
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
		/// <summary>
		/// Starts the inner scan at the first argument with an empty prefix.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return
		MatchElementTail( exp,exp,cframe,env,globals);
	}
		/// <summary>
		/// Same scan shape as MatchSegmentTail, one level down. It walks the arguments of the
		/// PercentVariableAtom entry looking for the one that names the parameter, binds the
		/// arguments before it to ByvalAtom, and resumes lazily through label 3 after each hit.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {	Zenletia.Kablok.Runtime.evaluator.environments.Frame AFrmAddjoinFrm=cframe;	Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream=null;	Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom cseg=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);	cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ByvalAtom,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cseg));	
	while( exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
			if( (stream=MatchElements( exp, cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
		{	Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameter0=stream;	RuleClosure3 closure0=this;	int cid0=3;	object[] state0=new object[5];state0[0]=exp;state0[1]=iseg;state0[2]=AFrmAddjoinFrm;state0[3]=env;state0[4]=globals;	
				return parameter0.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(closure0,cid0,state0));
				
				
		}
		// On a miss the prefix bound to ByvalAtom is stretched to cover the skipped argument.
		exp=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
				cseg.setEnd(exp);
		}
		// Exhausted arguments: MatchElements on nil returns the empty stream.
		return	
		MatchElements( exp, cframe,env,globals);
	}
		/// <summary>
		/// Tests the argument at the current position with TryMatchElement. Each frame it yields
		/// continues through label 2, which checks what follows that argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	if( exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
				{	Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameter0=TryMatchElement(exp.car,cframe,env,globals);	RuleClosure3 closure0=this;	int cid0=2;	object[] state0=new object[3];state0[0]=exp.cdr;state0[1]=env;state0[2]=globals;	
				return
			parameter0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure0,cid0,state0));
					
		}
		
		
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
		/// <summary>
		/// The named argument must be followed by exactly one more argument, the type. A missing or
		/// extra trailing argument fails; otherwise the type is bound to TypeAtom and checked by
		/// ResolveMatch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	
		if( !(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) {
				return
		ResolveMatch(BindPatternValue(exp.car,cframe,env,globals),env,globals);
	}
	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
		/// <summary>
		/// Turns the result of EvaluateSolutions into a filter on matchresult. An empty result or
		/// FALSE drops the frame, and any other single value keeps it. A multi-valued result is
		/// flatmapped with label 1, which keeps the frame once per non-FALSE value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {	Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval;
	if( matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		retval=null;
				// Evaluation runs in the environment extended with the candidate frame, so
				// MatchesPattern sees the TypeAtom just bound.
				retval=EvaluateSolutions(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult),globals);
				
		
		{	
		
			if( retval==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )	retval=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
			else if( retval.isSingletonStream() )
			{	if( retval==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )	retval=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else	retval=matchresult;
				}
		else	{	Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameter0=retval;	RuleClosure3 closure0=this;	int cid0=1;	object[] state0=new object[1];state0[0]=matchresult;	
				retval=parameter0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure0,cid0,state0));
					
					}
		}return retval;}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return
		MatchesPattern(env,globals);
	}
		/// <summary>
		/// Adds TypeAtom, the old type expression, to the candidate frame. UpdateState later passes
		/// this value as the type to replace in the code.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeAtom,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
		
			
			
		
			return
		cframe;
	}
		/// <summary>
		/// Answers Globals.TRUE when TypeAtom holds a compound with functor PercentUserTypeAtom and
		/// exactly one argument, and Globals.FALSE otherwise. The frame TryMatchPattern returns is
		/// only tested, not kept.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchesPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {	Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp=env.lookupVariable(Symbols.TypeAtom).getHead();	Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream=null;	Zenletia.Kablok.Runtime.evaluator.environments.Frame AFrmAddjoinFrm=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	if( (stream=TryMatchPattern( exp, AFrmAddjoinFrm,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
		return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		stream=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
	}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	// WfeHelper returns null when the expression is not a PercentUserTypeAtom compound.
	if( (exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.PercentUserTypeAtom))!=null ) {
				return
			ReturnFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
					
					
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
		/// <summary>
		/// Accepts only a single-element argument list; with zero arguments, or more than one, the
		/// type is rejected.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if( !(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) {
				return cframe;
				
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
		/// <summary>
		/// The candidate argument must be a compound with functor PercentVarAtom, and its arguments
		/// go to MatchTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	if( (exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.PercentVarAtom))!=null ) {
				return
			MatchTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
					
					
		}
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
		/// <summary>
		/// The PercentVarAtom compound must have exactly one argument. That argument is bound to
		/// ParamNameAtom and then compared with the current argument name by ResolveTailMatch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if( !(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) {
				return
		ResolveTailMatch(BindTailValue(exp.car,cframe,env,globals),env,globals);
	}
	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
		/// <summary>
		/// Same filter as ResolveMatch, but it uses MatchRemaining as the test and label 0 for
		/// multi-valued results. Only frames whose ParamNameAtom equals ArgNameAtom survive.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveTailMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {	Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval;
	if( matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		retval=null;
				retval=MatchRemaining(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult),globals);
				
		
		{	
		
			if( retval==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )	retval=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
			else if( retval.isSingletonStream() )
			{	if( retval==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )	retval=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else	retval=matchresult;
				}
		else	{	Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameter0=retval;	RuleClosure3 closure0=this;	int cid0=0;	object[] state0=new object[1];state0[0]=matchresult;	
				retval=parameter0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure0,cid0,state0));
					
					}
		}return retval;}
		/// <summary>
		/// Calls the procedure bound to EqualQueryAtom on the name found in the entry and the name
		/// given to this id-1 closure. A FALSE result removes the candidate.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemaining(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return
		env.lookupVariable(Symbols.EqualQueryAtom).apply(env.lookupVariable(Symbols.ParamNameAtom).crossCons(env.lookupVariable(Symbols.ArgNameAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
	}
		/// <summary>
		/// Binds the name found inside the PercentVarAtom compound to ParamNameAtom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ParamNameAtom,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
		
			
			
		
			return
		cframe;
	}
		/// <summary>
		/// Selects the behaviour in apply: 0 runs BindRuleHead then DefineRule, 1 BindSingle then
		/// EvaluateFrames, 2 BindTriple then LookupThird, and 3 MatchArguments then
		/// ApplyToArguments. It is set by the constructor and carried over by getcopy.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// globals is accepted but not stored. Only env goes to the base ClosureAtom, and it is the
		/// environment every body extends.
		/// </summary>
		public RuleClosure3( int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){
		
			this.closureid=cid;
		}
		
		/// <summary>
		/// Each case runs its pattern on args and, when the pattern produced a frame, evaluates the
		/// body in env extended with the head of that match. exp decides how case 3 spreads over
		/// solutions and what a failed match returns.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){	
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable answer=null;	Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchstream=null;	switch(closureid) {
			case 1:	
			// Case 1 is the closure DefineRule maps over the argument names.
			matchstream=BindSingle(args,env,globals);
		if( matchstream!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
		{	answer=
			EvaluateFrames(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchstream.getHead()),globals);
			}
		break;
		case 3:	
			matchstream=MatchArguments(args,env,globals);
		if( matchstream!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
		{
			// Unless exp is CallXOperatorAtom, only the first match frame is used. With
			// CallXOperatorAtom every frame in the match stream is evaluated through label 6 and
			// the results are flattened.
			if( exp!=Symbols.CallXOperatorAtom )
			answer=	ApplyToArguments(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchstream.getHead()),globals);
						
		else
		{	Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameter0=matchstream;	RuleClosure3 closure0=this;	int cid0=6;	object[] state0=new object[1];state0[0]=globals;	
			answer=parameter0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure0,cid0,state0));
				
				}
			}
			
		break;
		case 2:	
			matchstream=BindTriple(args,env,globals);
		if( matchstream!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
		{	answer=
			LookupThird(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchstream.getHead()),globals);
			}
		break;
		case 0:	
			matchstream=BindRuleHead(args,env,globals);
		if( matchstream!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
		{	answer=
			DefineRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchstream.getHead()),globals);
			}
		break;
		}
		
		// Fallback when the pattern failed. With CallXOperatorAtom the result is the empty stream,
		// a SymbolAtom in exp is returned as it is, and any other exp raises
		// OutOfTheLanguageException.
		if( matchstream==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
		{		if( exp==Symbols.CallXOperatorAtom )
				answer=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		else if( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom )
				answer=exp;
		
		else
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);}
		return answer;}
		
		
		/// <summary>
		/// Makes a closure with the same id over another environment. Passing null for globals
		/// changes nothing, since the constructor does not keep it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy( Zenletia.Kablok.Runtime.evaluator.environments.Environment env ) {
			return new RuleClosure3(this.closureid,env,null);
		} 
	
		/// <summary>
		/// Resumes work deferred by the matchers, keyed by the label given when the GenericPromise
		/// or GenericInternalFunction was created. state holds the values captured then, and arg is
		/// the frame or value being fed in.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call( int label, object [] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg ) {	Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;	switch( label ) {
		// Label 6 handles one solution of the case-3 match: the frame is adjoined to this
		// closure's environment and the id-3 body runs on it.
		case 6: {	Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				return
			ApplyToArguments(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					
					
			}
		// Label 5 resumes the outer scan one entry past state[0], using the frame without A1 so a
		// new prefix can be bound.
		case 5: {	return
			MatchSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3],(Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					
			}
		// Label 4: arg is a frame from CheckFunctorAndMatch, and state[0] is the list after the
		// matched entry, which becomes A2.
		case 4: {	return
			MatchSegmentHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					
			}
		// Label 3 resumes the inner argument scan one argument past state[0].
		case 3: {	return
			MatchElementTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3],(Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					
			}
		// Label 2: arg is a frame from TryMatchElement, and state[0] must hold exactly the
		// trailing type argument.
		case 2: {	return
			MatchSingleElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					
			}
		// Labels 1 and 0 are the per-value filters for ResolveMatch and ResolveTailMatch. A
		// non-FALSE value keeps the stored frame, and FALSE drops it.
		case 1:
			if( arg!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
				result=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
		else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
		case 0:
			if( arg!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
				result=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
		else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
		}return result;
		}
		/// <summary>
		/// Matcher test for id 3: accepts an expression only when it is equalp to the first value
		/// bound to TypeAtom in the frame being built. It returns that frame unchanged on success
		/// and the empty stream otherwise.
		/// </summary>
		[System.SerializableAttribute()]
		public class BindingMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
		private Zenletia.Kablok.Runtime.evaluator.environments.Environment env=null;
		public BindingMatcher( Zenletia.Kablok.Runtime.evaluator.environments.Environment e ) {
	
	env=e;
		}
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	// cframe must already hold TypeAtom, which MatchArguments binds before handing the frame to
	// MatchSchArgs.
	if( !cframe.getBinding(Symbols.TypeAtom).firstValue().equalp(exp) )
								return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
								else
								return cframe;}		}	}
	#pragma warning restore 108
}
