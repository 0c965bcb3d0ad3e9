/*
 * Builds the constructor for a two-field record. match splits a two-element argument list into
 * First and Second bindings, and execbody installs SetFirst and SetSecond as AssignClosure ids 0
 * and 1, which write those same variables. Constructing an instance also defines PairValt in the
 * given environment as the constructor itself.
 */
namespace Zenletia.VBUpgrade.Evaluation2
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

    [Serializable]
    public class RecordTypeConstructor : TypeConstructor
    {
        public static Flowable DefineConstructor(SymbolAtom @functor, Environment @env, Globals @globals)
        {
            // Besides functor being bound here, the constructor call itself defines PairValt in
            // the same environment, so both names refer to the new object.
            return @env.defineVariable(@functor, (Flowable)new RecordTypeConstructor(@env, @globals));
        }

        public RecordTypeConstructor(Environment e, Globals g) : base(SymbolCatalog.PairVal)
        {
            this.env = e;
            this.globals = g;
            this.type = SymbolCatalog.PairValt;
            e.defineVariable(SymbolCatalog.PairValt, (Flowable)this);
        }

        public override void execbody(Environment @env, Globals @globals)
        {
            // The guard prevents the setters from being defined again once the environment reports
            // that it is initialized.
            if (! @env.IsInitialized())
            {
                @env.defineMethod(SymbolCatalog.SetFirst, (Flowable)new AssignClosure(0, @env, @globals));
                @env.defineMethod(SymbolCatalog.SetSecond, (Flowable)new AssignClosure(1, @env, @globals));
            }
        }

        public override Flowable match(Compound @exp, Environment @env, Globals @globals)
        {
            Frame @rulePattern = PairFrame.nil;
            // Exactly two elements are required: (1 2) yields First=1 and Second=2, and any other
            // length yields the empty stream.
            if (@exp.Length() == 2)
            {
                @rulePattern = @rulePattern.addBinding(new Binding(SymbolCatalog.First, (Flowable)@exp.car));
                @exp = @exp.cdr;
                @rulePattern = @rulePattern.addBinding(new Binding(SymbolCatalog.Second, (Flowable)@exp.car));
                @exp = @exp.cdr;
                return @rulePattern;
            }
            return KStream.theEmptyStream;
        }
    }
}
