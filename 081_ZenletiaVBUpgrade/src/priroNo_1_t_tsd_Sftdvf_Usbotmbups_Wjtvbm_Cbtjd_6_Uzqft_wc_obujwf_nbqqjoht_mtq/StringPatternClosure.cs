/*
 * Implements one runtime closure holding four rewrite rules, chosen by closureid. Each rule
 * matches an argument list and then builds a result by looking up functions and bound pieces in
 * the environment. apply runs the chosen matcher, which returns either a frame of bindings or the
 * empty stream. A matching frame is adjoined onto the closure's environment and handed to that
 * rule's builder. Two rules work on the characters of a single string argument: one strips a fixed
 * prefix, the other splits at a dot and lazily yields further splits through promises that
 * re-enter via call. When nothing matches, apply returns the empty stream, returns the expression
 * itself if it is a symbol, or throws.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Art = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using DLL = Zenletia.Kablok.Runtime.parser.sexpressions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq {
	[Serializable()]
	public class StringPatternClosure : Art::ClosureAtom {
		
		/// <summary>
		/// Selects the rule apply runs: 3 strips a prefix, 2 splits at a dot, 1 takes a single
		/// argument, 0 builds a three-part unit.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is not stored; rules receive globals through apply's parameter or
		/// through the state arrays passed to call.
		/// </summary>
		public StringPatternClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env) {
			closureid = cid;
		}
		
		/// <summary>
		/// A copy keeps the rule number but captures the given environment, so the same rule can
		/// run against another scope.
		/// </summary>
		public override Art::ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new StringPatternClosure(closureid, env, null);
		}
		
		/// <summary>
		/// Labels 1 and 2 receive one binding frame as the head of arg, with globals in state[0],
		/// as set up by the flatmap calls in apply. Label 0 receives the five values the promise in
		/// MatchSegmentSequence packed.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpresult = null ;
			switch (label)
			{
				case 2:
					// The adjoined environment is also left in InternalFunction.addjoinresult
					// before it is handed to the builder; label 1 does the same.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					tmpresult = CrossProductResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult ,(Zenletia.Kablok.Runtime.evaluator.Globals) state[0] );
					break;
				case 1:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					tmpresult = BuildSegmentResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult ,(Zenletia.Kablok.Runtime.evaluator.Globals) state[0] );
					break;
				case 0:
					// state[0] is exp positioned at the matched dot, so taking cdr resumes the dot
					// search one character past the previous split.
					tmpresult = MatchSegmentSequence(((Compound) state[0]).cdr,((Compound) state[1]),((Frame) state[2]),((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3]),((Zenletia.Kablok.Runtime.evaluator.Globals) state[4]));
					break;
			}
			return tmpresult;
		}
		
		/// <summary>
		/// For rules 3 and 2, when exp is CallXOperatorAtom every frame in the binding stream
		/// becomes a result via flatmap; otherwise only the first frame is used.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable bindings = null; 
			switch (closureid) {
				case 3:
					bindings = MatchRoot(args, env, globals);
					// Matchers signal failure by returning the shared KStream.theEmptyStream,
					// which is compared here by reference.
					if  (bindings !=  (Flowable) KStream.theEmptyStream)
					{
						if  (exp !=  (Flowable) Symbols.CallXOperatorAtom)
							result = CrossProductResult(env.adjoin((Frame)bindings.getHead()), globals);
						else 
							result = bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, globals));
						
					}  
					break;
				case 2:
					bindings = MatchOptionalRoot(args, env, globals);
					if  (bindings !=  (Flowable) KStream.theEmptyStream)
					{
						if  (exp !=  (Flowable) Symbols.CallXOperatorAtom)
							result = BuildSegmentResult(env.adjoin((Frame)bindings.getHead()), globals);
						else 
							result = bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, globals));
						
					}  
					break;
				case 1:
					bindings = MatchSingleElement(args, env, globals);
					if  (bindings !=  (Flowable) KStream.theEmptyStream)
					{
						result = ReturnBoundElement(env.adjoin((Frame)bindings.getHead()), globals);
					}  
					break;
				case 0:
					bindings = MatchTripleBindings(args, env, globals);
					if  (bindings !=  (Flowable) KStream.theEmptyStream)
					{
						result = BuildTripleResult(env.adjoin((Frame)bindings.getHead()), globals);
					}  
					break;
			}
			// No match: under CallXOperatorAtom the call yields no results, a symbol expression is
			// returned unchanged, and anything else is rejected with OutOfTheLanguageException.
			if  (bindings ==  (Flowable) KStream.theEmptyStream)
			{
				if  (exp ==  (Flowable) Symbols.CallXOperatorAtom)
					result = KStream.theEmptyStream;
				else if ((exp is  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) ) )
					result = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				
			}  
			return result;
		}
		
		/// <summary>
		/// Requires exactly one argument; nil or a list of two or more yields the empty stream.
		/// Matching starts from an empty frame.
		/// </summary>
		public Flowable MatchRoot(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Frame cframe = PairFrame.nil; 
			if (exp !=  Compound.nil  && exp.cdr ==  Compound.nil ) { 
				return MatchStringAtom(exp.car, cframe, env, globals); 
			}else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// A non-string argument fails; a string is matched as its list of character atoms.
		/// </summary>
		public Flowable MatchStringAtom(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp is  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) ) ) { 
				return MatchCharPattern(((Art::StringAtom) exp).toCharList(), cframe, env, globals); 
			}else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Checks the character list against a fixed ten-character prefix, one atom at a time. The
		/// first mismatch, or a list that ends early, returns the empty stream. Each successful
		/// step drops the matched character with cdr.
		/// </summary>
		public Flowable MatchCharPattern(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			bool __simple_expr;
			__simple_expr = exp ==  Compound.nil  || ! exp.car.equalp(NativeDeclarationAtoms.UnderscoreCharAtom )	;
			if  (!__simple_expr)
				exp = exp.cdr;
			else 
				return KStream.theEmptyStream;
			
			__simple_expr = exp ==  Compound.nil  || ! exp.car.equalp(NativeDeclarationAtoms.LetterDAtom )	;
			if  (!__simple_expr)
				exp = exp.cdr;
			else 
				return KStream.theEmptyStream;
			
			__simple_expr = exp ==  Compound.nil  || ! exp.car.equalp(NativeDeclarationAtoms.LetterUpperEAtom )	;
			if  (!__simple_expr)
				exp = exp.cdr;
			else 
				return KStream.theEmptyStream;
			
			__simple_expr = exp ==  Compound.nil  || ! exp.car.equalp(NativeDeclarationAtoms.LetterCAtom )	;
			if  (!__simple_expr)
				exp = exp.cdr;
			else 
				return KStream.theEmptyStream;
			
			__simple_expr = exp ==  Compound.nil  || ! exp.car.equalp(NativeDeclarationAtoms.LetterLAtom )	;
			if  (!__simple_expr)
				exp = exp.cdr;
			else 
				return KStream.theEmptyStream;
			
			__simple_expr = exp ==  Compound.nil  || ! exp.car.equalp(NativeDeclarationAtoms.LetterUpperAAtom )	;
			if  (!__simple_expr)
				exp = exp.cdr;
			else 
				return KStream.theEmptyStream;
			
			__simple_expr = exp ==  Compound.nil  || ! exp.car.equalp(NativeDeclarationAtoms.LetterRAtom )	;
			if  (!__simple_expr)
				exp = exp.cdr;
			else 
				return KStream.theEmptyStream;
			
			__simple_expr = exp ==  Compound.nil  || ! exp.car.equalp(NativeDeclarationAtoms.LetterUpperEAtom )	;
			if  (!__simple_expr)
				exp = exp.cdr;
			else 
				return KStream.theEmptyStream;
			
			__simple_expr = exp ==  Compound.nil  || ! exp.car.equalp(NativeDeclarationAtoms.UnderscoreCharAtom )	;
			if  (!__simple_expr)
				exp = exp.cdr;
			else 
				return KStream.theEmptyStream;
			
			__simple_expr = exp ==  Compound.nil  || ! exp.car.equalp(NativeDeclarationAtoms.DotCharAtom )	;
			if  (!__simple_expr)
				exp = exp.cdr;
			else 
				return KStream.theEmptyStream;
			
			// What remains after the prefix becomes the Rest binding; a string consisting of the
			// prefix alone gives an empty Rest.
			return BindWholeSegment(exp, exp, cframe, env, globals); 
		}
		
		public Flowable BindWholeSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.RestAtom , new Art::SegmentAtom(exp, Compound.nil))) ; 
		}
		
		/// <summary>
		/// Spreads the Rest characters as arguments to the function bound to StringAtom. That one
		/// value is then passed to the FixIdentifierName function, whose result is returned.
		/// </summary>
		public Flowable CrossProductResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(Symbols.FixIdentifierNameAtom ).apply(env.lookupVariable(Symbols.StringAtom ).apply(env.lookupVariable(Symbols.RestAtom ).crossAppend(Compound.nil ), null, globals).crossCons(Compound.nil ), null, globals); 
		}
		
		/// <summary>
		/// Applies the same one-argument check as MatchRoot, then runs the dot split over the
		/// string's characters.
		/// </summary>
		public Flowable MatchOptionalRoot(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Frame cframe = PairFrame.nil; 
			if (exp !=  Compound.nil  && exp.cdr ==  Compound.nil ) { 
				return MatchOptionalStringAtom(exp.car, cframe, env, globals); 
			}else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchOptionalStringAtom(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp is  (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) ) ) { 
				return MatchOptionalCharPattern(((Art::StringAtom) exp).toCharList(), cframe, env, globals); 
			}else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// iseg and exp both start at the first character, so S1 starts out empty.
		/// </summary>
		public Flowable MatchOptionalCharPattern(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return MatchSegmentSequence(exp, exp, cframe, env, globals); 
		}
		
		/// <summary>
		/// Walks exp forward looking for a dot. S1 is a segment from iseg up to the current
		/// position. It grows in place through setEnd, so the frame already holding it sees the
		/// longer value. Example: for a.b.c the first result is S1=a, S2=b.c. Forcing the promise
		/// gives S1=a.b, S2=c. The next resume finds no dot and ends with the empty stream.
		/// </summary>
		public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Frame st0 = cframe;
			Flowable tmp;
			Art::SegmentAtom sSeq = new Art::SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1Atom , sSeq));
			while (exp !=  Compound.nil )
			{
				if ((tmp = MatchSegmentTail(exp, cframe, env, globals)) !=  (Flowable) KStream.theEmptyStream)
					return tmp.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, exp, iseg, st0, env, globals));
				exp = exp.cdr;
				sSeq.setEnd(exp);
			}
			// Reached only when no dot remains. MatchSegmentTail on nil returns the empty stream,
			// so a string without a dot fails rule 2.
			return MatchSegmentTail(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds only when exp starts with a dot. Everything after that dot becomes S2, which
		/// may be empty or contain further dots.
		/// </summary>
		public Flowable MatchSegmentTail(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			bool __simple_expr;
			__simple_expr = exp ==  Compound.nil ;
			if  (!__simple_expr)
			{
				__simple_expr = ! exp.car.equalp(NativeDeclarationAtoms.DotCharAtom )	;
				if  (__simple_expr)
					return KStream.theEmptyStream;
				exp = exp.cdr;
			}  
			else 
				return KStream.theEmptyStream;
			
			return BindTailSegment(exp, exp, cframe, env, globals); 
		}
		
		public Flowable BindTailSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2Atom , new Art::SegmentAtom(exp, Compound.nil))) ; 
		}
		
		/// <summary>
		/// Builds the character list S1, then an underscore, then S2, so the chosen dot is replaced
		/// by an underscore. It turns that list into a string and passes it through
		/// FixIdentifierName. For a.b.c with the first split, the string is a_b.c before
		/// FixIdentifierName runs.
		/// </summary>
		public Flowable BuildSegmentResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(Symbols.FixIdentifierNameAtom ).apply(env.lookupVariable(Symbols.StringAtom ).apply(env.lookupVariable(Symbols.S1Atom ).crossAppend(((Sexp) NativeDeclarationAtoms.UnderscoreCharAtom ).crossCons(env.lookupVariable(Symbols.S2Atom ).crossAppend(Compound.nil ))), null, globals).crossCons(Compound.nil ), null, globals); 
		}
		
		/// <summary>
		/// Exactly one argument is required; it is bound to Name, and the returned frame is the
		/// whole match.
		/// </summary>
		public Flowable MatchSingleElement(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Frame cframe = PairFrame.nil; 
			if (exp !=  Compound.nil  && exp.cdr ==  Compound.nil ) { 
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.NameAtom , exp.car));
				return cframe;
			}else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Returns the bound argument itself, so rule 1 is the identity on a single argument.
		/// </summary>
		public Flowable ReturnBoundElement(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(Symbols.NameAtom );
		}
		
		/// <summary>
		/// Exactly three arguments are bound in order to Imports, Decls and SafeDeclsQuery; any
		/// other count yields the empty stream.
		/// </summary>
		public Flowable MatchTripleBindings(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Frame cframe = PairFrame.nil; 
			if (exp.Length() == 3) { 
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ImportsAtom , exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.DeclsAtom , exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SafeDeclsQueryAtom , exp.car));
				exp = exp.cdr;
				return cframe;
			}else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Calls the PercentUnit function with a PercentImports form built from the imports,
		/// followed by the package part spliced in by crossAppend. The class name is the unsafe one
		/// when the head of SafeDeclsQuery is FALSE, and the safe one otherwise. When the head of
		/// GenerateCsharp is FALSE, the package part is a Segment of a PercentPackage of that class
		/// name followed by the declarations. Otherwise it is a PercentPackage named by
		/// string-appending the native declarations namespace and the class name, followed by the
		/// declarations.
		/// </summary>
		public Flowable BuildTripleResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(Symbols.PercentUnitAtom ).apply(env.lookupVariable(Symbols.PercentImportsAtom ).apply(env.lookupVariable(Symbols.ImportsAtom ).crossAppend(Compound.nil ), null, globals).crossCons(((env.lookupVariable(Symbols.GenerateCsharpAtom ).getHead() ==  Globals.FALSE ) ? env.lookupVariable(Symbols.SegmentAtom ).apply(env.lookupVariable(Symbols.PercentPackageAtom ).apply(((env.lookupVariable(Symbols.SafeDeclsQueryAtom ).getHead() ==  Globals.FALSE ) ? env.lookupVariable(Symbols.GetUnsafeNativeClassNameAtom ).apply(Compound.nil, null, globals) : env.lookupVariable(Symbols.GetSafeNativeClassNameAtom ).apply(Compound.nil, null, globals)).crossCons(Compound.nil ), null, globals).crossCons(env.lookupVariable(Symbols.DeclsAtom ).crossAppend(Compound.nil )), null, globals) : env.lookupVariable(Symbols.PercentPackageAtom ).apply(env.lookupVariable(Symbols.StringAppendAtom ).apply(env.lookupVariable(Symbols.GetNativeDeclsNamespaceAtom ).apply(Compound.nil, null, globals).crossCons(((env.lookupVariable(Symbols.SafeDeclsQueryAtom ).getHead() ==  Globals.FALSE ) ? env.lookupVariable(Symbols.GetUnsafeNativeClassNameAtom ).apply(Compound.nil, null, globals) : env.lookupVariable(Symbols.GetSafeNativeClassNameAtom ).apply(Compound.nil, null, globals)).crossCons(Compound.nil )), null, globals).crossCons(env.lookupVariable(Symbols.DeclsAtom ).crossAppend(Compound.nil )), null, globals)).crossAppend(Compound.nil )), null, globals); 
		}
	}
}
