/*
 * Three closures that turn one argument into tool-bar mapping expressions by looking up runtime
 * functions in their captured environment. Each apply first checks that exactly one argument was
 * passed, adjoins the returned frame to this.env, and builds its call from symbols in
 * ToolBarSymbols and string atoms in ToolBarLiterals. ActiveToolBars_ISSToolBar calls extend over
 * two epair results and caches its argument lists in ToolBarLiterals. The Name and Size variants
 * bind the argument to the --expr symbol and pass it, with a property name, to the standard-map
 * function.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
    [Serializable]
    public class ActiveToolBars_ISSToolBar : ClosureAtom
    {
        public ActiveToolBars_ISSToolBar(Environment env) : base(env) { }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // This local shadows the inherited env field, so the adjoin below must go through
            // this.env; it is still null when handed to ValidateArguments, which does not use it.
            Environment env = null;
            Flowable argsStream = ValidateArguments(args, env, globals);
            // The empty stream marks a wrong argument count; any count other than one ends here
            // with an exception.
            if (argsStream == KStream.theEmptyStream) { throw new Exception("Map out the language"); }
            env = this.env.adjoin((Frame)argsStream.getHead());
            // The first call stores the list (ACTIVEXTOINTRINSIC System.Windows.Forms.ToolStrip)
            // in CachedCompound02, and later calls reuse that same object while the field stays
            // set.
            Compound intrinsicArgs = VBUpgrade.Maps.ToolBarMappings.ToolBarLiterals.CachedCompound02;
            if (intrinsicArgs == null)
            {
                intrinsicArgs = new Compound((Sexp)VBUpgrade.Maps.ToolBarMappings.ToolBarLiterals.ActiveXToIntrinsicKey,
                    new Compound((Sexp)VBUpgrade.Maps.ToolBarMappings.ToolBarLiterals.ToolStripTypeName, Compound.nil));
                VBUpgrade.Maps.ToolBarMappings.ToolBarLiterals.CachedCompound02 = intrinsicArgs;
            }
            // The same lazy pattern for the one-element list holding only the ToolStrip type name,
            // which is passed to the constructor function below.
            Compound toolStripArgs = VBUpgrade.Maps.ToolBarMappings.ToolBarLiterals.CachedCompound01;
            if (toolStripArgs == null)
            {
                toolStripArgs = new Compound((Sexp)VBUpgrade.Maps.ToolBarMappings.ToolBarLiterals.ToolStripTypeName, Compound.nil);
                VBUpgrade.Maps.ToolBarMappings.ToolBarLiterals.CachedCompound01 = toolStripArgs;
            }
            // Nesting: extend receives a list of two epair results; the second epair gets TYPEMAPS
            // followed by the constructor result for ToolStrip.
            return env.lookupVariable(VBUpgrade.Maps.ToolBarMappings.ToolBarSymbols.ExtendSymbol)
  .apply(env.lookupVariable(VBUpgrade.Maps.ToolBarMappings.ToolBarSymbols.EpairSymbol)
  .apply(intrinsicArgs, null, globals)
  .crossCons(env.lookupVariable(VBUpgrade.Maps.ToolBarMappings.ToolBarSymbols.EpairSymbol)
  .apply(((Sexp)VBUpgrade.Maps.ToolBarMappings.ToolBarLiterals.TypeMapsKey)
  .crossCons(env.lookupVariable(VBUpgrade.Maps.ToolBarMappings.ToolBarSymbols.ConstructorSymbol)
  .apply(toolStripArgs, null, globals)
  .crossCons(Compound.nil)), null, globals)
  .crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Counts arguments only: a single-element list yields the empty PairFrame, anything else
        /// the empty stream; no binding is added.
        /// </summary>
        public Flowable ValidateArguments(Compound exp, Environment env, Globals globals)
        {
            Frame dframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return dframe;
            }
            return KStream.theEmptyStream;
        }
    }

    [Serializable]
    public class ActiveToolBars_ISSToolBar_Name : ClosureAtom
    {
        public ActiveToolBars_ISSToolBar_Name(Environment env) : base(env) { }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            // Unlike ValidateArguments, this binds the single argument, so the standard-map call
            // can read it back under --expr.
            Flowable argsStream = BindFirstArgument(args, env, globals);
            if (argsStream == KStream.theEmptyStream) { throw new Exception("Map out the language"); }
            env = this.env.adjoin((Frame)argsStream.getHead());
            // Calls standard-map with the list (argument Name stringType), where stringType is
            // what the &string function returns for an empty argument list.
            return env.lookupVariable(VBUpgrade.Maps.ToolBarMappings.ToolBarSymbols.StandardMapSymbol)
  .apply(env.lookupVariable(VBUpgrade.Maps.ToolBarMappings.ToolBarSymbols.ExpressionSymbol)
  .crossCons(((Sexp)VBUpgrade.Maps.ToolBarMappings.ToolBarLiterals.NameKey)
  .crossCons(env.lookupVariable(VBUpgrade.Maps.ToolBarMappings.ToolBarSymbols.StringTypeSymbol)
  .apply(Compound.nil, null, globals)
  .crossCons(Compound.nil))), null, globals);
        }

        public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
        {
            Frame dframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                // exp.car is the sole argument; for args (x), --expr is bound to x in the new
                // frame.
                dframe = dframe.addBinding(new Binding(VBUpgrade.Maps.ToolBarMappings.ToolBarSymbols.ExpressionSymbol, (Flowable)exp.car));
                return dframe;
            }
            return KStream.theEmptyStream;
        }
    }

    [Serializable]
    public class ActiveToolBars_ISSToolBar_Size : ClosureAtom
    {
        public ActiveToolBars_ISSToolBar_Size(Environment env) : base(env) { }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            Flowable argsStream = BindFirstArgument(args, env, globals);
            if (argsStream == KStream.theEmptyStream) { throw new Exception("Map out the language"); }
            env = this.env.adjoin((Frame)argsStream.getHead());
            // The same as the Name variant but with no type element: standard-map receives only
            // (argument Size).
            return env.lookupVariable(VBUpgrade.Maps.ToolBarMappings.ToolBarSymbols.StandardMapSymbol)
  .apply(env.lookupVariable(VBUpgrade.Maps.ToolBarMappings.ToolBarSymbols.ExpressionSymbol)
  .crossCons(((Sexp)VBUpgrade.Maps.ToolBarMappings.ToolBarLiterals.SizeName)
  .crossCons(Compound.nil)), null, globals);
        }

        public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
        {
            Frame dframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                dframe = dframe.addBinding(new Binding(VBUpgrade.Maps.ToolBarMappings.ToolBarSymbols.ExpressionSymbol, (Flowable)exp.car));
                return dframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
