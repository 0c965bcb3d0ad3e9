/*
 * Defines three constructor types and four closure types for the Kablok runtime, all following one
 * pattern. A constructor's match accepts exactly one argument and binds it to X. Its execbody
 * installs a ResTo method backed by a closure with id 0. That closure binds its whole argument
 * list to Object, puts X in front, and applies the function bound to a per-type Result symbol. The
 * four closures differ only in that symbol: FormForeDisplayColorResult, FormDisplayFontResult,
 * FormBackInputColorResult or FormForeInputColorResult. Every closure's call writes the static
 * InternalFunction.addjoinresult and reads it back at once, so its value is never kept between
 * calls.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Zenletia.VBUpgrade.soltaRix {
	/*****************************************************************************
	 * Skeleton Template for Closures
	 *****************************************************************************/
	[System.SerializableAttribute()]
	public class ExpandClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Continuation entry reached through the GenericInternalFunction built in apply's
		/// CallxOperator branch; label 0 is the only label handled, and any other returns null. arg
		/// is a stream whose head is one match frame: that frame is adjoined to the closure's
		/// environment and the body is evaluated there, with the Globals taken from state[0].
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returning = null;
			switch (label) {
				case 0:
								Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
								returning = Evaluate(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
			}
			return returning;
		}
		/// <summary>
		/// Selects the branch of apply: ExpandConstructor.execbody creates the closure with 0, the
		/// only id apply handles, and getcopy carries the id over; any other id makes apply return
		/// null.
		/// </summary>
		public int closureid = 0;
		public ExpandClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
			this.closureid = cid;
		}
		/// <summary>
		/// Starts from the empty PairFrame.nil and lets BindObject add the single Object binding;
		/// the frame comes back as a Flowable so apply can compare it with KStream.theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return BindObject(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Object to a SegmentAtom over the whole argument list exp with a nil tail, so the
		/// arguments are kept as a segment that Evaluate can splice rather than as one list value.
		/// For arguments (a b) the frame holds Object = segment (a b); no argument shape is
		/// rejected here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindObject(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding( (new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding( ( global::Zenletia.VBUpgrade.soltaRix.SymbolCatalog.Object) , (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
				return cframe;
		}
		
		/// <summary>
		/// Builds the call list from the inside out: Object's segment is crossAppended onto nil to
		/// give the argument list, then X is crossConsed in front, so X = c with arguments (a b)
		/// yields (c a b). That list is applied to the function bound to
		/// FormForeDisplayColorResult. X is not in the frame BindObject makes, so it must resolve
		/// through the closure's environment chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return (env.lookupVariable(global::Zenletia.VBUpgrade.soltaRix.SymbolCatalog.FormForeDisplayColorResult).apply((env.lookupVariable(global::Zenletia.VBUpgrade.soltaRix.SymbolCatalog.X).crossCons(env.lookupVariable(global::Zenletia.VBUpgrade.soltaRix.SymbolCatalog.Object).crossAppend((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
		}
		
		/// <summary>
		/// Runs the body for closure id 0. A match result other than the empty stream is used in
		/// one of two ways: an ordinary call adjoins and evaluates only the head frame, while a
		/// CallxOperator call flat-maps the whole result through call, one evaluation per frame.
		/// When matching yields the empty stream, a CallxOperator call gives the empty stream, a
		/// symbol expression is returned as is, and anything else throws OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returning = null;
			switch (this.closureid) {
				case 0:
						
						global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
						
						result = MatchArguments(args, env, globals);
						if (!(result == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
							// exp is compared by reference with CallxOperator, so only that exact
							// symbol object selects the stream-producing branch.
							if (!(exp == Zenletia.VBUpgrade.soltaRix.SymbolCatalog.CallxOperator)) {
								// Only the first frame is used on this path; any further frames in
								// result are not evaluated.
								returning = Evaluate(this.env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()), globals);
							} else {
								
								// The label 0 and the one-element state array holding globals are
								// exactly what call reads, so both sides must change together.
								returning = (result).flatmap(new  global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0, new object[]{globals}));
							}
							}
						// Tested as a separate check after the first block rather than as its
						// else, so result must stay unchanged between the two tests.
						if (result == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
							if (exp == Zenletia.VBUpgrade.soltaRix.SymbolCatalog.CallxOperator) {
								returning = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
							} else {
								// An unmatched symbol evaluates to itself, leaving it unexpanded
								// instead of failing.
								if ((exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
									returning = exp;
								} else {
									throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
								}
								}
							}
				break;
			}
			return returning;
		}
		
		/// <summary>
		/// Re-binds the closure to another environment while keeping closureid; no Globals are
		/// passed, because the body takes them from apply or from call's state array.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new ExpandClosure(this.closureid, env, null);
		}
	}

	
	/*****************************************************************************
	 * Skeleton for atomic definition
	 *****************************************************************************/
	[System.SerializableAttribute()]
	public class ExpandConstructor : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
		/// <summary>
		/// Creates the constructor over env and binds functor to it in that same env, returning
		/// what defineVariable returns. The constructor also binds RPropDeclaration, so one Define
		/// call makes two bindings in env.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.defineVariable(functor, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.VBUpgrade.soltaRix.ExpandConstructor(env, globals));
		}
		
		/// <summary>
		/// Hands FormForeDisplayColor to the TypeConstructor base and records RPropDeclaration as
		/// the type. The defineVariable call also makes RPropDeclaration resolve to this instance
		/// in e.
		/// </summary>
		public ExpandConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(SymbolCatalog.FormForeDisplayColor) {

			this.env = e; this.globals = g; this.type = SymbolCatalog.RPropDeclaration;
			e.defineVariable(SymbolCatalog.RPropDeclaration, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this);
		}
		
		/// <summary>
		/// Installs ResTo as an ExpandClosure with id 0 over the environment being executed, so the
		/// closure body resolves names through that environment. The IsInitialized check stops a
		/// repeated execbody on an initialized environment from defining the method again.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!env.IsInitialized()) {
				env.defineMethod(global::Zenletia.VBUpgrade.soltaRix.SymbolCatalog.ResTo, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new global::Zenletia.VBUpgrade.soltaRix.ExpandClosure(0, env, globals));
			}
		}
		
		/// <summary>
		/// Accepts exactly one argument: (a) binds X to a and returns the one-binding frame as a
		/// Flowable, while () and (a b) both return KStream.theEmptyStream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame  frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The negated test is true only when exp is non-nil and its cdr is nil, which means a
			// list of length one.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frame;
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}

	/// <summary>
	/// Same shape and control flow as ExpandClosure; the only difference is that Evaluate applies
	/// the function bound to FormDisplayFontResult.
	/// </summary>
	[System.SerializableAttribute()]
	public class MergeClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Evaluates one frame handed over by the flatmap in apply; state[0] must hold the Globals
		/// placed there when the GenericInternalFunction was built.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returning = null;
			switch (label) {
				case 0:
								Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
								returning = Evaluate(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
			}
			return returning;
		}
		public int closureid = 0;
		public MergeClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
			this.closureid = cid;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The whole argument list is passed as the list to bind, so every argument ends up in
			// the single Object segment.
			return BindObject(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindObject(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding( (new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding( ( global::Zenletia.VBUpgrade.soltaRix.SymbolCatalog.Object) , (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
				return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// For X = c and arguments (a b), the function bound to FormDisplayFontResult receives
			// (c a b); an empty argument list gives just (c).
			return (env.lookupVariable(global::Zenletia.VBUpgrade.soltaRix.SymbolCatalog.FormDisplayFontResult).apply((env.lookupVariable(global::Zenletia.VBUpgrade.soltaRix.SymbolCatalog.X).crossCons(env.lookupVariable(global::Zenletia.VBUpgrade.soltaRix.SymbolCatalog.Object).crossAppend((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
		}
		
		/// <summary>
		/// Uses the closure's own env for matching; the empty-stream comparisons are by reference
		/// to KStream.theEmptyStream.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returning = null;
			switch (this.closureid) {
				case 0:
						
						global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
						
						result = MatchArguments(args, env, globals);
						if (!(result == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
							if (!(exp == Zenletia.VBUpgrade.soltaRix.SymbolCatalog.CallxOperator)) {
								returning = Evaluate(this.env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()), globals);
							} else {
								
								// Produces a stream rather than a single value: each frame of
								// result is passed to call with label 0 and the outputs are
								// concatenated.
								returning = (result).flatmap(new  global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0, new object[]{globals}));
							}
							}
						if (result == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
							if (exp == Zenletia.VBUpgrade.soltaRix.SymbolCatalog.CallxOperator) {
								returning = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
							} else {
								if ((exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
									returning = exp;
								} else {
									// Neither a matching argument list nor a symbol, so the
									// expression is rejected.
									throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
								}
								}
							}
				break;
			}
			return returning;
		}
		
		/// <summary>
		/// Keeps closureid so the copy still takes apply's id-0 branch in the new environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new MergeClosure(this.closureid, env, null);
		}
	}

	
	/*****************************************************************************
	 * Skeleton for atomic definition
	 *****************************************************************************/
	[System.SerializableAttribute()]
	public class MergeConstructor : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
		/// <summary>
		/// Binds functor in env to a new MergeConstructor; constructing it also binds
		/// RPropDeclaration in the same env.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.defineVariable(functor, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.VBUpgrade.soltaRix.MergeConstructor(env, globals));
		}
		
		/// <summary>
		/// Passes FormDisplayFont to the TypeConstructor base; RPropDeclaration serves both as the
		/// recorded type and as a name bound to this instance in e.
		/// </summary>
		public MergeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(SymbolCatalog.FormDisplayFont) {

			this.env = e; this.globals = g; this.type = SymbolCatalog.RPropDeclaration;
			e.defineVariable(SymbolCatalog.RPropDeclaration, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this);
		}
		
		/// <summary>
		/// Defines ResTo as a MergeClosure with id 0 only while env reports it is not initialized.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!env.IsInitialized()) {
				env.defineMethod(global::Zenletia.VBUpgrade.soltaRix.SymbolCatalog.ResTo, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new global::Zenletia.VBUpgrade.soltaRix.MergeClosure(0, env, globals));
			}
		}
		
		/// <summary>
		/// Matches a single-element list, binding X to its only element; any other length,
		/// including zero, gives the empty stream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame  frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frame;
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}

	/// <summary>
	/// Same structure as ExpandClosure, forwarding to the function bound to
	/// FormBackInputColorResult.
	/// </summary>
	[System.SerializableAttribute()]
	public class FilterClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// The adjoined environment is stored in the shared static field and read on the next line,
		/// before any other closure can overwrite it.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returning = null;
			switch (label) {
				case 0:
								Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
								returning = Evaluate(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
			}
			return returning;
		}
		public int closureid = 0;
		public FilterClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
			this.closureid = cid;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return BindObject(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindObject(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Wraps exp with a nil tail in a SegmentAtom under Object; the frame starts empty, so
			// this is its only binding.
			cframe = cframe.addBinding( (new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding( ( global::Zenletia.VBUpgrade.soltaRix.SymbolCatalog.Object) , (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
				return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// X comes first in the forwarded list, followed by the spliced arguments: X = c with
			// arguments (a) gives (c a).
			return (env.lookupVariable(global::Zenletia.VBUpgrade.soltaRix.SymbolCatalog.FormBackInputColorResult).apply((env.lookupVariable(global::Zenletia.VBUpgrade.soltaRix.SymbolCatalog.X).crossCons(env.lookupVariable(global::Zenletia.VBUpgrade.soltaRix.SymbolCatalog.Object).crossAppend((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
		}
		
		/// <summary>
		/// Only id 0 has a body; a CallxOperator call with a non-empty match returns a stream, any
		/// other call returns the head frame's single evaluation.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returning = null;
			switch (this.closureid) {
				case 0:
						
						global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
						
						result = MatchArguments(args, env, globals);
						if (!(result == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
							if (!(exp == Zenletia.VBUpgrade.soltaRix.SymbolCatalog.CallxOperator)) {
								returning = Evaluate(this.env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()), globals);
							} else {
								
								returning = (result).flatmap(new  global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0, new object[]{globals}));
							}
							}
						// A CallxOperator call that matched nothing gives the empty stream, so
						// stream consumers see no results instead of an error.
						if (result == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
							if (exp == Zenletia.VBUpgrade.soltaRix.SymbolCatalog.CallxOperator) {
								returning = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
							} else {
								if ((exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
									returning = exp;
								} else {
									throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
								}
								}
							}
				break;
			}
			return returning;
		}
		
		/// <summary>
		/// The copy gets the given environment and a null Globals, which the constructor does not
		/// store.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new FilterClosure(this.closureid, env, null);
		}
	}

	
	/*****************************************************************************
	 * Skeleton for atomic definition
	 *****************************************************************************/
	[System.SerializableAttribute()]
	public class FilterConstructor : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
		/// <summary>
		/// Binds functor in env to a new FilterConstructor and returns the result of that binding.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.defineVariable(functor, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.VBUpgrade.soltaRix.FilterConstructor(env, globals));
		}
		
		/// <summary>
		/// Passes FormBackInputColor to the base and also binds RPropDeclaration in e to this
		/// constructor.
		/// </summary>
		public FilterConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(SymbolCatalog.FormBackInputColor) {

			this.env = e; this.globals = g; this.type = SymbolCatalog.RPropDeclaration;
			e.defineVariable(SymbolCatalog.RPropDeclaration, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this);
		}
		
		/// <summary>
		/// The ResTo closure is created over the environment passed to execbody, not over the
		/// constructor's stored env.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!env.IsInitialized()) {
				env.defineMethod(global::Zenletia.VBUpgrade.soltaRix.SymbolCatalog.ResTo, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new global::Zenletia.VBUpgrade.soltaRix.FilterClosure(0, env, globals));
			}
		}
		
		/// <summary>
		/// One argument binds X to that element; nil or a longer list yields
		/// KStream.theEmptyStream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame  frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frame;
			} else {
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}

	/// <summary>
	/// Same structure as ExpandClosure, forwarding to the function bound to
	/// FormForeInputColorResult.
	/// </summary>
	[System.SerializableAttribute()]
	public class SplitClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public override Flowable call(int label, object[] state, Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returning = null;
			switch (label) {
				case 0:
								// The head of arg is cast to Frame, so every element the match
								// stream yields must be a frame.
								Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
								returning = Evaluate(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
			}
			return returning;
		}
		public int closureid = 0;
		public SplitClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
			this.closureid = cid;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return BindObject(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindObject(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Binding all arguments as one segment lets Evaluate place them after X without
			// nesting them in a sub-list.
			cframe = cframe.addBinding( (new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding( ( global::Zenletia.VBUpgrade.soltaRix.SymbolCatalog.Object) , (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
				return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// For X = c and arguments (a b), the function bound to FormForeInputColorResult is
			// applied to (c a b) with a null expression.
			return (env.lookupVariable(global::Zenletia.VBUpgrade.soltaRix.SymbolCatalog.FormForeInputColorResult).apply((env.lookupVariable(global::Zenletia.VBUpgrade.soltaRix.SymbolCatalog.X).crossCons(env.lookupVariable(global::Zenletia.VBUpgrade.soltaRix.SymbolCatalog.Object).crossAppend((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
		}
		
		/// <summary>
		/// The control flow matches the other closures: head-frame evaluation for ordinary calls, a
		/// flat-mapped stream for CallxOperator, and the symbol, the empty stream or an exception
		/// when nothing matches.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returning = null;
			switch (this.closureid) {
				case 0:
						
						global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
						
						result = MatchArguments(args, env, globals);
						if (!(result == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
							if (!(exp == Zenletia.VBUpgrade.soltaRix.SymbolCatalog.CallxOperator)) {
								// Adjoins the first match frame to this.env, so Object is found in
								// that frame and other names resolve through the closure's
								// environment.
								returning = Evaluate(this.env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead()), globals);
							} else {
								
								returning = (result).flatmap(new  global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0, new object[]{globals}));
							}
							}
						if (result == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
							if (exp == Zenletia.VBUpgrade.soltaRix.SymbolCatalog.CallxOperator) {
								returning = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
							} else {
								// A symbol with no match is returned unchanged.
								if ((exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
									returning = exp;
								} else {
									throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
								}
								}
							}
				break;
			}
			return returning;
		}
		
		/// <summary>
		/// Copies keep closureid 0 so apply still runs its body after re-binding to env.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new SplitClosure(this.closureid, env, null);
		}
	}
}
