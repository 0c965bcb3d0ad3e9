/*
 * Matches form-object expressions by pattern. The list's first two elements are bound as type and
 * name. Its third element must be a properties form made only of property declarations, and the
 * remainder must be exactly one components form made only of field declarations.
 * FormObjectConstructor chains this match through methods that each return a Flowable, where the
 * empty stream means failure and a frame means success. When a step yields more than one frame,
 * the rest of the walk resumes through flatmap with a GenericInternalFunction whose label and
 * saved arguments are routed back by call. SymbolNames holds the interned symbols these matchers
 * bind and compare against, and EmptyStrings holds one shared string atom.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_gpsn_mtq
{
    /// <summary>
    /// Type constructor bound under the form-object keyword; match is the entry point, and the
    /// other public Match methods are the steps it chains together through returned streams and
    /// call.
    /// </summary>
    [Serializable()]
    public class FormObjectConstructor : TypeConstructor                                                                                                          
    {
        
        /// <summary>
        /// Binds functor in env to a new constructor; the constructor also binds the
        /// field-declaration symbol in the same env to that instance, so one call yields two
        /// bindings.
        /// </summary>
        public static Flowable DefineInEnvironment(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new FormObjectConstructor(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {

            // The res-to method is defined only while env reports that it is not initialized, so
            // later runs of the body leave the existing definition in place.
            if (!env.IsInitialized())
            {
                env.defineMethod(SymbolNames.ResultTo, new ResultToMethod (0,  env, globals));
            }
        }

        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            // Bindings build up on top of the empty pair frame; a missing leading element ends the
            // match at once with the empty stream.
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                // Elements one and two are bound as type and name with no check on their shape.
                cframe = cframe.addBinding(new Binding(SymbolNames.TypeSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolNames.NameSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (exp != Compound.nil)
            {
                // Element three must match as a properties form; each resulting frame is passed,
                // with the remaining list, to label 2 in call, which runs MatchSingleComponent.
                // Example: for (T N (:properties p) (:components f)), type=T and name=N, and label
                // 2 receives the one-element list holding (:components f).
                return MatchProperties(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchSingleComponent(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The remainder must hold exactly one element; an empty remainder or two or more
            // elements yield the empty stream.
            if ((exp != Compound.nil)&&(exp.cdr == Compound.nil))
            {
                return MatchComponents(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchComponents(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The checker's result replaces exp; a non-null result is cast to Compound and its cdr
            // is walked as the component list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.ComponentsKeyword)) != null)
            {
                return MatchSegments(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchSegments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSegmentBindings(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Walks exp one element at a time while iseg stays at the list's start, so the segment
        /// atom spans from iseg to the current position. The segment is bound under the components
        /// name in cframe, which is the frame returned on success, while per-element matching uses
        /// frame, which lacks that binding.
        /// </summary>
        public Flowable MatchSegmentBindings(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable value = null;
            Frame frame = cframe;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolNames.ComponentsName, seg));

            while (exp != Compound.nil)
            {
                // An element that is not a field declaration stops the walk; FinishComponentMatch
                // then fails because exp is not nil, so one bad element rejects the whole list.
                if ((value = MatchFieldDeclaration(exp.car, frame, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    // A single frame is taken and the loop continues. Otherwise each alternative
                    // frame resumes the walk on the rest through label 1, which builds a fresh
                    // segment from iseg and binds it onto that frame.
                    if (value.isSingletonStream())
                    {
                        frame = (Frame)value.getHead();
                    }
                    else
                    {
                        return value.flatmap(new GenericInternalFunction(this, 1, new object[] { exp, iseg, env, globals }));
                    }
                }
                else
                {
                    return FinishComponentMatch(exp, cframe, env, globals);
                }
                // Moves the segment's end to the unmatched tail. Example: for (a b), the end goes
                // from (a b) to (b) to nil, so the final segment covers both elements.
                seg.setEnd(exp);
            }

            // An empty component list reaches here at once and succeeds with the segment-bound
            // frame.
            return FinishComponentMatch(exp, cframe, env, globals);
        }

        /// <summary>
        /// Succeeds with the incoming frame unchanged when AMHelper.isType accepts exp as a field
        /// declaration; no bindings are added.
        /// </summary>
        public Flowable MatchFieldDeclaration(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!AMHelper.isType(SymbolNames.FieldDeclaration, exp, env, globals))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        public Flowable FinishComponentMatch(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only when the whole list was consumed.
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchProperties(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Same shape as MatchComponents but for the properties keyword; a mismatch yields the
            // empty stream, which leaves match with no results.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.PropertiesKeyword)) != null)
            {
                return MatchPropertyList(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchPropertyList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchPropertySegments(exp, exp, cframe, env, globals);
        }
       
        /// <summary>
        /// Mirrors MatchSegmentBindings for property declarations. It binds the segment under the
        /// properties name and resumes through label 0 when an element yields more than one frame.
        /// </summary>
        public Flowable MatchPropertySegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable value = null;
            Frame frame = cframe;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolNames.PropertiesName, seg));

            while (exp != Compound.nil)
            {
                if ((value = MatchPropertyDeclaration(exp.car, frame, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if (value.isSingletonStream())
                    {
                        frame = (Frame)value.getHead();
                    }
                    else
                    {
                        return value.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
                    }
                }
                else
                {
                    return FinishPropertyMatch(exp, cframe, env, globals);
                }
                seg.setEnd(exp);
            }

            return FinishPropertyMatch(exp, cframe, env, globals);
        }

        public Flowable MatchPropertyDeclaration(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Like MatchFieldDeclaration: passes the frame through unchanged when exp is a
            // property declaration and adds nothing.
            if (!AMHelper.isType(SymbolNames.PropertyDeclaration, exp, env, globals))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        public Flowable FinishPropertyMatch(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Same rule as FinishComponentMatch: success only on a fully consumed list.
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Continuation dispatcher for flatmap. label picks the method, state holds the saved
        /// arguments in the order they were packed, and arg is the frame produced by the previous
        /// step. A label other than 0, 1 or 2 returns null.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
            Flowable value = null;
            switch (label)
            {
                case 2:
                    value = MatchSingleComponent((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 1:
                    value = MatchSegmentBindings((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                    break;
                case 0:
                    value = MatchPropertySegments((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                    break;

            }
            return value;
        }

        /// <summary>
        /// Passes the form-object keyword to the base, sets type to the field-declaration symbol
        /// and binds that symbol in e to this instance.
        /// </summary>
        public FormObjectConstructor(Environment e, Globals g)
          : base(SymbolNames.FormObjectKeyword)
        {
            this.env = e;
            this.globals = g;
            this.type = SymbolNames.FieldDeclaration;
            e.defineVariable(SymbolNames.FieldDeclaration, this);                                             
        }
    }

    /// <summary>
    /// Interned symbols kept in shared static fields; the matchers above use them as frame binding
    /// names and as the functors and types they check.
    /// </summary>
    [Serializable()]
    public class SymbolNames
    {
        public static SymbolAtom UserControlDeclaration = SymbolTable.getSymbol("r-user-control-declaration");
        public static SymbolAtom PropertyPageDeclaration = SymbolTable.getSymbol("r-property-page-declaration");
        public static SymbolAtom ModifierDeclaration = SymbolTable.getSymbol("r-modifier");
        public static SymbolAtom DelegateModifierKeyword = SymbolTable.getSymbol(":delegate-modifier");
        public static SymbolAtom DelegateModifierTarget = SymbolTable.getSymbol(":delegate-modifier->");
        public static SymbolAtom MulticastModifierKeyword = SymbolTable.getSymbol(":multicast-modifier");
        public static SymbolAtom MulticastModifierTarget = SymbolTable.getSymbol(":multicast-modifier->");
        public static SymbolAtom PropertyPageKeyword = SymbolTable.getSymbol(":property-page");
        public static SymbolAtom PropertyPageTarget = SymbolTable.getSymbol(":property-page->");
        public static SymbolAtom PageName = SymbolTable.getSymbol("page-name");
        public static SymbolAtom UserControlKeyword = SymbolTable.getSymbol(":user-control");
        public static SymbolAtom UserControlTarget = SymbolTable.getSymbol(":user-control->");
        public static SymbolAtom ControlName = SymbolTable.getSymbol("control-name");
        public static SymbolAtom ClassKeyword = SymbolTable.getSymbol("class");
        public static SymbolAtom EventsKeyword = SymbolTable.getSymbol(":events");
        public static SymbolAtom EventsName = SymbolTable.getSymbol("events");
        public static SymbolAtom FieldsKeyword = SymbolTable.getSymbol(":fields");
        public static SymbolAtom FieldsName = SymbolTable.getSymbol("fields");
        public static SymbolAtom FormControlArrayKeyword = SymbolTable.getSymbol(":form+control-array");
        public static SymbolAtom FormControlArrayTarget = SymbolTable.getSymbol(":form+control-array->");
        public static SymbolAtom IndexesName = SymbolTable.getSymbol("indexes");
        public static SymbolAtom BindingKeyword = SymbolTable.getSymbol(":binding");
        public static SymbolAtom BindingTarget = SymbolTable.getSymbol(":binding->");
        public static SymbolAtom FieldRef = SymbolTable.getSymbol("fld");
        public static SymbolAtom FormBinderKeyword = SymbolTable.getSymbol(":form+binder");
        public static SymbolAtom FormBinderTarget = SymbolTable.getSymbol(":form+binder->");
        public static SymbolAtom SourceName = SymbolTable.getSymbol("source");
        public static SymbolAtom BindingsName = SymbolTable.getSymbol("bindings");
        public static SymbolAtom FormObjectActiveXKeyword = SymbolTable.getSymbol(":form+object+activex");
        public static SymbolAtom FormObjectActiveXTarget = SymbolTable.getSymbol(":form+object+activex->");
        public static SymbolAtom FormObjectKeyword = SymbolTable.getSymbol(":form+object");
        public static SymbolAtom FormObjectTarget = SymbolTable.getSymbol(":form+object->");
        public static SymbolAtom ResultTo = SymbolTable.getSymbol("res-to");
        public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");
        public static SymbolAtom NameSymbol = SymbolTable.getSymbol("name");
        public static SymbolAtom ComponentsKeyword = SymbolTable.getSymbol(":components");
        public static SymbolAtom ComponentsName = SymbolTable.getSymbol("components");
        public static SymbolAtom FieldDeclaration = SymbolTable.getSymbol("r-field-declaration");
        public static SymbolAtom PropertiesKeyword = SymbolTable.getSymbol(":properties");
        public static SymbolAtom PropertiesName = SymbolTable.getSymbol("properties");
        public static SymbolAtom PropertyDeclaration = SymbolTable.getSymbol("r-prop-declaration");
        public static SymbolAtom SegmentName = SymbolTable.getSymbol("segment");
        public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
        public static SymbolAtom FunctorName = SymbolTable.getSymbol("functor");
        public static SymbolAtom RestName = SymbolTable.getSymbol("rest");
        public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
        public static SymbolAtom ExprSymbol = SymbolTable.getSymbol("x");
        public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
        public static SymbolAtom ResultName = SymbolTable.getSymbol("result");
        public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
        public static SymbolAtom DeffIndentation = SymbolTable.getSymbol("*deff-identation*");
    }

   /// <summary>
   /// Holds one shared StringAtom instance in a static field.
   /// </summary>
   [Serializable()]
    public class EmptyStrings                                                                                                                    
    {
       
        public static StringAtom EmptyString = new StringAtom("");
    }
}
