/*
 * Builds the result for one VB property-like member from variables held in a Kablok environment,
 * and exposes that work and three small helpers as closures chosen by closureid. apply checks the
 * argument list, adjoins a frame to the captured environment and dispatches: id 3 runs RunProgram,
 * id 2 returns a shared atom, and ids 1 and 0 store one argument into NameSymbol or IsIndexer.
 * RunProgram, CheckAndSetFlag and ProcessSelectors rewrite shared variables such as TypeName,
 * Modifiers, CustomMapInfo and CachedEwiResult before BuildListResult reads them.
 */
namespace Zenletia.VBUpgrade.Closures25 {
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.VBUpgrade;
    using System;
    using System.IO;
    
    [Serializable()]
    public class ClosureForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Runs its steps in order, forcing each before the next. CompleteName comes first because
        /// CheckAndSetFlag looks up the mapping by it, and CurrentSubName holds NameSymbol until
        /// the last step resets it. When HasMatch finds a VbUserType head in TypeName,
        /// ChangeToInterface is executed on TypeName with the argument list (TRUE).
        /// </summary>
        public Flowable RunProgram(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// CompleteName is StringAppend of CurrentModuleName, the dot separator and NameSymbol,
			// in that order.
			env.defineVariable(SymbolRegistry.CompleteName, ((env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.CurrentModuleName).crossCons(((Sexp)InteropAtoms.DotSeparator).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(Compound.nil))), null, globals))))
				.forceAllSolutions();
			env.setVariable(SymbolRegistry.CurrentSubName, env.lookupVariable(SymbolRegistry.NameSymbol))
				.forceAllSolutions();
			((HasMatch(env, globals).getHead() != Globals.FALSE ?(MUtils.the_sexecuting(SymbolRegistry.ChangeToInterface, env.lookupVariable(SymbolRegistry.TypeName)).apply((InteropAtoms.CachedCompound5 != null ?InteropAtoms.CachedCompound5 : (InteropAtoms.CachedCompound5 = new Compound((Sexp)Globals.TRUE, Compound.nil))), null, globals)) : Globals.TRUE))
                .forceAllSolutions();
            // Modifiers becomes ArrowRes of its current value; ProcessSelectors may later
            // overwrite it with a mapped visibility.
            env.defineVariable(SymbolRegistry.Modifiers, ((env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(Compound.nil), null, globals))))
				.forceAllSolutions();
			// CustomMapInfo starts as nil; the next step calls CheckAndSetFlag only when IsNull
			// reports CachedEwiResult as null, so an existing cached result skips the mapping
			// lookup.
			env.defineVariable(SymbolRegistry.CustomMapInfo, Compound.nil)
				.forceAllSolutions();
			(((((env.lookupVariable(SymbolRegistry.IsNull).apply(env.lookupVariable(SymbolRegistry.CachedEwiResult).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ?Globals.FALSE : Globals.TRUE)) == Globals.FALSE ?Globals.TRUE : (CheckAndSetFlag(env, globals)))))
                .forceAllSolutions();
            // IsNull is tested again because CheckAndSetFlag may have just stored a segment in
            // CachedEwiResult: if it is still null the result comes from BuildListResult,
            // otherwise it is SegmentFirst of the cached value.
            env.defineVariable(SymbolRegistry.Result, ((env.lookupVariable(SymbolRegistry.IsNull).apply(env.lookupVariable(SymbolRegistry.CachedEwiResult).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ?Globals.FALSE : Globals.TRUE) == Globals.FALSE ?(BuildListResult(env, globals)) : env.lookupVariable(SymbolRegistry.SegmentFirst).apply(env.lookupVariable(SymbolRegistry.CachedEwiResult).crossCons(Compound.nil), null, globals)))
				.forceAllSolutions();
			env.setVariable(SymbolRegistry.CurrentSubName, env.lookupVariable(SymbolRegistry.DefaultSubName))
				.forceAllSolutions();
			return env.lookupVariable(SymbolRegistry.Result);	
        }

        /// <summary>
        /// Relies on RunProgram and ProcessSelectors having already settled Modifiers,
        /// RenamesToName and TypeName.
        /// </summary>
        public Flowable BuildListResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// VbInterfaceProp gets AccessMod, Modifiers, RenamesToName, then ArrowRes of Params
			// and of TypeName.
			env.defineVariable(SymbolRegistry.InterfaceProp, ((env.lookupVariable(SymbolRegistry.VbInterfaceProp).apply(env.lookupVariable(SymbolRegistry.AccessMod).crossCons(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(env.lookupVariable(SymbolRegistry.RenamesToName).crossCons(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.Params).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.TypeName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))))), null, globals))))
				.forceAllSolutions();
			// IsIndexer, which closure id 0 writes, is passed to SetIsIndexer executed on the new
			// InterfaceProp.
			MUtils.the_sexecuting(SymbolRegistry.SetIsIndexer, env.lookupVariable(SymbolRegistry.InterfaceProp)).apply(env.lookupVariable(SymbolRegistry.IsIndexer).crossCons(Compound.nil), null, globals)
				.forceAllSolutions();
			return env.lookupVariable(SymbolRegistry.InterfaceProp);
        }

        /// <summary>
        /// Looks up a custom mapping for CompleteName, keeps it in CustomMapInfo and acts on its
        /// shape.
        /// </summary>
        public Flowable CheckAndSetFlag(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			env.setVariable(SymbolRegistry.CustomMapInfo, env.lookupVariable(SymbolRegistry.ApplyCustomMappingToProperty).apply(env.lookupVariable(SymbolRegistry.CompleteName).crossCons(Compound.nil), null, globals))
				.forceAllSolutions();
			// A null mapping returns TRUE and changes nothing more; a mapping IsSegment accepts
			// becomes CachedEwiResult, so RunProgram returns its SegmentFirst; any other mapping
			// goes to ProcessSelectors.
			return (((env.lookupVariable(SymbolRegistry.IsNull).apply(env.lookupVariable(SymbolRegistry.CustomMapInfo).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ?Globals.FALSE : Globals.TRUE)) == Globals.FALSE ?Globals.TRUE : (env.lookupVariable(SymbolRegistry.IsSegment).apply(env.lookupVariable(SymbolRegistry.CustomMapInfo).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ?(ProcessSelectors(env, globals)) : env.setVariable(SymbolRegistry.CachedEwiResult, env.lookupVariable(SymbolRegistry.CustomMapInfo)))) ;
        }

        /// <summary>
        /// Each selector is read from CustomMapInfo. Type and visibility are overwritten only when
        /// present, but the name is always overwritten.
        /// </summary>
        public Flowable ProcessSelectors(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			(((env.lookupVariable(SymbolRegistry.IsEmptySegment).apply(MUtils.the_sexecuting(SymbolRegistry.NewTargetType, env.lookupVariable(SymbolRegistry.CustomMapInfo)).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ?Globals.FALSE : Globals.TRUE)) == Globals.FALSE ?Globals.TRUE : env.setVariable(SymbolRegistry.TypeName, MUtils.the_sexecuting(SymbolRegistry.NewTargetType, env.lookupVariable(SymbolRegistry.CustomMapInfo))))
				.forceAllSolutions();
			(((env.lookupVariable(SymbolRegistry.IsNull).apply(MUtils.the_sexecuting(SymbolRegistry.NewVisibility, env.lookupVariable(SymbolRegistry.CustomMapInfo)).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ?Globals.FALSE : Globals.TRUE)) == Globals.FALSE ? Globals.TRUE : env.lookupVariable(SymbolRegistry.IsEmptySegment).apply(MUtils.the_sexecuting(SymbolRegistry.NewVisibility, env.lookupVariable(SymbolRegistry.CustomMapInfo)).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ?Globals.TRUE : env.setVariable(SymbolRegistry.Modifiers, MUtils.the_sexecuting(SymbolRegistry.NewVisibility, env.lookupVariable(SymbolRegistry.CustomMapInfo))))
                .forceAllSolutions();
            // The type step above skips only an empty segment, while the visibility step skips
            // null or empty; the mapped name lands in both NameSymbol and RenamesToName, which
            // BuildListResult passes on.
            env.setVariable(SymbolRegistry.NameSymbol, MUtils.the_sexecuting(SymbolRegistry.NewMethodName, env.lookupVariable(SymbolRegistry.CustomMapInfo)))
				.forceAllSolutions();
			return env.setVariable(SymbolRegistry.RenamesToName, MUtils.the_sexecuting(SymbolRegistry.NewMethodName, env.lookupVariable(SymbolRegistry.CustomMapInfo)));				
        }

        /// <summary>
        /// Returns TRUE when the head of TypeName is a VbUserType, treating an empty-stream answer
        /// from MatchType as no match.
        /// </summary>
        public Flowable HasMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Sexp expr = env.lookupVariable(SymbolRegistry.TypeName).getHead();
			
			if (MatchType(expr, PairFrame.nil, env, globals)
				!= KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				return Globals.FALSE;
			}
        }

        /// <summary>
        /// Returns the given frame when AMHelper.isType accepts expr as VbUserType and the empty
        /// stream otherwise, so callers test success against KStream.theEmptyStream.
        /// </summary>
        public Flowable MatchType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (AMHelper.isType(SymbolRegistry.VbUserType, expr, env, globals))
			{
				return cframe;
			}
			return KStream.theEmptyStream;				
        }

        /// <summary>
        /// Body for closure id 2: ignores the environment and returns the shared
        /// InteropAtoms.EmptyString atom.
        /// </summary>
        public Flowable ReturnSharedValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return InteropAtoms.EmptyString;
        }

        /// <summary>
        /// Accepts exactly one argument: for (x) it returns a frame binding V to x, while nil or a
        /// list of two or more items yields the empty stream, which apply treats as a mismatch.
        /// </summary>
        public Flowable BindFirstArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Frame args = PairFrame.nil;
			
			if (((exp == Compound.nil) || ((exp.cdr != Compound.nil))) == false)
			{
				args = args.addBinding(new Binding(SymbolRegistry.V, (Flowable)exp.car));
				return args;
			}
			
			return KStream.theEmptyStream;
        }

        public Flowable SetFirstArgValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.setVariable(SymbolRegistry.NameSymbol, env.lookupVariable(SymbolRegistry.V));
        }

        /// <summary>
        /// Same one-argument check as BindFirstArg, but binds Value; (x) binds Value to x.
        /// </summary>
        public Flowable BindSecondArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Frame args = PairFrame.nil;
			
			if (((exp == Compound.nil) || ((exp.cdr != Compound.nil))) == false)
			{
				args = args.addBinding(new Binding(SymbolRegistry.Value, (Flowable)exp.car));
				return args;
			}
			
			return KStream.theEmptyStream;
        }

        /// <summary>
        /// Body for closure id 0: copies the bound Value into IsIndexer.
        /// </summary>
        public Flowable SetSecondArgValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.setVariable(SymbolRegistry.IsIndexer, env.lookupVariable(SymbolRegistry.Value));
        }

		public int closureid=0;
		/// <summary>
		/// globals is not kept; env goes to the base closure and cid to closureid.
		/// </summary>
		public ClosureForm (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base (env) {
			closureid=cid;
        }
		
        public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {			
            Flowable result = null;
			Flowable cFrame = null;
			
			switch(closureid) {
				
                // Ids 3 and 2 take no arguments: an empty list adjoins an empty frame, anything
                // else marks a mismatch with the empty stream.
                case (3):
					if (args == Compound.nil)
					{
						cFrame = PairFrame.nil;
						result = RunProgram(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cFrame.getHead()), globals);
					}
					else
					{
						cFrame = KStream.theEmptyStream;
					}
					break;
				case (2):
					if (args == Compound.nil)
					{
						cFrame = PairFrame.nil;
						result = ReturnSharedValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cFrame.getHead()), globals);
					}
					else
					{
						cFrame = KStream.theEmptyStream;
					}
					break;
				// For ids 1 and 0 the Bind methods decide the match; an empty stream skips the
				// body and reaches the fallback below.
				case (1):
					cFrame = BindFirstArg(args, env, globals);
					if (!(cFrame == KStream.theEmptyStream))
					{
						result = SetFirstArgValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cFrame.getHead()), globals);
					}
					break;
				case (0):
					cFrame = BindSecondArg(args, env, globals);
					if (!(cFrame == KStream.theEmptyStream))
					{
						result = SetSecondArgValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cFrame.getHead()), globals);
					}
					break;
			}
			
			// On mismatch exp decides: CallXOperator yields the empty stream, another symbol is
			// returned unchanged, anything else throws. For example, id 1 given two arguments with
			// a symbol exp returns that symbol.
			if (cFrame == KStream.theEmptyStream)
			{
				if (exp == SymbolRegistry.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    result = exp;
                }
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// Copies keep closureid but capture the given environment; null globals is harmless as the
		/// constructor ignores it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new ClosureForm(closureid, env, null);
		}
}
}
