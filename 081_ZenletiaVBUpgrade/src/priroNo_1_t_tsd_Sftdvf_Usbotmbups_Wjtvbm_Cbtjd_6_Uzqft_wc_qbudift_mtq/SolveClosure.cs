/*
 * Rewrites the List, Item, Value and Idx bindings made by ClauseConstructor.match into one of two
 * expressions, chosen by the type found for List. When the closure has id 0 and is applied with no
 * arguments, it adds a frame to its environment and runs Solve there. Solve first stores the
 * looked-up type as TypeList, then HasSolution and CheckType test it, and that test together with
 * a TypeExtendsP check picks the branch. Both branches build their result by applying runtime
 * values looked up by symbol to argument lists, reusing single-element compounds kept in static
 * caches on OfficeSymbolTable.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qbudift_mtq;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

[System.Serializable()]
public class SolveClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
    /// <summary>
    /// Requires List, Item, Value and Idx to be bound in env; it writes TypeList into env, so
    /// HasSolution must run after that definition.
    /// </summary>
    public Flowable Solve(Environment env, Globals globals)
    {
        // Applies the GetTypeAtom executor from SymbolTableRoot to the one-element list (List) and
        // forces every solution before binding the result as TypeList.
        env.defineVariable(Symbols.TypeList, MUtils.the_sexecuting(Symbols.GetTypeAtom, env.lookupVariable(Symbols.SymbolTableRoot)).apply(env.lookupVariable(Symbols.List).crossCons(Compound.nil), null, globals)).forceAllSolutions();
        // Short-circuits: when HasSolution gives FALSE the condition is FALSE without calling
        // TypeExtendsP; otherwise the complete name of TypeList and VirtualListBoxName go to
        // TypeExtendsP, and any non-FALSE head picks the first branch.
        if ((HasSolution(env, globals).getHead() == Globals.FALSE ? Globals.FALSE : MUtils.the_sexecuting(Symbols.TypeExtendsP, env.lookupVariable(Symbols.SymbolTableRoot)).apply(MUtils.the_sexecuting(Symbols.GetCompleteName, env.lookupVariable(Symbols.SymbolTableRoot)).apply(env.lookupVariable(Symbols.TypeList).crossCons(Compound.nil), null, globals).crossCons(OfficeSymbolTable.VirtualListBoxName.crossCons(Compound.nil)), null, globals)).getHead() != Globals.FALSE)
        {
            Flowable _print = env.lookupVariable(Symbols.CallMarker);
            Flowable _mprintlnp = env.lookupVariable(Symbols.Dot);
            Flowable _mjoin = env.lookupVariable(Symbols.ArrowRes).apply(env.lookupVariable(Symbols.List).crossCons(Compound.nil), null, globals);
            Flowable _mcons = env.lookupVariable(Symbols.Id);
            Compound _itemsInsert;
            // The compound is built once and then reused from the static cache; every cached
            // compound below follows the same pattern.
            if (OfficeSymbolTable.CompoundCache42 != null)
                _itemsInsert = OfficeSymbolTable.CompoundCache42;
            else
            {
                _itemsInsert = new Compound(OfficeSymbolTable.ItemsInsertName, Compound.nil);
                OfficeSymbolTable.CompoundCache42 = _itemsInsert;
            }
            // Target is Dot applied to (ArrowRes(List), Id(ItemsInsert)).
            Flowable _target = _mprintlnp.apply(_mjoin.crossCons(_mcons.apply(_itemsInsert, null, globals).crossCons(Compound.nil)), null, globals);
            Flowable _mprintlns = env.lookupVariable(Symbols.ForceType).apply(env.lookupVariable(Symbols.IntegerRef).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(Symbols.Idx).crossCons(Compound.nil)), null, globals);
            Flowable _space = env.lookupVariable(Symbols.New);
            Flowable _mcons1 = env.lookupVariable(Symbols.Constructor);
            Compound _listBoxItem;
            if (OfficeSymbolTable.CompoundCache41 != null)
                _listBoxItem = OfficeSymbolTable.CompoundCache41;
            else
            {
                _listBoxItem = new Compound(OfficeSymbolTable.ListBoxItemName, Compound.nil);
                OfficeSymbolTable.CompoundCache41 = _listBoxItem;
            }
            // Argument list for the constructor: Item forced to StringRef, then Value forced to
            // IntegerRef.
            Flowable _string1 = env.lookupVariable(Symbols.Param).apply(env.lookupVariable(Symbols.ForceType).apply(env.lookupVariable(Symbols.StringRef).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(Symbols.Item).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.ForceType).apply(env.lookupVariable(Symbols.IntegerRef).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(Symbols.Value).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
            // Final form is CallMarker applied to (target, Idx forced to IntegerRef, New of the
            // ListBoxItem constructor with those arguments).
            return _print.apply(_target.crossCons(_mprintlns.crossCons(_space.apply(_mcons1.apply(_listBoxItem, null, globals).crossCons(_string1.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
        }
        else
        {
            // This branch yields a Seq of two statements: a call on List with Item and Idx, then
            // an assignment of Value.
            Flowable _print1 = env.lookupVariable(Symbols.Seq);
            Flowable _mjoin1 = env.lookupVariable(Symbols.ArrowRes);
            Flowable _mIf = env.lookupVariable(Symbols.CallRef);
            Flowable _mEq = env.lookupVariable(Symbols.DotRef);
            Flowable _length = env.lookupVariable(Symbols.List);
            Flowable _depth = env.lookupVariable(Symbols.IdRef);
            Compound _addItem;
            if (OfficeSymbolTable.CompoundCache44 != null)
                _addItem = OfficeSymbolTable.CompoundCache44;
            else
            {
                _addItem = new Compound(OfficeSymbolTable.AddItemName, Compound.nil);
                OfficeSymbolTable.CompoundCache44 = _addItem;
            }
            // First statement: CallRef on DotRef(List, AddItem) with the argument list (Item, Idx)
            // and TRUE as third argument, wrapped in ArrowRes.
            Flowable _addItemCall = _mjoin1.apply(_mIf.apply(_mEq.apply(_length.crossCons(_depth.apply(_addItem, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.ParamListRef).apply(env.lookupVariable(Symbols.Item).crossCons(env.lookupVariable(Symbols.Idx).crossCons(Compound.nil)), null, globals).crossCons(Globals.TRUE.crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
            Flowable _mjoin2 = env.lookupVariable(Symbols.ArrowRes);
            Flowable _mappend = env.lookupVariable(Symbols.EqualsRef);
            Flowable _mIf1 = env.lookupVariable(Symbols.CallRef);
            Flowable _mEq1 = env.lookupVariable(Symbols.DotRef);
            Flowable _length1 = env.lookupVariable(Symbols.List);
            Flowable _depth1 = env.lookupVariable(Symbols.IdRef);
            Compound _itemData;
            if (OfficeSymbolTable.CompoundCache43 != null)
                _itemData = OfficeSymbolTable.CompoundCache43;
            else
            {
                _itemData = new Compound(OfficeSymbolTable.ItemDataName, Compound.nil);
                OfficeSymbolTable.CompoundCache43 = _itemData;
            }
            // The ItemData member of List becomes the callee of the indexed access in the
            // assignment.
            Flowable _itemDataRef = _mEq1.apply(_length1.crossCons(_depth1.apply(_itemData, null, globals).crossCons(Compound.nil)), null, globals);
            Flowable _mIf2 = env.lookupVariable(Symbols.ParamListRef);
            Flowable _mEq2 = env.lookupVariable(Symbols.ParenRef);
            Flowable _depth2 = env.lookupVariable(Symbols.DotRef);
            Flowable _length2 = env.lookupVariable(Symbols.List);
            Flowable _depth3 = env.lookupVariable(Symbols.IdRef);
            Compound _newIndex;
            if (OfficeSymbolTable.CompoundCache48 != null)
                _newIndex = OfficeSymbolTable.CompoundCache48;
            else
            {
                _newIndex = new Compound(OfficeSymbolTable.NewIndexName, Compound.nil);
                OfficeSymbolTable.CompoundCache48 = _newIndex;
            }
            // Second statement: EqualsRef assigns Value to ItemData indexed by
            // ParenRef(DotRef(List, NewIndex)), wrapped in ArrowRes; Seq joins both statements.
            return _print1.apply(_addItemCall.crossCons(_mjoin2.apply(_mappend.apply(_mIf1.apply(_itemDataRef.crossCons(_mIf2.apply(_mEq2.apply(_depth2.apply(_length2.crossCons(_depth3.apply(_newIndex, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.Value).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }

    }

    /// <summary>
    /// Reads the head of TypeList, so Solve must define TypeList first; any frame from CheckType
    /// counts as TRUE, the empty stream as FALSE.
    /// </summary>
    public Flowable HasSolution(Environment env, Globals globals)
    {
        Sexp expr = env.lookupVariable(Symbols.TypeList).getHead();
        Flowable result = null;
        if ((result = CheckType(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
        {
            return Globals.TRUE;
        }

        return Globals.FALSE;
    }

    /// <summary>
    /// Returns cframe unchanged when expr is a VbUserType and the empty stream otherwise; no
    /// bindings are added.
    /// </summary>
    public Flowable CheckType(Sexp expr, Frame cframe, Environment env, Globals globals)
    {
        if (AMHelper.isType(Symbols.VbUserType, expr, env, globals) == false)
        {
            return KStream.theEmptyStream;
        }

        {
            return cframe;
        }

    }

    /// <summary>
    /// Selects the body run by apply; only id 0 has a case.
    /// </summary>
    public int closureid = 0;

    public SolveClosure(int cid, Environment env, Globals globals) : base(env)
    {
        closureid = cid;
    }

    /// <summary>
    /// With id 0, empty args run Solve and non-empty args set halt to the empty stream. In that
    /// second case the result depends on exp: CallXOperator gives the empty stream, any other
    /// symbol is returned as is, and anything else throws OutOfTheLanguageException.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        Flowable result = null;
        Flowable halt = null;
        switch (closureid)
        {
            case 0:
                if (args == Compound.nil)
                {
                    halt = PairFrame.nil;
                    // The head of the empty frame is cast to Frame and adjoined to the closure's
                    // environment, giving Solve its own scope for TypeList.
                    result = Solve(env.adjoin((Frame)(object)halt.getHead()), globals);
                }
                else
                {
                    halt = KStream.theEmptyStream;
                }

                break;
        }

        if (halt == KStream.theEmptyStream)
        {
            if (exp == Symbols.CallXOperator)
            {
                result = KStream.theEmptyStream;
            }
            else if (exp is SymbolAtom)
            {
                result = exp;
            }
            else
            {
                throw new OutOfTheLanguageException(exp);
            }

        }

        return result;
    }

    /// <summary>
    /// Copies keep closureid but bind to the given env; globals is passed as null, which the
    /// constructor does not read.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Environment env)
    {
        return new SolveClosure(closureid, env, null);
    }
}
