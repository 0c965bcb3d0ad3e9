/*
 * Turns one tool item into generated designer code. It binds the single argument as Item,
 * registers a newly named text-edit object through the InitializeComponent helpers, and returns
 * one seq expression holding three property assignments. Work happens in innerenv, a new frame
 * over the closure's captured env. CurrentActiveBarToolNames is also rewritten on every call, as a
 * side effect. The registration calls run during apply, so they have already happened by the time
 * the caller receives the returned expression.
 */
using System;

namespace Zenletia.VBUpgrade.Maps
{
    [System.Serializable()]
    public class ActiveBar2Library_fakeType_EditTool___DesignInstance__ : Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
		/// <summary>
		/// The environment passed here is the one apply later extends with adjoin; apply never uses
		/// a caller-supplied environment.
		/// </summary>
		public ActiveBar2Library_fakeType_EditTool___DesignInstance__(Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
        public override Kablok.Runtime.evaluator.streams.Flowable apply(Kablok.Runtime.parser.sexpressions.compounds.Compound args, Kablok.Runtime.evaluator.streams.Flowable exp, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.evaluator.environments.Environment innerenv;
            Kablok.Runtime.evaluator.streams.Flowable args1;
            Kablok.Runtime.evaluator.streams.Flowable seq;
            Kablok.Runtime.evaluator.streams.Flowable assign;
            Kablok.Runtime.evaluator.streams.Flowable dot;
            Kablok.Runtime.evaluator.streams.Flowable target;
            Kablok.Runtime.evaluator.streams.Flowable id;
            Kablok.Runtime.parser.sexpressions.compounds.Compound propertyArgs;
            Kablok.Runtime.evaluator.streams.Flowable nameAssignment;
            Kablok.Runtime.evaluator.streams.Flowable flagAssignment;

            innerenv = null;
            // innerenv is still null at this point, but BindSingleArgument never reads its env
            // parameter, so the binding depends only on args.
            args1 = BindSingleArgument(args, innerenv, globals);
            // The empty stream means args did not have exactly one element. For example, both ()
            // and (a b) throw here, while (a) continues.
            if (args1 == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                throw new Exception("Map out the language");
            }
            // The head of the returned frame is cast to Frame and adjoined to the closure's env.
            // Item is therefore visible to every lookup below, and names not found in that frame
            // fall through to env.
            innerenv = env.adjoin((Kablok.Runtime.evaluator.environments.Frame)args1.getHead());
            // defineVariable puts ControlName in the new frame, so it is local to this call. It
            // must exist before the tool-name update and the name generation below read it.
            innerenv.defineVariable(SExpressionSymbols.SymbolNames.ControlName, innerenv.lookupVariable(SExpressionSymbols.SymbolNames.GetRescueInstanceName).apply(innerenv.lookupVariable(SExpressionSymbols.SymbolNames.Item).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
            // setVariable, not defineVariable, so this updates the existing
            // CurrentActiveBarToolNames binding reached through env, which persists across calls.
            // The old list with ControlName appended becomes Segment's argument list: old (a b)
            // with control c calls Segment with a, b, c.
            innerenv.setVariable(SExpressionSymbols.SymbolNames.CurrentActiveBarToolNames, innerenv.lookupVariable(SExpressionSymbols.SymbolNames.Segment).apply(innerenv.lookupVariable(SExpressionSymbols.SymbolNames.CurrentActiveBarToolNames).crossAppend(innerenv.lookupVariable(SExpressionSymbols.SymbolNames.ControlName).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
            // The suffix literal is appended to ControlName and the result goes through
            // GenerateNewName. The generated name is defined locally and reused by all three
            // assignments.
            innerenv.defineVariable(SExpressionSymbols.SymbolNames.NewRepositoryItemTextEditName, innerenv.lookupVariable(SExpressionSymbols.SymbolNames.GenerateNewName).apply(innerenv.lookupVariable(SExpressionSymbols.SymbolNames.StringAppend).apply(innerenv.lookupVariable(SExpressionSymbols.SymbolNames.ControlName).crossCons(SExpressionSymbols.SymbolLiterals.NameSuffixLiteral.crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
            // Registers an object under the generated name with the text-edit type literal,
            // immediately during apply.
            innerenv.lookupVariable(SExpressionSymbols.SymbolNames.AddInitializeComponentObject).apply(innerenv.lookupVariable(SExpressionSymbols.SymbolNames.NewRepositoryItemTextEditName).crossCons(SExpressionSymbols.SymbolLiterals.TextEditTypeLiteral.crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            // Adds begin-init statements for that same object, passing TRUE as the second
            // argument.
            innerenv.lookupVariable(SExpressionSymbols.SymbolNames.AddInitializeComponentBeginInitStatements).apply(innerenv.lookupVariable(SExpressionSymbols.SymbolNames.NewRepositoryItemTextEditName).crossCons(Kablok.Runtime.evaluator.Globals.TRUE.crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);

            seq = innerenv.lookupVariable(SExpressionSymbols.SymbolNames.SeqKeyword);

            // this.<editor>.<name property> = <editor name>
            assign = innerenv.lookupVariable(SExpressionSymbols.SymbolNames.AssignOperator);
            // Each block looks up assign and dot again. The values left by the last block are the
            // ones the return statement uses.
            dot = innerenv.lookupVariable(SExpressionSymbols.SymbolNames.DotKeyword);
            // target evaluates Dot(This(), Id(name)), the expression for this.<editor> named in
            // the comment above.
            target = innerenv.lookupVariable(SExpressionSymbols.SymbolNames.DotKeyword).apply(innerenv.lookupVariable(SExpressionSymbols.SymbolNames.ThisKeyword).apply(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(innerenv.lookupVariable(SExpressionSymbols.SymbolNames.IdKeyword).apply(innerenv.lookupVariable(SExpressionSymbols.SymbolNames.NewRepositoryItemTextEditName).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            id = innerenv.lookupVariable(SExpressionSymbols.SymbolNames.IdKeyword);
            // The one-element argument list for Id is built on first use and stored in the
            // SymbolLiterals field. Later calls reuse that same compound.
            propertyArgs = SExpressionSymbols.SymbolLiterals.NamePropertyArgs ?? (SExpressionSymbols.SymbolLiterals.NamePropertyArgs = new Kablok.Runtime.parser.sexpressions.compounds.Compound(SExpressionSymbols.SymbolLiterals.NamePropertySymbol, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            // The right-hand side is the generated name value itself, not wrapped in Id as in the
            // third assignment.
            nameAssignment = assign.apply(dot.apply(target.crossCons(id.apply(propertyArgs, null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(innerenv.lookupVariable(SExpressionSymbols.SymbolNames.NewRepositoryItemTextEditName).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);

            // this.<editor>.<flag property> = false
            assign = innerenv.lookupVariable(SExpressionSymbols.SymbolNames.AssignOperator);
            dot = innerenv.lookupVariable(SExpressionSymbols.SymbolNames.DotKeyword);
            target = innerenv.lookupVariable(SExpressionSymbols.SymbolNames.DotKeyword).apply(innerenv.lookupVariable(SExpressionSymbols.SymbolNames.ThisKeyword).apply(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(innerenv.lookupVariable(SExpressionSymbols.SymbolNames.IdKeyword).apply(innerenv.lookupVariable(SExpressionSymbols.SymbolNames.NewRepositoryItemTextEditName).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            id = innerenv.lookupVariable(SExpressionSymbols.SymbolNames.IdKeyword);
            propertyArgs = SExpressionSymbols.SymbolLiterals.FlagPropertyArgs ?? (SExpressionSymbols.SymbolLiterals.FlagPropertyArgs = new Kablok.Runtime.parser.sexpressions.compounds.Compound(SExpressionSymbols.SymbolLiterals.FlagPropertySymbol, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            // Globals.FALSE is passed as the assigned value.
            flagAssignment = assign.apply(dot.apply(target.crossCons(id.apply(propertyArgs, null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Kablok.Runtime.evaluator.Globals.FALSE.crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);

            // this.<tool>.<edit property> = <editor>
            assign = innerenv.lookupVariable(SExpressionSymbols.SymbolNames.AssignOperator);
            dot = innerenv.lookupVariable(SExpressionSymbols.SymbolNames.DotKeyword);
            // Unlike the first two targets, this one applies ResultArrow to Item, so the left side
            // refers to the tool rather than the editor.
            target = innerenv.lookupVariable(SExpressionSymbols.SymbolNames.DotKeyword).apply(innerenv.lookupVariable(SExpressionSymbols.SymbolNames.ThisKeyword).apply(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(innerenv.lookupVariable(SExpressionSymbols.SymbolNames.ResultArrow).apply(innerenv.lookupVariable(SExpressionSymbols.SymbolNames.Item).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            id = innerenv.lookupVariable(SExpressionSymbols.SymbolNames.IdKeyword);
            propertyArgs = SExpressionSymbols.SymbolLiterals.EditPropertyArgs ?? (SExpressionSymbols.SymbolLiterals.EditPropertyArgs = new Kablok.Runtime.parser.sexpressions.compounds.Compound(SExpressionSymbols.SymbolLiterals.EditPropertySymbol, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));

            // The seq keeps the order name, flag, edit-property. The third assignment is built
            // inline here, and its right side is Id(name), an identifier reference to the editor.
            return seq.apply(nameAssignment.crossCons(flagAssignment.crossCons(assign.apply(dot.apply(target.crossCons(id.apply(propertyArgs, null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(innerenv.lookupVariable(SExpressionSymbols.SymbolNames.IdKeyword).apply(innerenv.lookupVariable(SExpressionSymbols.SymbolNames.NewRepositoryItemTextEditName).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        /// <summary>
        /// Returns a frame with one binding, typed as Flowable, when exp has exactly one element,
        /// and theEmptyStream otherwise. Neither env nor globals is read.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.evaluator.environments.Frame frame;

            frame = Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // A non-nil exp whose cdr is nil is a list of length exactly one.
            if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Binds Item to the sole element cast to Flowable. An element that is not a
                // Flowable makes the cast throw InvalidCastException.
                frame = frame.addBinding(new Kablok.Runtime.evaluator.environments.Binding(SExpressionSymbols.SymbolNames.Item, (Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            }
            // Every other length, including the empty list, ends here and makes apply throw.
            return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
}
