/*
 * Implements four small procedures for the Kablok runtime, and closureid picks one in apply: a
 * one-argument procedure that returns a constant, a check of a segment's first element against a
 * category, a matcher that returns FALSE for an empty segment followed by one value, and a
 * one-argument dispatcher that maps a value's type category to a Segment of keyword forms. Each
 * path first matches args into a Frame, or KStream.theEmptyStream on mismatch, and adjoins that
 * frame to the closure's environment. It then runs a body that looks up helpers such as IsEqual
 * and Segment by symbol. Multi-step bodies resume through GenericInternalFunction objects that
 * call back into call with a numeric label and a state array. The label and the state layout each
 * producer builds must therefore match the switch in call.
 */
namespace TyperCorrector
{
	using System;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	
	/// <summary>
	/// One class serves several procedures. The closureid field, set at construction and carried
	/// over by getcopy, decides which matcher and body apply runs; ids 0 to 3 are handled.
	/// </summary>
	[Serializable()]
	public class ConditionalClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the branch in apply. A value outside 0 to 3 matches no case, so bindings stays
		/// null and apply returns null without reaching the fallback.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Only env reaches the base class, which keeps it as the environment that matched frames
		/// are later adjoined to. The globals argument is not stored, which is why getcopy can pass
		/// null.
		/// </summary>
		public ConditionalClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Matcher for closure 3. It accepts exactly one argument and binds nothing, returning the
		/// empty PairFrame as the success value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The test reads "exp is non-empty and exp.cdr is nil", so it is true only for a
			// one-element list. For example, (x) matches, while () and (x y) both fall through to
			// the empty stream.
			if ( (((object) (exp) == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||
				(object) (exp.cdr) != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false) )
			{
				return frame;
			}
			
			// Identity with KStream.theEmptyStream is how apply recognises a failed match, so
			// mismatches must return this exact object.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body for closure 3. It ignores the adjoined environment and returns the shared
		/// ComAtomTable.EmptyString atom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Complete(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ComAtomTable.EmptyString;
		}
		
