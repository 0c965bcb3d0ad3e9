/*
 * Runs as a Kablok closure whose closureid picks one of three bodies in apply: id 1 runs RunQuery,
 * id 0 runs ReturnFailure, and id 2 binds exactly one argument and runs ProveRest. RunQuery first
 * asks CheckProvable whether a computed expression passes any of three symbol checks, which
 * InterleaveProofs combines by interleaving ProveHead with GenericPromise-deferred ProveChain and
 * ProveExpression, reached through call. It then stores a value under Symbols.m91638 and builds a
 * nested call that passes a new id-2 closure, sharing the same environment, to the function bound
 * to Symbols.z191667. Constant argument lists are built once into static CachedCompounds fields
 * and reused. When arguments do not fit the chosen id, apply falls back on exp.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;




namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_pofssps_hpup_mtq
{
	/// <summary>
	/// Serializable; the only per-instance state is closureid plus the environment handed to the
	/// base constructor, so one class serves three bodies.
	/// </summary>
	[Serializable]
	public class RuleClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
	{
		/// <summary>
		/// Body for closureid 1, reached from apply only with an empty argument list. Computes one
		/// value, stores it under m91638 in env, then returns the result of the outermost call
		/// built from env's function bindings.
		/// </summary>
		public Flowable RunQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment r193232 = env;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom r193231 = Symbols.m91638;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r160565;
			 // CheckProvable returns Globals.TRUE or Globals.FALSE; only FALSE takes the else
			 // branch, which stores the plain value of z191633 instead of a computed one.
			 if(!Object.ReferenceEquals(CheckProvable((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, globals).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r193298 = env.lookupVariable(Symbols.z191591 );
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable r193299 = env.lookupVariable(Symbols.z191593 );
				// Single-element list (z191639) created on first use and kept in a static
				// CachedCompounds field, so later calls reuse the same object; every cached list
				// in this class follows this pattern.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound r193300 = (CachedCompounds.m91640  != null? CachedCompounds.m91640  :(CachedCompounds.m91640 =new  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedCompounds.z191639 , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
				// Calls z191591's function with two arguments: z191593's function applied to the
				// cached list, and m91600's function applied to z191633's value.
				r160565 = r193298.apply(r193299.apply(r193300, null, globals).crossCons(env.lookupVariable(Symbols.m91600 ).apply(env.lookupVariable(Symbols.z191633 ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else
			{
				r160565 = env.lookupVariable(Symbols.z191633 );
			}
			
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)r193232.defineVariable(r193231, r160565)).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r193301 = env.lookupVariable(Symbols.z191481 );
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r193302 = env.lookupVariable(Symbols.z191659 );
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r193303 = env.lookupVariable(Symbols.m91638 );
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r193304 = env.lookupVariable(Symbols.m91376 );
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r193305 = env.lookupVariable(Symbols.m91660 );
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r193306 = env.lookupVariable(Symbols.z191661 );
			// Two-element cached list (m91662, z191663); z191663 is also passed as a constant
			// argument and used as a result in ProveRest.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound r193307 = (CachedCompounds.m91664  != null? CachedCompounds.m91664  :(CachedCompounds.m91664 =new  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedCompounds.m91662 , new  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedCompounds.z191663 , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
			// r193308 holds z191661's function applied to that two-element list and later heads
			// the argument list given to m91660's function.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r193308 = r193306.apply(r193307, null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r193309 = env.lookupVariable(Symbols.m91434 );
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r193310 = env.lookupVariable(Symbols.z191591 );
			// m91592 is looked up twice because its function is applied twice, nested. With f for
			// that function and g for z191593's, r193321 is f(f(g(m91594), g(m91596)), g(m91598)),
			// each g call taking its own cached one-element list.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r193311 = env.lookupVariable(Symbols.m91592 );
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r193312 = env.lookupVariable(Symbols.m91592 );
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r193313 = env.lookupVariable(Symbols.z191593 );
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound r193314 = (CachedCompounds.z191595  != null? CachedCompounds.z191595  :(CachedCompounds.z191595 =new  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedCompounds.m91594 , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r193315 = r193313.apply(r193314, null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r193316 = env.lookupVariable(Symbols.z191593 );
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound r193317 = (CachedCompounds.z191597  != null? CachedCompounds.z191597  :(CachedCompounds.z191597 =new  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedCompounds.m91596 , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r193318 = r193312.apply(r193315.crossCons(r193316.apply(r193317, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r193319 = env.lookupVariable(Symbols.z191593 );
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound r193320 = (CachedCompounds.z191599  != null? CachedCompounds.z191599  :(CachedCompounds.z191599 =new  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedCompounds.m91598 , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r193321 = r193311.apply(r193318.crossCons(r193319.apply(r193320, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r193322 = env.lookupVariable(Symbols.m91600 );
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound r193323 = (CachedCompounds.m91666  != null? CachedCompounds.m91666  :(CachedCompounds.m91666 =new  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedCompounds.z191665 , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			// Inner to outer: m91434 of z191591 of (r193321, m91600 of m91665), prefixed by
			// r193308, goes to m91660's function; that result plus z191667's function applied to a
			// new id-2 closure, z191671 and m91680 of m91632 form the list for m91376's function.
			// The m91638 value is consed in front for z191659's, and that single result goes to
			// z191481's. The new closure shares env, so its ProveRest sees bindings made here.
			return r193301.apply(r193302.apply(r193303.crossCons(r193304.apply(r193305.apply(r193308.crossCons(r193309.apply(r193310.apply(r193321.crossCons(r193322.apply(r193323, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.z191667 ).apply(new  RuleClosure2(2, env, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedCompounds.z191671).crossCons(env.lookupVariable(Symbols.m91680 ).apply(env.lookupVariable(Symbols.m91632 ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		
		/// <summary>
		/// Accepts exactly one argument: (x) gives a frame binding m91670 to x, while () or (x y)
		/// gives theEmptyStream, which apply treats as no match.
		/// </summary>
		public Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame r201076 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// True for nil or for a list with a second cell; the empty branch then falls through
			// to the empty-stream return below.
			if(((Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || (!Object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				
			}
			else{
				// Built on the empty PairFrame, so the frame holds only this binding; it is
				// returned as the Flowable itself and apply reads it back with getHead before
				// adjoining it to env.
				r201076 = r201076.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding)new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m91670 , (Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
				return r201076;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Body for closureid 2, run in env extended by the m91670 binding. Its result is m91660's
		/// function applied to a list whose front depends on two z191669 checks, followed by
		/// m91670's value and m91434 of z191397 of ResolveGoal's result.
		/// </summary>
		public Flowable ProveRest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The inner conditional is a short-circuit and: if z191669 on (z191633 value, z191663)
			// is FALSE, the second check on (m91670 value, z191671) is never run. Only when
			// neither is FALSE does the front become the cached z191663; otherwise m91376's
			// function is called with no arguments.
			return env.lookupVariable(Symbols.m91660 ).apply(((Object.ReferenceEquals(((Object.ReferenceEquals(env.lookupVariable(Symbols.z191669 ).apply(env.lookupVariable(Symbols.z191633 ).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedCompounds.z191663).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE: env.lookupVariable(Symbols.z191669 ).apply(env.lookupVariable(Symbols.m91670 ).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedCompounds.z191671).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))? env.lookupVariable(Symbols.m91376 ).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals): (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)CachedCompounds.z191663).crossAppend(env.lookupVariable(Symbols.m91670 ).crossCons(env.lookupVariable(Symbols.m91434 ).apply(env.lookupVariable(Symbols.z191397 ).apply(ResolveGoal(env, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		
		
		/// <summary>
		/// Computes an expression from env, and if MatchClause accepts it, returns the value it
		/// bound to m91390; otherwise returns cached z191347.
		/// </summary>
		public Flowable ResolveGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Expression is the head of m91674's function applied to (z191675 of (m91670 value,
			// z191671), m91632 value).
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp r211867 = env.lookupVariable(Symbols.m91674 ).apply(env.lookupVariable(Symbols.z191675 ).apply(env.lookupVariable(Symbols.m91670 ).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedCompounds.z191671).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.m91632 ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r211865 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame r211866 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!Object.ReferenceEquals((r211865 = MatchClause(r211867, r211866, env, globals)), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				
				// Reassigns only the local parameter, so the caller's environment is not extended;
				// the lookup right after is the one that needs the new frame.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)r211865.getHead());
				return env.lookupVariable(Symbols.m91390 );
				
			}
			else{
				r211865 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// Same cached object that ReturnFailure returns.
				return CachedCompounds.z191347;
			}
		}
		
		
		/// <summary>
		/// Checks exp against m91482 with wfeFunctorCheckExpression; when that returns non-null,
		/// the cdr of its result must hold exactly one element, which AddSingleBinding binds.
		/// </summary>
		public Flowable MatchClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)WfeHelper.wfeFunctorCheckExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp, Symbols.m91482 ))!=null)
			{
				return AddSingleBinding((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		
		/// <summary>
		/// Same one-element rule as BindSingleArgument, but binds m91390 and extends the frame
		/// given by the caller rather than a fresh one.
		/// </summary>
		public Flowable AddSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(((Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || (!Object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
				
			}
			else{
				cframe = cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding)new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m91390 , (Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Builds an expression by running the matcher function from the_sexecuting (z191643 with
		/// m91644's value) on z191633's value, then reports whether InterleaveProofs finds any
		/// match in an empty frame.
		/// </summary>
		public Flowable CheckProvable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the matcher's result is used as the expression to test.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp r168775 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.z191643 , env.lookupVariable(Symbols.m91644 )).apply(env.lookupVariable(Symbols.z191633 ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r168773 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame r168774 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Compares by reference with theEmptyStream only, so TRUE means InterleaveProofs
			// returned any other stream object.
			if(!Object.ReferenceEquals((r168773 = InterleaveProofs(r168775, r168774, env, globals)), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				
			}
			else{
				r168773 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		
		/// <summary>
		/// Tries three checks on exp with the same frame: ProveHead now, and ProveChain then
		/// ProveExpression deferred through promises that call dispatches by label.
		/// </summary>
		public Flowable InterleaveProofs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The promise keeps this copy, so the deferred checks start from the same frame
			// ProveHead received.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1_57 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r164231 = null;
			r164231=ProveHead(exp, cframe, env, globals);
			// State order is exp, frame, env, globals; call reads the slots back in exactly this
			// order, so changing one requires changing the other.
			return r164231.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[]{
				exp,
				cframe1_57,
				env,
				globals
			}));
		}
		
		
		/// <summary>
		/// Label-0 alternative; delegates unchanged to ProveList.
		/// </summary>
		public Flowable ProveExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ProveList(exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Label-1 alternative; delegates unchanged to ProveMarked.
		/// </summary>
		public Flowable ProveChain(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ProveMarked(exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Passes when wfeFunctorCheckExpression against z191653 returns non-null and that result's
		/// cdr is nil; yields cframe unchanged or theEmptyStream.
		/// </summary>
		public Flowable ProveList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)WfeHelper.wfeFunctorCheckExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp, Symbols.z191653 ))!=null)
			{
				return ReturnFrameIfEnd((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		
		/// <summary>
		/// Yields the frame unchanged only for an empty tail; ReturnFrameIfNil and
		/// ReturnFrameIfNilTail behave identically.
		/// </summary>
		public Flowable ReturnFrameIfEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
				
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		
		/// <summary>
		/// Passes when wfeFunctorCheckExpression against m91650 returns non-null and that result's
		/// cdr is nil.
		/// </summary>
		public Flowable ProveMarked(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)WfeHelper.wfeFunctorCheckExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp, Symbols.m91650 ))!=null)
			{
				return ReturnFrameIfNil((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		
		public Flowable ReturnFrameIfNil(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
				
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		
		/// <summary>
		/// Passes when wfeFunctorCheckExpression against z191647 returns non-null and that result's
		/// cdr is nil; this is the check InterleaveProofs runs first.
		/// </summary>
		public Flowable ProveHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)WfeHelper.wfeFunctorCheckExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp, Symbols.z191647 ))!=null)
			{
				return ReturnFrameIfNilTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		
		
		public Flowable ReturnFrameIfNilTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
				
			}
			else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
		}
		/// <summary>
		/// Body for closureid 0; ignores env and returns the cached z191347 regardless of input.
		/// </summary>
		public Flowable ReturnFailure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			    return CachedCompounds.z191347;
		}
		
		
		/// <summary>
		/// Dispatches deferred work by label, not by closureid; state is the four-slot array built
		/// with each GenericPromise, and arg is not read.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable r = null;
		switch(label)
		{
		    case 1:
		        
				// Label 1 runs ProveChain and interleaves it with a further label-0 promise
				// carrying the same state, so the three checks are chained head, chain,
				// expression.
				r=ProveChain((Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[]{
				(Sexp)state[0],
				(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],
				(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
				(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]
			}));
				break;
		    case 0:
		        
		        	// Label 0 ends the chain: ProveExpression creates no further promise.
		        	r=ProveExpression((Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
		        break;
		}
		
			return r;
		}
		/// <summary>
		/// Selects the body run by apply: 0, 1 or 2 in this class; getcopy carries it over
		/// unchanged.
		/// </summary>
		public int closureid=0;

		/// <summary>
		/// globals is not stored; each body receives globals from apply instead.
		/// </summary>
		public RuleClosure2 (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid=cid;
		}
		
		/// <summary>
		/// Matches args against the body chosen by closureid; any other closureid leaves m1 and r
		/// null, so apply returns null without reaching the fallback.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Flowable r = null;
			Flowable m1 = null;
			switch(closureid)
			{
			    case 2:
			        // For id 2, the frame from BindSingleArgument is adjoined to the captured env
			        // before ProveRest runs.
			        m1 = BindSingleArgument(args, env, globals);
			        
			        if (!Object.ReferenceEquals(m1, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			        {
			        	r = ProveRest(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)m1.getHead()), globals);
			        }
			        break;
			    
			    case 1: 
			    
			        // Ids 1 and 0 take no arguments; an empty list runs the body in env extended
			        // by the empty frame, anything else marks no match.
			        if((Object.ReferenceEquals(args, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			        {
			           m1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			        	r = RunQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)m1.getHead()), globals);
			        }
			        else
			        {
			             m1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			        }
			        break;
			    case 0: 
			    
			        if((Object.ReferenceEquals(args, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			        {
			           m1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			        	r = ReturnFailure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)m1.getHead()), globals);
			        }
			        else
			        {
			             m1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			        }
			        break;
			}
			
			// No match: exp decides the result instead of the body.
			if (Object.ReferenceEquals(m1, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				if (Object.ReferenceEquals(exp, Symbols.z191375))
				{
					// The z191375 symbol, compared by reference, turns a mismatch into the empty
					// stream.
					r = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
			    	// Any other symbol is returned as the result itself.
			    	r = exp;
				}
				else
				{
					// Anything that is not a symbol, including null, throws.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return r;
		}

		/// <summary>
		/// Rebinds the same body to a different environment; passing null for globals is harmless
		/// because the constructor does not read it.
		/// </summary>
		public  override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RuleClosure2(closureid, env, null);
		}
	}
}