		/// <summary>
		/// Matcher for closure 2, which expects (segment category). The head is matched
		/// synchronously, and the tail is checked inside a flatmap continuation, so both run before
		/// apply inspects the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// An empty argument list cannot match and returns the empty stream directly.
			if ( (((object) (exp) == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false) )
			{
				// EvaluateHead binds T and R from the segment in the first argument. It starts
				// from the empty frame, so no earlier bindings carry over.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable headBindings = EvaluateHead(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (exp.car)), frame, env, globals);
				ConditionalClosure self = (ConditionalClosure) this;
				// Label 3 routes to BindSingle in call. The state order (rest of args, env,
				// globals) must match how case 3 casts state[0..2].
				int label = 3;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				// For each frame the head produced, the continuation checks that exactly one
				// argument remains and binds it as Cat.
				return headBindings.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) self, label, state));
			}
			
			// No arguments at all: report mismatch.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Second half of closure 2's match, reached only through call label 3 with the frame from
		/// EvaluateHead as cframe.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// True only when exp holds exactly one element, the category argument. An extra or
			// missing argument yields the empty stream and leaves the earlier T and R bindings
			// unused.
			if ( (((object) (exp) == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||
				(object) (exp.cdr) != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false) )
			{
				// The bound value is the raw list element, unevaluated, under the symbol Cat.
				// SolveRecursive later reads it back by that symbol.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Cat, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Only a SegmentAtom can serve as the head of closure 2's arguments. Any other Sexp is a
		/// mismatch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (((object) (exp) as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) != null) )
			{
				// The segment's contents are handed on as a Compound list, which is split into
				// first element and rest.
				return BindSegmentHead(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) ((object) exp)))).segmentValue(), cframe, env, globals);
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Splits a segment list into its first element, bound as T, and its remainder, bound as R
		/// by BindSegment. At least one element is required.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty segment has no first element to bind, so it goes to the else branch and
			// fails the match.
			if ( (((object) (exp) == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false) )
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.T, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
				// Advances past the element just bound, so BindSegment receives only the rest.
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			// The same remainder is passed in both list positions.
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Final step of the head match. It always succeeds, turning whatever list remains,
		/// including Compound.nil, into a SegmentAtom bound to R.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// For a segment (a b c), T is already a, and R becomes a SegmentAtom over (b c). For a
			// one-element segment (a), R holds a SegmentAtom built from Compound.nil.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.R, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
		}
		
		/// <summary>
		/// Body for closure 2. It computes T's type category, stores it in the environment as
		/// TypeCategory, and returns TRUE or the result of CategoryConflict(R, TypeCategory).
		/// forceAllSolutions runs before anything reads TypeCategory, so the later lookups see a
		/// fully computed value rather than a pending stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveRecursive(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(SymbolCatalog.TypeCategory, env.lookupVariable(SymbolCatalog.GetTypeCategory).apply(env.lookupVariable(SymbolCatalog.T).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)))).forceAllSolutions();
			// A Cat that IsNull reports as not FALSE goes straight to CategoryConflict, skipping
			// the equality chain below.
			if ( ((object) (env.lookupVariable(SymbolCatalog.IsNull).apply(env.lookupVariable(SymbolCatalog.Cat).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead()) != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) )
			{
				// CategoryConflict receives the rest segment R and the computed TypeCategory, in
				// that order.
				return env.lookupVariable(SymbolCatalog.CategoryConflict).apply(env.lookupVariable(SymbolCatalog.R).crossCons(env.lookupVariable(SymbolCatalog.TypeCategory).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
			}
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable categoryCheck;
			// The flag is inverted: categoryCheck is TRUE when Cat and TypeCategory differ and
			// FALSE when they are equal. Only the equal case goes on to the object tests.
			if ( ((object) (env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.Cat).crossCons(env.lookupVariable(SymbolCatalog.TypeCategory).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).getHead()) != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) )
			{
				categoryCheck = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				categoryCheck = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			
			// Label 2 routes to ReduceIfTrue. The state holds only env and globals because the
			// continuation reads Cat and TypeCategory back from env.
			ConditionalClosure self = (ConditionalClosure) this;
			int label = 2;
			object[] state = new object[2];
			state[0] = env;
			state[1] = globals;
			// The chain ReduceIfTrue, ReduceIfFalse, ReduceToFalse yields FALSE only if every test
			// fails. Example: Cat = TcatScalar and TypeCategory = TcatScalar give categoryCheck
			// FALSE, then IsEqual(Cat, TcatObject) is FALSE and IsEqual(TypeCategory, TcatObject)
			// is FALSE, so the head is FALSE and a conflict is reported. If either category were
			// TcatObject, the chain would end non-FALSE and the method would return TRUE.
			if ( ((object) (categoryCheck.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) self, label, state)).getHead()) == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) )
			{
				return env.lookupVariable(SymbolCatalog.CategoryConflict).apply(env.lookupVariable(SymbolCatalog.R).crossCons(env.lookupVariable(SymbolCatalog.TypeCategory).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
			}
			
			// Reached when the categories differ, or when they are equal and one of them is
			// TcatObject.
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		
		/// <summary>
		/// First continuation of the chain, called through label 2. A non-FALSE constant
		/// short-circuits, and FALSE moves on to test whether Cat is the object category.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceIfTrue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A still-symbolic value cannot be compared against Globals.FALSE by identity, so the
			// chain refuses it with an exception rather than guessing.
			if ( ((arg.symbolicP()) == true) )
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			
			// The double negation reads "arg is Globals.FALSE". Comparison is by reference, so
			// only that exact object counts as false.
			if ( (((object) (arg) != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) == false) )
			{
				// This test compares Cat, not TypeCategory, with TcatObject. ReduceIfFalse tests
				// the other side.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable equalCheck = env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.Cat).crossCons(env.lookupVariable(SymbolCatalog.TcatObject).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
				ConditionalClosure self = (ConditionalClosure) this;
				int label = 1;
				object[] state = new object[2];
				state[0] = env;
				state[1] = globals;
				// Label 1 continues into ReduceIfFalse with the same env and globals.
				return equalCheck.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) self, label, state));
			}
			
			// Any non-FALSE constant passes through unchanged as the chain's result.
			return arg;
		}
		
		/// <summary>
		/// Second continuation, called through label 1. If Cat was not the object category, it
		/// tests whether TypeCategory is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceIfFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( ((arg.symbolicP()) == true) )
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			
			if ( (((object) (arg) != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) == false) )
			{
				// Same shape as in ReduceIfTrue, but the left operand is TypeCategory.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable equalCheck = env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.TypeCategory).crossCons(env.lookupVariable(SymbolCatalog.TcatObject).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
				ConditionalClosure self = (ConditionalClosure) this;
				int label = 0;
				object[] state = new object[2];
				state[0] = env;
				state[1] = globals;
				return equalCheck.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) self, label, state));
			}
			
			return arg;
		}
		
		/// <summary>
		/// Last continuation, called through label 0. It only normalises its input: FALSE stays
		/// FALSE, any other constant is returned as is, and a symbolic value throws.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceToFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( ((arg.symbolicP()) == true) )
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			
			// Returning the Globals.FALSE singleton keeps the reference test in SolveRecursive
			// working.
			if ( (((object) (arg) != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) == false) )
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			
			return arg;
		}
		
		/// <summary>
		/// Matcher for closure 1. It accepts exactly two arguments whose first is an empty
		/// SegmentAtom and binds the second as Cat.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEmptySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Length is checked first so that the exp.car and exp.cdr reads below cannot run on a
			// shorter list.
			if ( ((exp.Length() == 2) == false) )
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			// The condition fails for a non-segment first argument and for a non-empty segment
			// alike. Both are mismatches.
			if ( ((((object) (exp.car) as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) != null && ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) ((object) exp.car)).isEmpty()) == false) )
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				// Steps to the second argument, which the length check guarantees is present.
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp.cdr));
				// The Cat binding is made even though ReturnFalse does not read it. The frame
				// mainly signals a successful match.
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Cat, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
				return frame;
			}
		}
		
		/// <summary>
		/// Body for closure 1. It returns Globals.FALSE regardless of the environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Matcher for closure 0. It requires exactly one argument, bound as A for
		/// DispatchOperator.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The same one-element test as BuildFrame: (x) binds A = x, and any other length
			// fails.
			if ( (((object) (exp) == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||
				(object) (exp.cdr) != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false) )
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.A, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
				return frame;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body for closure 0. It computes A's type category once into TypeCat, then tests it in a
		/// fixed order: scalar, array, composed, object, generic, nil. Each test that matches
		/// returns a Segment built from the keyword forms for that category. The first match wins,
		/// so reordering the tests changes results only if a category could satisfy two tests.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchOperator(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (env.defineVariable(SymbolCatalog.TypeCat, env.lookupVariable(SymbolCatalog.GetTypeCategory).apply(env.lookupVariable(SymbolCatalog.A).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)))).forceAllSolutions();
			// IsEqual's result is compared by reference with Globals.FALSE, so any non-FALSE head
			// counts as a match.
			if ( ((object) (env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.TypeCat).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolCatalog.TcatScalar)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).getHead()) != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) )
			{
				// The argument list for the Enum keyword is built on first use and stored in
				// ComAtomTable.CompoundCache12, so later calls reuse the same Compound instead of
				// allocating a new one.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound enumArgs = ComAtomTable.CompoundCache12 ?? (ComAtomTable.CompoundCache12 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (ComAtomTable.EmptyString)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
				// Scalar category: a Segment of 18 keyword applications from String through
				// IsCurrency, then Enum. All except Enum take no arguments, and they are chained
				// with crossCons so that Segment receives them in the listed order.
				return env.lookupVariable(SymbolCatalog.Segment).apply(
					env.lookupVariable(SymbolCatalog.KeywordString).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
					env.lookupVariable(SymbolCatalog.KeywordDouble).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
					env.lookupVariable(SymbolCatalog.KeywordDecimal).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
					env.lookupVariable(SymbolCatalog.KeywordUlong).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
					env.lookupVariable(SymbolCatalog.KeywordLong).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
					env.lookupVariable(SymbolCatalog.KeywordIsLong).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
					env.lookupVariable(SymbolCatalog.KeywordUint32).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
					env.lookupVariable(SymbolCatalog.KeywordUinteger).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
					env.lookupVariable(SymbolCatalog.KeywordInteger).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
					env.lookupVariable(SymbolCatalog.KeywordIsInteger).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
					env.lookupVariable(SymbolCatalog.KeywordSingle).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
					env.lookupVariable(SymbolCatalog.KeywordByte).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
					env.lookupVariable(SymbolCatalog.KeywordNumber).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
					env.lookupVariable(SymbolCatalog.KeywordBoolean).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
					env.lookupVariable(SymbolCatalog.KeywordIsBoolean).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
					env.lookupVariable(SymbolCatalog.KeywordCurrency).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
					env.lookupVariable(SymbolCatalog.KeywordIsCurrency).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
					env.lookupVariable(SymbolCatalog.KeywordEnum).apply(enumArgs, null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))))))))))))))), null, globals);
			}
			
			else if ( ((object) (env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.TypeCat).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolCatalog.TcatArray)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).getHead()) != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) )
			{
				// The cached one-element list holding ComAtomTable.OneValue is the argument to
				// DimList, built once in CompoundCache15.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound dimArgs = ComAtomTable.CompoundCache15 ?? (ComAtomTable.CompoundCache15 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (ComAtomTable.OneValue)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
				// Array category: a single-element Segment containing Array applied to Variant and
				// DimList(OneValue).
				return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.KeywordArray).apply(env.lookupVariable(SymbolCatalog.KeywordVariant).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.KeywordDimList).apply(dimArgs, null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
			
			else if ( ((object) (env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.TypeCat).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolCatalog.TcatComposed)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).getHead()) != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) )
			{
				// Composed category: a Segment containing only the Date keyword.
				return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.KeywordDate).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
			
			else if ( ((object) (env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.TypeCat).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolCatalog.TcatObject)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).getHead()) != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) )
			{
				// Shares CompoundCache14 with instanceMarkerArgs below. Whichever runs first
				// creates it, and both then use the same SingleCMarker list.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound classMarkerArgs = ComAtomTable.CompoundCache14 ?? (ComAtomTable.CompoundCache14 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (ComAtomTable.SingleCMarker)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
				// The class form evaluates the AmpId of the C marker in TyperEnv and pairs it with
				// ArrowStar.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable classSpec = env.lookupVariable(SymbolCatalog.KeywordClass).apply(env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.AmpId).apply(classMarkerArgs, null, globals).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
				// CompoundCache13 holds the T marker list and is distinct from the C marker cache
				// used for class and instance.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound typeMarkerArgs = ComAtomTable.CompoundCache13 ?? (ComAtomTable.CompoundCache13 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (ComAtomTable.SingleTMarker)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
				// The type form evaluates the AmpId of the T marker in TyperEnv and has no
				// ArrowStar part.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeSpec = env.lookupVariable(SymbolCatalog.KeywordType).apply(env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.AmpId).apply(typeMarkerArgs, null, globals).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
				// Same cache slot as classMarkerArgs, so this reads the list already stored there
				// on the line above.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound instanceMarkerArgs = ComAtomTable.CompoundCache14 ?? (ComAtomTable.CompoundCache14 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (ComAtomTable.SingleCMarker)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
				// The instance form wraps a second class form, built the same way as classSpec but
				// as a separate call, together with an outer ArrowStar.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable instanceSpec = env.lookupVariable(SymbolCatalog.KeywordInstance).apply(env.lookupVariable(SymbolCatalog.KeywordClass).apply(env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.AmpId).apply(instanceMarkerArgs, null, globals).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowStar).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
				// Object category: a three-element Segment in the order class, type, instance.
				return env.lookupVariable(SymbolCatalog.Segment).apply(classSpec.crossCons(typeSpec.crossCons(instanceSpec.crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
			}
			
			// Generic is tested negatively here. When TypeCat is generic, control skips to the
			// final return, which lists the variant-style keywords.
			if ( ((object) (env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.TypeCat).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolCatalog.TcatGeneric)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).getHead()) == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) )
			{
				// Inside the non-generic branch, the nil category is likewise tested negatively,
				// with its match handled after the inner block.
				if ( ((object) (env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.TypeCat).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolCatalog.TcatNil)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).getHead()) == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) )
				{
					if ( ((object) (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).getHead()) == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) )
					{
						return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					}
					
					// A TypeCat that matches none of the tested categories yields Segment applied
					// to an empty argument list.
					return env.lookupVariable(SymbolCatalog.Segment).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				}
				
				// Nil category: a Segment of the Null and Void keywords.
				return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.KeywordNull).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.KeywordVoid).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
			}
			
			// Generic category: a Segment of Variant, Object, Empty and Nothing, in that order.
			return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.KeywordVariant).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.KeywordObject).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.KeywordEmpty).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.KeywordNothing).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals);
		}
		
		/// <summary>
		/// Continuation entry point for every GenericInternalFunction this class creates. The label
		/// chooses the method, and the state array supplies the arguments in the order its producer
		/// stored them. arg is the element of the stream being flatmapped: a Frame for labels 3 and
		/// 4, and a boolean constant for labels 0 to 2.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			// A label outside 0 to 4 leaves this null, and null is what gets returned.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				// Label 4 comes from apply's CallXOperator path in closure 2. It takes the frame
				// from arg's head and adjoins it to this closure's own env field, since state
				// carries only globals.
				case 4:
					// The adjoined environment goes through InternalFunction.addjoinresult, a
					// static field reached by type name, so every InternalFunction user shares it.
					// It is read back on the next line before anything else can reassign it in
					// this call.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) arg.getHead()));
					result = SolveRecursive(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				// Label 3 casts state[0..2] as rest of args, env and globals, matching the array
				// built in EvaluateSequence. arg is the frame produced by the head match.
				case 3:
					result = BindSingle((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				// Labels 2, 1 and 0 form the reduction chain started in SolveRecursive, each with
				// state holding env and globals.
				case 2:
					result = ReduceIfTrue(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				case 1:
					result = ReduceIfFalse(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				case 0:
					result = ReduceToFalse(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
			}
			
			return result;
		}
		
		/// <summary>
		/// Matches args with the matcher for closureid, runs the paired body in the closure's
		/// environment extended by the matched frame, and applies one shared fallback when the
		/// matcher fails. Only the head of the bindings stream is used, except on closure 2's
		/// CallXOperator path.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
			// A closureid outside 0 to 3 matches no case, so bindings stays null, the fallback
			// below is skipped, and null is returned.
			switch (closureid)
			{
				// One argument: the result is the constant from Complete.
				case 3:
					bindings = BuildFrame(args, env, globals);
					if ( ((object) (bindings) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
					{
						result = Complete(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) bindings.getHead())), globals);
					}
					break;
				// (segment category): checks the segment's first element against the category.
				case 2:
					bindings = EvaluateSequence(args, env, globals);
					if ( ((object) (bindings) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
					{
						// For an ordinary call, only the first matched frame is solved, directly.
						// When exp is the CallXOperator symbol, the bindings stream is flatmapped
						// so that every frame goes through SolveRecursive via label 4.
						if ( ((object) (exp) != (object) SymbolCatalog.CallXOperator) )
						{
							result = SolveRecursive(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) bindings.getHead())), globals);
						}
						else
						{
							// Label 4 needs only globals in state. The environment comes from this
							// closure's env field inside call.
							ConditionalClosure self = (ConditionalClosure) this;
							int label = 4;
							object[] state = new object[1];
							state[0] = globals;
							result = bindings.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) self, label, state));
						}
					}
					break;
				// (empty segment, value): always FALSE.
				case 1:
					bindings = BindEmptySegment(args, env, globals);
					if ( ((object) (bindings) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
					{
						result = ReturnFalse(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) bindings.getHead())), globals);
					}
					break;
				// One argument: the keyword Segment for its type category.
				case 0:
					bindings = BindFirstArgument(args, env, globals);
					if ( ((object) (bindings) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
					{
						result = DispatchOperator(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) bindings.getHead())), globals);
					}
					break;
			}
			
			// Fallback on a failed match. The identity test does not fire for the null left by an
			// unknown closureid.
			if ( ((object) (bindings) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )
			{
				// Under CallXOperator a failed match is not an error: the empty stream means no
				// solutions.
				if ( ((object) (exp) == (object) SymbolCatalog.CallXOperator) )
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if ( ((object) (exp) is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) )
				{
					// A symbol passed as exp is returned as the result instead of raising, so an
					// unmatched call to a named procedure evaluates to that symbol.
					result = exp;
				}
				else
				{
					// Anything else is reported as outside the language, carrying the offending
					// expression.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// Produces a closure with the same closureid bound to a different environment. Behaviour
		/// is preserved because apply depends only on closureid and env.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			// null is passed for globals because the constructor does not use it.
			return new ConditionalClosure(closureid, env, null);
		}
	}
	
}
